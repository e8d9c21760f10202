/*
 * Resets the bill entry form to a blank bill and rebuilds its item grid to match the company
 * options for the current bill type. Load_Setting clears the header fields and footer figures and
 * loads default labour, freight and cutting rates. It then creates every grid column and styles or
 * hides each one, depending on whether ctBox4 holds the sale-bill or purchase-bill value and on
 * that type's option flag. It fills the grade or size dropdown from the data layer and adds all
 * columns in one fixed order. Columns switched off are hidden rather than left out, and footer
 * labels are hidden along with the columns they pair with.
 */
namespace TELNOLOR
{
    using TELNOLOR.BusinessLayer;
    using TELNOLOR.DataLayer;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class PurBill_AddMod : Form
    {
        /// <summary>
        /// ctBox4 must already hold the bill type, because every rate default and column option
        /// below branches on its text. If it matches neither the sale nor the purchase value, every
        /// option block is skipped. The columns then keep their default visible state with blank
        /// headers, and no grade column is added, so each later column sits one index lower than
        /// the layout listed at the end.
        /// </summary>
        private void Load_Setting()
        {
            // The wait cursor covers both data-layer reads and the whole grid rebuild. It is set
            // back to the default cursor only on the last line of the method.
            this.Cursor = Cursors.WaitCursor;
            // One DataObject is created for each call and passed to whichever DataProvider query
            // fills the grade or size list further down.
            TELNOLOR.BusinessLayer.DataObject ObjData = new TELNOLOR.BusinessLayer.DataObject();
            // Cleared first: DATA_SAVE calls this method again for the next bill.
            this.cbBox3.Items.Clear();
            // After this call the nature dropdown holds exactly these two entries, whatever it
            // held before.
            this.cbBox3.Items.Add(TELNOLOR_MDIParent.SA_SPNature1);
            this.cbBox3.Items.Add(TELNOLOR_MDIParent.SA_SPNature2);
            // Selects the first of the two nature entries by default.
            this.cbBox3.SelectedIndex = 0;
            this.Load_Accounts();
            // Both counters go back to zero so that a new bill carries neither value over from the
            // previous one.
            this.SaleItems_SRNo = 0;
            this.RunningQuantity = 0.0;
            // This is a chained assignment, so every box in the chain and Freight_Account get the
            // same empty string. The transporter's name (ctBox5) is cleared before its code
            // (ntBox13), which its TextChanged handler sets to "0", so both end empty.
            this.ctBox1.Text = (this.ctBox2.Text = (this.ctBox3.Text = (this.ntBox11.Text = (this.ntBox13.Text = (this.ctBox5.Text = this.Freight_Account = "")))));
            // label16 and label17 are the footer labels that are later hidden with the Taxable and
            // GST columns. They and the amount boxes all start at the two-decimal zero text.
            this.ntBox4.Text = (this.ntBox5.Text = (this.ntBox6.Text = (this.ntBox7.Text = (this.ntBox8.Text = (this.ntBox9.Text = (this.ntBox10.Text = (this.label16.Text = (this.label17.Text = (this.label18.Text = (this.ntBox14.Text = (this.label25.Text = "0.00")))))))))));
            // The two cutting boxes are reset on their own line, because ntBox15 may then be
            // overwritten with a default cutting rate below.
            this.ntBox15.Text = (this.ntBox16.Text = "0.00");
            // label13 and label15 are hidden further down with the Pipe and Pcs columns, and
            // label14 with the Quantity column. The first two start at a whole-number zero and
            // label14 at three decimals.
            this.label13.Text = (this.label15.Text = "0");
            this.label14.Text = "0.000";
            // Default rates come from the company options of the matching bill type. If the text
            // matches neither type, ntBox12 and ntBox17 keep whatever they held before this call,
            // and ntBox15 keeps the 0.00 set above.
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                // Each stored rate is converted to double and written back through the shared
                // rounding format string, so the box text follows that format.
                this.ntBox12.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Sale_LabourRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                this.ntBox17.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Sale_FreightRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Cutting_Charges)
                {
                    // With cutting charges on, ntBox15 gets the default cutting rate while ntBox16
                    // stays at the 0.00 set above.
                    this.ntBox15.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Sale_CuttingRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                }
                else
                {
                    // With cutting charges off, the cutting label and both cutting boxes are
                    // hidden, and ntBox15 keeps its 0.00.
                    this.label36.Visible = this.ntBox15.Visible = this.ntBox16.Visible = false;
                }
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                this.ntBox12.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Pur_LabourRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                this.ntBox17.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Pur_FreightRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Cutting_Charges)
                {
                    // This is the purchase-side cutting rate, formatted the same way as in the
                    // sale branch.
                    this.ntBox15.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Pur_CuttingRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                }
                else
                {
                    this.label36.Visible = this.ntBox15.Visible = this.ntBox16.Visible = false;
                }
            }
            // EditOnEnter puts a cell into edit mode as soon as it gets focus, so the grade and
            // size combo cells open for editing without a further key or click.
            this.dgView1.EditMode = DataGridViewEditMode.EditOnEnter;
            // Wrapping lets long item names and remarks break over several lines inside their cell
            // instead of being cut off.
            this.dgView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Rows and columns are both cleared because this method builds the whole column set
            // again. Without Columns.Clear, a second call would append a second set of columns
            // after the first.
            this.dgView1.Rows.Clear();
            this.dgView1.Columns.Clear();
            // Editing is switched on for the whole grid. Whether a cell can actually be typed into
            // is then decided by each column's ReadOnly setting below.
            this.dgView1.ReadOnly = false;
            // Grid positions come only from the order of the Columns.Add calls at the end of this
            // method, and the hidden placeholders are named by the position they hold. Reordering
            // those calls, or adding a column between them, shifts the index of every later column.
            DataGridViewTextBoxColumn srNoColumn = new DataGridViewTextBoxColumn();
            // gradeColumn and gradeTextColumn compete for the same slot. Only one of them is ever
            // added, chosen by the bill type's grade option.
            DataGridViewComboBoxColumn gradeColumn = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn gradeTextColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn ihCodeColumn = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn sizeColumn = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn itemCodeColumn = new DataGridViewTextBoxColumn();
            // The hiddenColumn placeholders get no header text or width. Their only setting is
            // Visible = false further down, yet each still counts toward the index of every column
            // after it.
            DataGridViewTextBoxColumn hiddenColumn5 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn hiddenColumn6 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn hiddenColumn7 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn hiddenColumn8 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn thicknessColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn lengthColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn bundelColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn pipeColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn hiddenColumn13 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn runQtyColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn pcsColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn quantityColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn listRateColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn addPercentColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn lessPercentColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn rateColumn = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn unitColumn = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn hiddenColumn22 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn taxableColumn = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn saleAccountHeadColumn = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn saleCodeColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gstRateColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn gstColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn totalColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn remarksColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn lastRunQtyColumn = new DataGridViewTextBoxColumn();
            // Each option block from here on has the same shape. A sale bill tests its sale flag
            // and either styles the column or hides it. A purchase bill with its purchase flag on
            // gets identical styling, and a purchase bill with the flag off gets the column
            // hidden.
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Grade)
                {
                    gradeColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    gradeColumn.HeaderText = "Grade";
                    gradeColumn.Width = 200;
                    gradeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    // gradeTextColumn is used in place of the grade combo when grades are off, and
                    // it is added at the same position. Hiding it keeps the grade slot
                    // occupied but out of view, so the Size column and every column after it keep
                    // their indexes.
                    gradeTextColumn.Visible = gradeColumn.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Grade)
            {
                // The purchase branch repeats the sale styling word for word. Any change to one
                // branch needs the same change in the other, or the two bill types end up with
                // different grids.
                gradeColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                gradeColumn.HeaderText = "Grade";
                gradeColumn.Width = 200;
                gradeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                // For a purchase bill without grades, both grade columns are hidden as in the sale
                // case, and gradeTextColumn is the one added at index 1.
                gradeTextColumn.Visible = gradeColumn.Visible = false;
            }
            // IH Code has no option check and is always hidden; it takes index 2, right after the
            // grade slot.
            ihCodeColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            ihCodeColumn.HeaderText = "IH Code";
            ihCodeColumn.Visible = false;
            ihCodeColumn.Width = 100;
            ihCodeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Size is shown for every bill type and option set and is explicitly editable. The
            // item is chosen from its list, and at 350 it is the widest column.
            sizeColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            sizeColumn.HeaderText = "Size";
            sizeColumn.ReadOnly = false;
            sizeColumn.Width = 350;
            sizeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Item Code is always hidden like IH Code and takes index 4, directly after Size.
            itemCodeColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            itemCodeColumn.HeaderText = "Item Code";
            itemCodeColumn.Visible = false;
            itemCodeColumn.Width = 100;
            itemCodeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Thickness)
                {
                    thicknessColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    thicknessColumn.HeaderText = "Thickness";
                    // Thickness, Length, Bundel, Pipe, Run/Qty., Pcs and Quantity are all
                    // read-only when shown, so users cannot type into those cells directly.
                    thicknessColumn.ReadOnly = true;
                    thicknessColumn.Width = 100;
                    thicknessColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // For Thickness and Length only the column is hidden; neither option is paired
                    // with a footer label in this method.
                    thicknessColumn.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Thickness)
            {
                thicknessColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                thicknessColumn.HeaderText = "Thickness";
                thicknessColumn.ReadOnly = true;
                thicknessColumn.Width = 100;
                thicknessColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                thicknessColumn.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Length)
                {
                    lengthColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    lengthColumn.HeaderText = "Length";
                    lengthColumn.ReadOnly = true;
                    lengthColumn.Width = 100;
                    lengthColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    lengthColumn.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Length)
            {
                lengthColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                lengthColumn.HeaderText = "Length";
                lengthColumn.ReadOnly = true;
                lengthColumn.Width = 100;
                lengthColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                lengthColumn.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Bundel)
                {
                    bundelColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    bundelColumn.HeaderText = "Bundel";
                    bundelColumn.ReadOnly = true;
                    bundelColumn.Width = 100;
                    bundelColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // Bundel has two footer labels, label29 and label32, and both disappear with
                    // the column when the option is off.
                    bundelColumn.Visible = this.label29.Visible = this.label32.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Bundel)
            {
                bundelColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                bundelColumn.HeaderText = "Bundel";
                bundelColumn.ReadOnly = true;
                bundelColumn.Width = 100;
                bundelColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                bundelColumn.Visible = this.label29.Visible = this.label32.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Pipe)
                {
                    pipeColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    pipeColumn.HeaderText = "Pipe";
                    pipeColumn.ReadOnly = true;
                    pipeColumn.Width = 100;
                    pipeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // Turning off the pipe option also hides label11 and label13. label13 is one
                    // of the two counters reset to "0" at the top.
                    pipeColumn.Visible = this.label11.Visible = this.label13.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Pipe)
            {
                pipeColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                pipeColumn.HeaderText = "Pipe";
                pipeColumn.ReadOnly = true;
                pipeColumn.Width = 100;
                pipeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                pipeColumn.Visible = this.label11.Visible = this.label13.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_RunningQty)
                {
                    runQtyColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    runQtyColumn.HeaderText = "Run/Qty.";
                    runQtyColumn.ReadOnly = true;
                    runQtyColumn.Width = 110;
                    runQtyColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // Run/Qty. has no footer label here, so only the column is hidden.
                    runQtyColumn.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_RunningQty)
            {
                runQtyColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                runQtyColumn.HeaderText = "Run/Qty.";
                runQtyColumn.ReadOnly = true;
                runQtyColumn.Width = 110;
                runQtyColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                runQtyColumn.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_PCS)
                {
                    pcsColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    pcsColumn.HeaderText = "Pcs";
                    pcsColumn.ReadOnly = true;
                    pcsColumn.Width = 100;
                    pcsColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // Turning off Pcs hides label15 only. label12 stays visible unless Quantity is
                    // off as well, which the combined check below handles.
                    pcsColumn.Visible = this.label15.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_PCS)
            {
                pcsColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                pcsColumn.HeaderText = "Pcs";
                pcsColumn.ReadOnly = true;
                pcsColumn.Width = 100;
                pcsColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                pcsColumn.Visible = this.label15.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_QTY)
                {
                    quantityColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    quantityColumn.HeaderText = "Quantity";
                    quantityColumn.ReadOnly = true;
                    quantityColumn.Width = 100;
                    quantityColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // Turning off Quantity hides label14 only. label12 is left to the combined
                    // check below.
                    quantityColumn.Visible = this.label14.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_QTY)
            {
                quantityColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                quantityColumn.HeaderText = "Quantity";
                quantityColumn.ReadOnly = true;
                quantityColumn.Width = 100;
                quantityColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                quantityColumn.Visible = this.label14.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                // This check runs after the separate Pcs and Quantity blocks and adds label12 to
                // what they hide, so label12 disappears only when both options are off. Example:
                // Pcs on and Quantity off hides quantityColumn and label14 but leaves label12 and
                // label15 visible; both off hides all five.
                if (!(TELNOLOR_MDIParent.SA_Company_Option_Sale_PCS || TELNOLOR_MDIParent.SA_Company_Option_Sale_QTY))
                {
                    this.label12.Visible = pcsColumn.Visible = this.label15.Visible = quantityColumn.Visible = this.label14.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && !(TELNOLOR_MDIParent.SA_Company_Option_Purchase_PCS || TELNOLOR_MDIParent.SA_Company_Option_Purchase_QTY))
            {
                // This is the purchase-side version of the same combined check, driven by the
                // purchase Pcs and Quantity flags.
                this.label12.Visible = pcsColumn.Visible = this.label15.Visible = quantityColumn.Visible = this.label14.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_RateAddLess)
                {
                    // L-Rate, Add % and Less % come as one set under a single option. None of them
                    // is marked read-only, so unlike the measure columns they can be typed into
                    // when shown.
                    listRateColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    listRateColumn.HeaderText = "L-Rate";
                    listRateColumn.Width = 90;
                    listRateColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    addPercentColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    addPercentColumn.HeaderText = "Add %";
                    addPercentColumn.Width = 90;
                    addPercentColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    lessPercentColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    lessPercentColumn.HeaderText = "Less %";
                    lessPercentColumn.Width = 90;
                    lessPercentColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // With the option off, all three rate-adjustment columns are hidden together,
                    // while Rate itself stays visible.
                    listRateColumn.Visible = addPercentColumn.Visible = lessPercentColumn.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_RateAddLess)
            {
                listRateColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                listRateColumn.HeaderText = "L-Rate";
                listRateColumn.Width = 90;
                listRateColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                addPercentColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                addPercentColumn.HeaderText = "Add %";
                addPercentColumn.Width = 90;
                addPercentColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                lessPercentColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                lessPercentColumn.HeaderText = "Less %";
                lessPercentColumn.Width = 90;
                lessPercentColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                listRateColumn.Visible = addPercentColumn.Visible = lessPercentColumn.Visible = false;
            }
            // Rate has no option check. It is shown for every bill type and is read-only, so its
            // cells are filled only by code.
            rateColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            rateColumn.HeaderText = "Rate";
            rateColumn.ReadOnly = true;
            rateColumn.Width = 90;
            rateColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                // The Unit dropdown is shown only when Pcs and Quantity are both on, and it lists
                // the two inventory type values S01 and S04. Example: Pcs on and Quantity off
                // hides Unit even though the Pcs column is visible.
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_PCS && TELNOLOR_MDIParent.SA_Company_Option_Sale_QTY)
                {
                    unitColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    unitColumn.HeaderText = "Unit";
                    unitColumn.ReadOnly = true;
                    unitColumn.Width = 90;
                    unitColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    unitColumn.Items.Add(TELNOLOR_MDIParent.SA_InventoryType_S01);
                    unitColumn.Items.Add(TELNOLOR_MDIParent.SA_InventoryType_S04);
                }
                else
                {
                    // With either Pcs or Quantity off for a sale bill, Unit is hidden and its list
                    // stays empty.
                    unitColumn.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && (TELNOLOR_MDIParent.SA_Company_Option_Purchase_PCS && TELNOLOR_MDIParent.SA_Company_Option_Purchase_QTY))
            {
                unitColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                unitColumn.HeaderText = "Unit";
                unitColumn.ReadOnly = true;
                unitColumn.Width = 90;
                unitColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                unitColumn.Items.Add(TELNOLOR_MDIParent.SA_InventoryType_S01);
                unitColumn.Items.Add(TELNOLOR_MDIParent.SA_InventoryType_S04);
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                unitColumn.Visible = false;
            }
            // The GST option controls two places: Taxable with label21 and label16 here, and R/GST
            // and GST with label19 and label17 further down.
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_GST)
                {
                    taxableColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    taxableColumn.HeaderText = "Taxable";
                    taxableColumn.ReadOnly = true;
                    taxableColumn.Width = 100;
                    taxableColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // The Taxable column is hidden together with its two footer labels.
                    taxableColumn.Visible = this.label21.Visible = this.label16.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_GST)
            {
                taxableColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                taxableColumn.HeaderText = "Taxable";
                taxableColumn.ReadOnly = true;
                taxableColumn.Width = 100;
                taxableColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                taxableColumn.Visible = this.label21.Visible = this.label16.Visible = false;
            }
            // Sale Account Head is a hidden combo that gets no items in this method. It sits at
            // index 24, with SaleCode after it at 25.
            saleAccountHeadColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            saleAccountHeadColumn.HeaderText = "Sale Account Head";
            saleAccountHeadColumn.ReadOnly = true;
            saleAccountHeadColumn.Visible = false;
            saleAccountHeadColumn.Width = 250;
            saleAccountHeadColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            saleCodeColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            saleCodeColumn.HeaderText = "SaleCode";
            saleCodeColumn.Visible = false;
            saleCodeColumn.Width = 100;
            saleCodeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_GST)
                {
                    gstRateColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    gstRateColumn.HeaderText = "R/GST";
                    gstRateColumn.ReadOnly = true;
                    gstRateColumn.Width = 85;
                    gstRateColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    gstColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    gstColumn.HeaderText = "GST";
                    gstColumn.ReadOnly = true;
                    gstColumn.Width = 100;
                    gstColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // The same GST flag hides both GST columns and their labels, so Taxable, R/GST
                    // and GST always appear or vanish together.
                    gstRateColumn.Visible = gstColumn.Visible = this.label19.Visible = this.label17.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_GST)
            {
                gstRateColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                gstRateColumn.HeaderText = "R/GST";
                gstRateColumn.ReadOnly = true;
                gstRateColumn.Width = 85;
                gstRateColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gstColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                gstColumn.HeaderText = "GST";
                gstColumn.ReadOnly = true;
                gstColumn.Width = 100;
                gstColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                gstRateColumn.Visible = gstColumn.Visible = this.label19.Visible = this.label17.Visible = false;
            }
            // Total and Remarks have no option check; they are always shown and always read-only.
            totalColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            totalColumn.HeaderText = "Total";
            totalColumn.ReadOnly = true;
            totalColumn.Width = 110;
            totalColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            remarksColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            remarksColumn.HeaderText = "Remarks";
            remarksColumn.ReadOnly = true;
            remarksColumn.Width = 250;
            remarksColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // One chained assignment hides the serial-number column, the last-run-quantity column
            // and all six placeholders, whatever the bill type or options.
            lastRunQtyColumn.Visible = srNoColumn.Visible = hiddenColumn5.Visible = hiddenColumn6.Visible = hiddenColumn7.Visible = hiddenColumn8.Visible = hiddenColumn13.Visible = hiddenColumn22.Visible = false;
            // The choice between filling the grade list and filling the size list is made from the
            // bill type's own grade option. With that option on, the Size combo gets no items
            // here. With it off, the grade combo stays empty and the Size combo lists every
            // activated item name.
            if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) ? TELNOLOR_MDIParent.SA_Company_Option_Purchase_Grade : TELNOLOR_MDIParent.SA_Company_Option_Sale_Grade)
            {
                if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                {
                    foreach (DataRow row in DataProvider.Get_Activated_ItemHead_Name_Info(ObjData).Rows)
                    {
                        // Grade names are added in the order the query returns its rows. A DBNull
                        // name becomes an empty item, since DBNull.ToString returns an empty
                        // string.
                        gradeColumn.Items.Add(row["ih_name"].ToString());
                    }
                }
                else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                {
                    foreach (DataRow row in DataProvider.Get_Activated_ItemHead_Name_Info(ObjData).Rows)
                    {
                        gradeColumn.Items.Add(row["ih_name"].ToString());
                    }
                }
            }
            else
            {
                // Size items are loaded only when grades are off. With grades on, the Size combo
                // is left empty here.
                foreach (DataRow row in DataProvider.Get_Activated_ItemName_Info(ObjData).Rows)
                {
                    sizeColumn.Items.Add(row["item_name"].ToString());
                }
            }
            // The serial-number column is always added first, at index 0.
            this.dgView1.Columns.Add(srNoColumn);
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Grade)
                {
                    // With grades on, the grade combo takes index 1.
                    this.dgView1.Columns.Add(gradeColumn);
                }
                else
                {
                    // With grades off, the hidden text column takes index 1 instead, so the later
                    // indexes do not move.
                    this.dgView1.Columns.Add(gradeTextColumn);
                }
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Grade)
                {
                    this.dgView1.Columns.Add(gradeColumn);
                }
                else
                {
                    this.dgView1.Columns.Add(gradeTextColumn);
                }
            }
            // The order from here on is fixed: IH Code at 2, Size at 3, Item Code at 4,
            // placeholders at 5 to 8, Thickness at 9, Length at 10, Bundel at 11, Pipe at 12, a
            // placeholder at 13, Run/Qty. at 14, Pcs at 15 and Quantity at 16.
            this.dgView1.Columns.Add(ihCodeColumn);
            this.dgView1.Columns.Add(sizeColumn);
            this.dgView1.Columns.Add(itemCodeColumn);
            this.dgView1.Columns.Add(hiddenColumn5);
            this.dgView1.Columns.Add(hiddenColumn6);
            this.dgView1.Columns.Add(hiddenColumn7);
            this.dgView1.Columns.Add(hiddenColumn8);
            this.dgView1.Columns.Add(thicknessColumn);
            this.dgView1.Columns.Add(lengthColumn);
            this.dgView1.Columns.Add(bundelColumn);
            this.dgView1.Columns.Add(pipeColumn);
            this.dgView1.Columns.Add(hiddenColumn13);
            this.dgView1.Columns.Add(runQtyColumn);
            this.dgView1.Columns.Add(pcsColumn);
            this.dgView1.Columns.Add(quantityColumn);
            // The order continues with L-Rate at 17, Add % at 18, Less % at 19, Rate at 20, Unit
            // at 21, a placeholder at 22, Taxable at 23, Sale Account Head at 24, SaleCode at 25,
            // R/GST at 26, GST at 27, Total at 28 and Remarks at 29.
            this.dgView1.Columns.Add(listRateColumn);
            this.dgView1.Columns.Add(addPercentColumn);
            this.dgView1.Columns.Add(lessPercentColumn);
            this.dgView1.Columns.Add(rateColumn);
            this.dgView1.Columns.Add(unitColumn);
            this.dgView1.Columns.Add(hiddenColumn22);
            this.dgView1.Columns.Add(taxableColumn);
            this.dgView1.Columns.Add(saleAccountHeadColumn);
            this.dgView1.Columns.Add(saleCodeColumn);
            this.dgView1.Columns.Add(gstRateColumn);
            this.dgView1.Columns.Add(gstColumn);
            this.dgView1.Columns.Add(totalColumn);
            this.dgView1.Columns.Add(remarksColumn);
            // lastRunQtyColumn closes the set at index 30, so a sale or purchase bill always has
            // 31 columns, hidden ones included.
            this.dgView1.Columns.Add(lastRunQtyColumn);
            // Refresh repaints the grid with the new column set before the cursor is restored.
            this.dgView1.Refresh();
            this.Cursor = Cursors.Default;
        }
    }
}
