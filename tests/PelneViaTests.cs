using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PelneVia;
using Xunit;

namespace TELNOLOR.Tests
{
    public class PelneViaTests
    {
        /// <summary>
        /// Subclassed only to reach the protected OnKeyPress and read back Handled.
        /// </summary>
        class KeyBox : NTBox
        {
            /// <summary>True when the box consumes the key.</summary>
            public bool Consumes(char key)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void NTBoxTakesDigitsSeparatorsSignAndBackspaceOnly()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a decimal comma; the box must still let both ',' and '.' through.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                KeyBox box = new KeyBox();
                foreach (char key in "0123456789,.-\b")
                    Assert.False(box.Consumes(key), "accepts " + key);
                foreach (char key in "a+ '\"")
                    Assert.True(box.Consumes(key), "consumes " + key);
                // Spaces are consumed unless AllowSpace is on.
                box.AllowSpace = true;
                Assert.False(box.Consumes(' '));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void NTBoxValuesReadWhatTheFilterLetsThroughAndZeroForTheRest()
        {
            NTBox box = new NTBox { Text = "-42" };
            Assert.Equal(-42, box.IntValue);
            box.Text = "12.75";
            Assert.Equal(12.75m, box.DecimalValue);
            // "1,234" reads as 1234 for both int and decimal. Text that is only a sign, or has two
            // points, reads as 0 rather than throwing.
            box.Text = "1,234";
            Assert.Equal(new object[] { 1234, 1234m }, new object[] { box.IntValue, box.DecimalValue });
            foreach (string text in new[] { "", "-", "1.2.3" })
            {
                box.Text = text;
                Assert.Equal(new object[] { 0, 0m }, new object[] { box.IntValue, box.DecimalValue });
            }
        }

        static Form Show(params Control[] controls)
        {
            Form form = new Form { Width = 600, Height = 400 };
            int top = 10;
            foreach (Control control in controls)
            {
                control.Top = top;
                top += control.Height + 10;
                form.Controls.Add(control);
            }
            form.Show();
            form.Activate();
            Application.DoEvents();
            return form;
        }

        /// <summary>A key typed into the control; what it sends on runs before this returns.</summary>
        static void Press(Control control, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            // OnKeyPress is protected, hence reflection. A direct call inserts nothing, so an
            // unconsumed key is put in by hand, as typing would do.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            if (!e.Handled && control is TextBox)
                ((TextBox)control).SelectedText = key.ToString();
            // Lets any messages posted by the key press be processed before the caller checks the
            // result.
            Pump();
        }

        static void Pump()
        {
            // Ten rounds of 20 ms give posted messages about 200 ms to arrive.
            for (int i = 0; i < 10; i++)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }
        }

        [Fact]
        public void QuotesBecomeSpaces()
        {
            CTBox ctBox = new CTBox();
            using (Form form = Show(ctBox))
            {
                ctBox.Focus();
                // The quotes pass the filter as keys and come out as spaces.
                foreach (char key in "a'b\"c")
                    Press(ctBox, key);
                Assert.Equal("a b c", ctBox.Text);
            }
        }

        /// <summary>
        /// Runs the steps one a tick inside the form's own message loop, where a sent Tab is
        /// handled as a dialog key (Application.DoEvents does not).
        /// </summary>
        static void RunSteps(Form form, Queue<Action> steps)
        {
            Exception failure = null;
            // A Windows Forms timer ticks on the UI thread inside Application.Run, so each step
            // sees the form as a user would.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                try
                {
                    // After a failure or the last step, the next tick closes the form, which ends
                    // Application.Run.
                    if (steps.Count > 0 && failure == null)
                        steps.Dequeue()();
                    else
                        form.Close();
                }
                catch (Exception e)
                {
                    // Kept and rethrown after the loop ends, so the test fails with the assertion
                    // itself.
                    failure = e;
                }
            };
            // The timer starts only once the form is shown and active; on a hidden form the first
            // Focus would do nothing.
            form.Shown += delegate { form.Activate(); timer.Start(); };
            Application.Run(form);
            timer.Dispose();
            if (failure != null)
                throw failure;
        }

        [Fact]
        public void EnterMovesToTheNextControl()
        {
            CBBox cbBox = new CBBox();
            cbBox.Items.Add("One");
            Control[] controls = { new CTBox(), new NTBox(), cbBox, new LBox(), new LBoxName(), new CTBox() };
            ((ListBox)controls[3]).Items.Add("x");
            ((ListBox)controls[4]).Items.Add("y");
            Form form = new Form { Width = 600, Height = 400 };
            Queue<Action> steps = new Queue<Action>();
            for (int i = 0; i < controls.Length; i++)
            {
                // The last control is only a target: the loop adds it to the form and stops before
                // giving it any steps.
                Control control = controls[i], next = controls[Math.Min(i + 1, controls.Length - 1)];
                control.Top = 10 + 40 * i;
                form.Controls.Add(control);
                if (i == controls.Length - 1)
                    break;
                steps.Enqueue(() => control.Focus());
                // Enter arrives as a '\r' key press.
                steps.Enqueue(() => typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyPressEventArgs('\r') }));
                steps.Enqueue(() => Assert.Same(next, form.ActiveControl));
            }
            RunSteps(form, steps);
        }

        [Fact]
        public void EnterMovesToTheNextCellInBothGrids()
        {
            foreach (DataGridView grid in new DataGridView[] { new DGView(), new DGV_Second() })
            {
                using (Form form = Show(grid))
                {
                    grid.Columns.Add("a", "A");
                    grid.Columns.Add("b", "B");
                    grid.Rows.Add();
                    grid.CurrentCell = grid[0, 0];
                    grid.Focus();
                    Application.DoEvents();
                    // Calls the grid's key handling directly. A stock DataGridView moves down a
                    // row on Enter, whereas these grids must move right to the next column.
                    typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
                    Assert.Equal(1, grid.CurrentCell.ColumnIndex);
                    Assert.Equal(0, grid.CurrentCell.RowIndex);
                }
            }
        }
    }
}
