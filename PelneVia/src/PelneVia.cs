/*
 * Subclasses of the standard WinForms text box, combo box, grid and list box that give each one
 * the same look and keyboard behaviour. The font and colours are set when the control is first
 * created. A highlight colour is shown while the control has focus and is cleared when focus
 * leaves. Enter moves on as Tab does, and quote characters are swallowed and replaced by a space.
 * NTBox also filters keystrokes down to number input and exposes the text as int or decimal. The
 * classes share no state and none calls another.
 */
using System;

namespace PelneVia
{

    /// <summary>
    /// Left-aligned free-text box. Both the double quote (34) and the apostrophe (39) are turned
    /// into spaces, so neither can be typed into its text.
    /// </summary>
    public class CTBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// OnCreateControl runs when the control is first created, so any font, colour or alignment
        /// assigned before then, such as designer settings, is overwritten here.
        /// </summary>
        protected override void OnCreateControl()
        {
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackColor = System.Drawing.Color.White;
            base.OnCreateControl();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.GreenYellow;
            base.OnGotFocus(e);
        }

        protected override void OnLeave(System.EventArgs e)
        {
            // White is restored on Leave. Together with the GreenYellow set in OnGotFocus, this
            // marks which field is active.
            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyChar 13 is the carriage return produced by Enter. SendKeys queues a Tab
            // keystroke, so focus moves to the next control in tab order, and Handled keeps the
            // Enter itself from reaching the text.
            if ((e.KeyChar == 13))
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            else if ((e.KeyChar == System.Convert.ToChar(34)))
            {
                // The queued space comes back through OnKeyPress as an ordinary key and is
                // accepted, so typing a quote inserts a space in its place.
                System.Windows.Forms.SendKeys.Send(" ");
                e.Handled = true;
            }
            else if ((e.KeyChar == System.Convert.ToChar(39)))
            {
                System.Windows.Forms.SendKeys.Send(" ");
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
            // The base call comes after Handled is set, so KeyPress subscribers see this decision
            // and may still change it.
            base.OnKeyPress(e);
        }
    }

    /// <summary>
    /// Right-aligned number-entry box. Only keys that can form a number in the current culture
    /// reach the text, and the result is read back through IntValue or DecimalValue.
    /// </summary>
    public class NTBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Defaults to false. Its only effect is to let the space key through in OnKeyPress.
        /// </summary>
        private bool allowSpace = false;

        protected override void OnCreateControl()
        {
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackColor = System.Drawing.Color.White;
            base.OnCreateControl();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.GreenYellow;
            base.OnGotFocus(e);
        }

        protected override void OnLeave(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            // Unlike the other controls, the base call comes first, so KeyPress subscribers run
            // before the filter and any Handled value they set is overwritten below.
            base.OnKeyPress(e);
            // The culture is read on every key, so a culture change applies at once. For example,
            // en-US gives ".", "," and "-", while de-DE gives ",", "." and "-".
            System.Globalization.NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            string ns = numberFormatInfo.NumberDecimalSeparator;
            string td = numberFormatInfo.NumberGroupSeparator;
            string neg = numberFormatInfo.NegativeSign;
            string keyInput = e.KeyChar.ToString();
            // char.IsDigit accepts any Unicode decimal digit, not only 0 to 9.
            if (char.IsDigit(e.KeyChar))
            {
                // Digits are OK
                e.Handled = false;
            }
            else if (((keyInput.Equals(ns)) || (keyInput.Equals(td)) || (keyInput.Equals(neg))))
            {
                // Separators and the negative sign are OK
                e.Handled = false;
            }
            else if ((e.KeyChar == '\b'))
            {
                // Backspace key is OK
                e.Handled = false;
            }
            else if ((System.Windows.Forms.Control.ModifierKeys & (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)) != 0)
            {
                // Reached only by keys not accepted above, so digits, separators and backspace
                // still pass while Ctrl or Alt is held. Everything else pressed with those
                // modifiers is swallowed.
                e.Handled = true;
            }
            else
            {
                // A space is accepted only when AllowSpace is true, and only without Ctrl or Alt.
                if (allowSpace && e.KeyChar == ' ')
                {
                    e.Handled = false;
                }
                else if ((e.KeyChar == 13))
                {
                    // Enter moves focus to the next control, as in the other classes here.
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                    e.Handled = true;
                }
                else
                {
                    // Consume This Invalid Key
                    e.Handled = true;
                }
            }
        }

        /// <summary>Gets the Int Value property.</summary>
        /// <value>The Int value.</value>
        public int IntValue
        {
            get
            {
                // Read in the current culture, group separators included, as the key filter lets
                // them through. Text that is no whole number in the int range, such as empty text
                // or a lone "-", gives 0.
                int value;
                int.TryParse(this.Text, System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out value);
                return value;
            }
        }

        /// <summary>Gets the Decimal Value property.</summary>
        /// <value>The Decimal value.</value>
        public decimal DecimalValue
        {
            get
            {
                // Read in the current culture. Text that is no number, such as empty text or
                // "1.2.3" (group separators pass the key filter), gives 0.
                decimal value;
                // The one-argument overload uses NumberStyles.Number with the current culture. For
                // example, in en-US "1,234.5" gives 1234.5 and "-7" gives -7.
                decimal.TryParse(this.Text, out value);
                return value;
            }
        }

        /// <summary>Gets or sets the Allow Space property.</summary>
        /// <value>The allow space.</value>
        public bool AllowSpace
        {
            get
            {
                return allowSpace;
            }
            set
            {
                // The new value takes effect from the next key press. Text already typed is not
                // checked again.
                allowSpace = value;
            }
        }
    }

    /// <summary>
    /// Combo box with a cyan focus highlight. Enter moves on and the apostrophe becomes a space,
    /// but unlike CTBox the double quote is passed through.
    /// </summary>
    public class CBBox : System.Windows.Forms.ComboBox
    {
        protected override void OnCreateControl()
        {
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackColor = System.Drawing.Color.White;
            // Windows draws the drop-down list at least as wide as the combo box itself, so this
            // small width leaves the list at the box's width.
            this.DropDownWidth = 11;
            base.OnCreateControl();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Cyan;
            base.OnGotFocus(e);
        }

        protected override void OnLeave(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter's carriage return becomes a Tab keystroke, and Handled stops it from being
            // processed as a key by the combo box.
            if ((e.KeyChar == 13))
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            else if ((e.KeyChar == System.Convert.ToChar(39)))
            {
                // The apostrophe is replaced by a space keystroke that comes back through this
                // method and is accepted.
                System.Windows.Forms.SendKeys.Send(" ");
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
            base.OnKeyPress(e);
        }
    }

    /// <summary>
    /// Grid with a blue theme. Cells enter edit mode only when code starts editing, and Enter moves
    /// to the next cell rather than down a row.
    /// </summary>
    public class DGView : System.Windows.Forms.DataGridView
    {
        protected override void OnCreateControl()
        {
            // Any DataSource, columns or rows assigned before the grid is first created, including
            // designer-defined columns, are discarded here. Content must therefore be supplied
            // after creation.
            this.Enabled = true;
            this.DataSource = null;
            this.Columns.Clear();
            this.Rows.Clear();
            this.Refresh();

            this.AllowUserToDeleteRows = false;
            this.RowHeadersVisible = false;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundColor = System.Drawing.Color.DeepSkyBlue;
            // RowsDefaultCellStyle (white) takes precedence over this AliceBlue for row cells, and
            // AlternatingRowsDefaultCellStyle (LightCyan) takes precedence on every other row.
            this.DefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.CornflowerBlue;
            this.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.RowsDefaultCellStyle.BackColor = System.Drawing.Color.White;
            // This later assignment wins over the one above, so selected cells show black text on
            // CornflowerBlue.
            this.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // New-row entry is shown, but with EditProgrammatically set below, its cells can only
            // be filled once code starts editing. Deleting rows from the keyboard is blocked.
            this.AllowUserToAddRows = true;
            this.AllowUserToResizeColumns = true;
            this.AllowUserToResizeRows = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            base.OnCreateControl();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.GreenYellow;
            base.OnGotFocus(e);
        }

        protected override void OnLeave(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }

        /// <summary>
        /// keyData carries modifier flags, so only a plain Enter or a plain quote key matches here.
        /// Shift+Enter, for example, falls through to the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            //// Because Datagridview Wants To Intercept 
            //// Enter On Its Own...
            //// It Overrides Enter To Be For Each Cell 
            //// And not for going to the next field

            if (keyData == System.Windows.Forms.Keys.Return)
            {
                // ProcessTabKey moves the current cell the way Tab would. Returning true marks
                // Enter as handled, so the grid's own move down a row does not happen.
                ProcessTabKey(System.Windows.Forms.Keys.Tab);
                return true;
            }
            else if (keyData == System.Windows.Forms.Keys.OemQuotes)
            {
                // The quote key is handled as Space and reported as consumed, so the quote is not
                // passed on to the grid.
                ProcessSpaceKey(System.Windows.Forms.Keys.Space);
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        protected override bool ProcessDataGridViewKey(System.Windows.Forms.KeyEventArgs e)
        {
            // ProcessDialogKey covers keys routed as dialog keys. This override covers the grid's
            // own key handling, so Enter is turned into a cell move on both paths.
            if ((e.KeyCode == System.Windows.Forms.Keys.Return))
            {
                //// Convert Return Key To Tab for data grid views
                ProcessTabKey(System.Windows.Forms.Keys.Tab);
                return true;
            }
            else
            {
                return base.ProcessDataGridViewKey(e);
            }
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            // An apostrophe that still arrives as a character is replaced by a queued space
            // keystroke.
            if ((e.KeyChar == System.Convert.ToChar(39)))
            {
                System.Windows.Forms.SendKeys.Send(" ");
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
            base.OnKeyPress(e);
        }
    }

    /// <summary>
    /// Same grid setup and key routing as DGView, but with a white background, light-yellow
    /// alternate rows and blue selection with white text. Its KeyPress also turns a carriage return
    /// into Tab.
    /// </summary>
    public class DGV_Second : System.Windows.Forms.DataGridView
    {
        protected override void OnCreateControl()
        {
            this.Enabled = true;
            this.DataSource = null;
            // Any DataSource, columns or rows set before creation, including designer columns, are
            // removed here. Content must be added after the grid has been created.
            this.Columns.Clear();
            this.Rows.Clear();
            this.Refresh();

            this.AllowUserToDeleteRows = false;
            this.RowHeadersVisible = false;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundColor = System.Drawing.Color.White;
            this.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightYellow;
            this.RowsDefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.AllowUserToAddRows = true;
            this.AllowUserToResizeColumns = true;
            this.AllowUserToResizeRows = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            base.OnCreateControl();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.GreenYellow;
            base.OnGotFocus(e);
        }

        protected override void OnLeave(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }

        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            //// Because Datagridview Wants To Intercept 
            //// Enter On Its Own...
            //// It Overrides Enter To Be For Each Cell 
            //// And not for going to the next field

            if (keyData == System.Windows.Forms.Keys.Return)
            {
                // Plain Enter moves to the next cell as Tab would, and returning true stops the
                // default move down a row.
                ProcessTabKey(System.Windows.Forms.Keys.Tab);
                return true;
            }
            else if (keyData == System.Windows.Forms.Keys.OemQuotes)
            {
                ProcessSpaceKey(System.Windows.Forms.Keys.Space);
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        protected override bool ProcessDataGridViewKey(System.Windows.Forms.KeyEventArgs e)
        {
            // Handles Enter through the grid's own key path, matching the ProcessDialogKey
            // override above.
            if ((e.KeyCode == System.Windows.Forms.Keys.Return))
            {
                //// Convert Return Key To Tab for data grid views
                ProcessTabKey(System.Windows.Forms.Keys.Tab);
                return true;
            }
            else
            {
                return base.ProcessDataGridViewKey(e);
            }
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            // A carriage-return character that still reaches KeyPress is sent on as a Tab
            // keystroke. DGView lets that character pass.
            if ((e.KeyChar == 13))
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            else if ((e.KeyChar == System.Convert.ToChar(39)))
            {
                System.Windows.Forms.SendKeys.Send(" ");
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }

            base.OnKeyPress(e);
        }
    }

    /// <summary>Defines the <see cref="LBox" /></summary>
    public class LBox : System.Windows.Forms.ListBox
    {
        /// <summary>
        /// Only the font and background are set here, so the selection mode and items stay as the
        /// caller configures them.
        /// </summary>
        protected override void OnCreateControl()
        {
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackColor = System.Drawing.Color.White;
            base.OnCreateControl();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.GreenYellow;
            base.OnGotFocus(e);
        }

        protected override void OnLeave(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter moves focus to the next control instead of acting on the list, and the
            // apostrophe is replaced by a queued space keystroke.
            if ((e.KeyChar == 13))
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            else if ((e.KeyChar == System.Convert.ToChar(39)))
            {
                System.Windows.Forms.SendKeys.Send(" ");
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
            base.OnKeyPress(e);
        }
    }

    /// <summary>
    /// Same look and keys as LBox: a GreenYellow focus highlight, Enter moving to the next control,
    /// and the apostrophe turned into a space.
    /// </summary>
    public class LBoxName : System.Windows.Forms.ListBox
    {
        protected override void OnCreateControl()
        {
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackColor = System.Drawing.Color.White;
            base.OnCreateControl();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.GreenYellow;
            base.OnGotFocus(e);
        }

        protected override void OnLeave(System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter. It is swallowed and a Tab keystroke is queued, so focus moves
            // to the next control.
            if ((e.KeyChar == 13))
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            else if ((e.KeyChar == System.Convert.ToChar(39)))
            {
                System.Windows.Forms.SendKeys.Send(" ");
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
            base.OnKeyPress(e);
        }
    }
}
