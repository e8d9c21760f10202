namespace TELNOLOR
{
    using Microsoft.Win32;
    using Microsoft.Win32.SafeHandles;
    using TELNOLOR.BusinessLayer;
    using TELNOLOR.DataLayer;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class PurBill_AddMod : Form
    {
        /// <summary>
        /// Resets the bill entry screen and rebuilds the item grid for the bill type shown in
        /// ctBox4. Only the sale value (SA_Inventory_SB) and the purchase value (SA_Inventory_PB)
        /// of ctBox4 are handled. For any other value, the default rates are not filled in, and
        /// most of the optional columns keep their default settings and stay visible.
        /// </summary>
        private void Load_Setting()
        {
            this.Cursor = Cursors.WaitCursor;
            TELNOLOR.BusinessLayer.DataObject obj2 = new TELNOLOR.BusinessLayer.DataObject();
            // Cleared first: DATA_SAVE calls this method again for the next bill.
            this.cbBox3.Items.Clear();
            this.cbBox3.Items.Add(TELNOLOR_MDIParent.SA_SPNature1);
            this.cbBox3.Items.Add(TELNOLOR_MDIParent.SA_SPNature2);
            // Selects the first of the two nature entries by default.
            this.cbBox3.SelectedIndex = 0;
            this.Load_Accounts();
            // Resets the running serial number for item rows, so a new bill starts numbering
            // afresh.
            this.SaleItems_SRNo = 0;
            this.RunningQuantity = 0.0;
            // This is a chained assignment, so every box in the chain and Freight_Account get the
            // same empty string. The transporter's name (ctBox5) is cleared before its code
            // (ntBox13), which its TextChanged handler sets to "0", so both end empty.
            this.ctBox1.Text = (this.ctBox2.Text = (this.ctBox3.Text = (this.ntBox11.Text = (this.ntBox13.Text = (this.ctBox5.Text = this.Freight_Account = "")))));
            // All money totals and their display labels start at "0.00", so totals added later
            // begin from zero.
            this.ntBox4.Text = (this.ntBox5.Text = (this.ntBox6.Text = (this.ntBox7.Text = (this.ntBox8.Text = (this.ntBox9.Text = (this.ntBox10.Text = (this.label16.Text = (this.label17.Text = (this.label18.Text = (this.ntBox14.Text = (this.label25.Text = "0.00")))))))))));
            this.ntBox15.Text = (this.ntBox16.Text = "0.00");
            // Piece and count totals show whole numbers, while the quantity total on the next line
            // shows three decimals.
            this.label13.Text = (this.label15.Text = "0");
            this.label14.Text = "0.000";
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                this.ntBox12.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Sale_LabourRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                this.ntBox17.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Sale_FreightRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Cutting_Charges)
                {
                    this.ntBox15.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Sale_CuttingRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                }
                else
                {
                    // With cutting charges off, the caption and both cutting boxes are hidden.
                    // Both boxes were already set to "0.00" above, so hidden cutting values still
                    // read as zero.
                    this.label36.Visible = this.ntBox15.Visible = this.ntBox16.Visible = false;
                }
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                this.ntBox12.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Pur_LabourRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                this.ntBox17.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Pur_FreightRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Cutting_Charges)
                {
                    this.ntBox15.Text = Convert.ToDouble(TELNOLOR_MDIParent.SA_Company_Option_Pur_CuttingRate).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                }
                else
                {
                    this.label36.Visible = this.ntBox15.Visible = this.ntBox16.Visible = false;
                }
            }
            // EditOnEnter opens the cell editor as soon as a cell gets focus. Combo cells such as
            // Grade, Size and Unit can then be chosen without an extra click.
            this.dgView1.EditMode = DataGridViewEditMode.EditOnEnter;
            // Wrapping lets long grade, size and remarks text show on several lines instead of
            // being cut off.
            this.dgView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Rows are cleared before columns, and both are cleared before the new columns are
            // built. Without this, calling the method again would append a second full set of
            // columns.
            this.dgView1.Rows.Clear();
            this.dgView1.Columns.Clear();
            this.dgView1.ReadOnly = false;
            // These locals are named column2, column4, column30 and so on, but the names do not
            // give their grid positions. Positions come only from the order of the Columns.Add
            // calls at the end of this method. Reordering those calls, or adding a column between
            // them, shifts the index of every later column.
            DataGridViewTextBoxColumn item = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn column2 = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn column5 = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn column6 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column7 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column30 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column31 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column32 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column8 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column9 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column10 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column11 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column12 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column13 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column14 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column15 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column16 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column17 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column18 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column19 = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn column20 = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn column21 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column22 = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn column23 = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn column24 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column25 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column26 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column27 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column28 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn column29 = new DataGridViewTextBoxColumn();
            // Each optional column below follows the same rule. For a sale bill, the sale option
            // either sets the column up or hides it. For a purchase bill, the purchase option does
            // the same. For any other bill type, the column keeps its default settings.
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Grade)
                {
                    column2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    column2.HeaderText = "Grade";
                    column2.Width = 200;
                    column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    // column4 is the column used in place of the grade combo when grades are off,
                    // and it is added at the same position. Hiding it keeps the grade slot
                    // occupied but out of view, so the Size column and every column after it keep
                    // their indexes.
                    column4.Visible = column2.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Grade)
            {
                column2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                column2.HeaderText = "Grade";
                column2.Width = 200;
                column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column4.Visible = column2.Visible = false;
            }
            // The IH Code column is always hidden. It keeps a code for the row's item head next to
            // the visible names.
            column3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column3.HeaderText = "IH Code";
            column3.Visible = false;
            column3.Width = 100;
            column3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column5.HeaderText = "Size";
            column5.ReadOnly = false;
            column5.Width = 350;
            column5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The Item Code column is always hidden and sits right after Size.
            column6.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column6.HeaderText = "Item Code";
            column6.Visible = false;
            column6.Width = 100;
            column6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Thickness)
                {
                    column8.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column8.HeaderText = "Thickness";
                    // Thickness is read-only in the grid, so its value is not typed into the cell.
                    column8.ReadOnly = true;
                    column8.Width = 100;
                    column8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column8.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Thickness)
            {
                column8.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column8.HeaderText = "Thickness";
                column8.ReadOnly = true;
                column8.Width = 100;
                column8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column8.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Length)
                {
                    column9.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column9.HeaderText = "Length";
                    column9.ReadOnly = true;
                    column9.Width = 100;
                    column9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column9.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Length)
            {
                column9.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column9.HeaderText = "Length";
                column9.ReadOnly = true;
                column9.Width = 100;
                column9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column9.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Bundel)
                {
                    column10.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column10.HeaderText = "Bundel";
                    column10.ReadOnly = true;
                    column10.Width = 100;
                    column10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // The bundle column and its two labels are hidden together, so no bundle total
                    // shows without the column.
                    column10.Visible = this.label29.Visible = this.label32.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Bundel)
            {
                column10.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column10.HeaderText = "Bundel";
                column10.ReadOnly = true;
                column10.Width = 100;
                column10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column10.Visible = this.label29.Visible = this.label32.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Pipe)
                {
                    column11.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column11.HeaderText = "Pipe";
                    column11.ReadOnly = true;
                    column11.Width = 100;
                    column11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // The pipe column is hidden together with its caption and its total label.
                    column11.Visible = this.label11.Visible = this.label13.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Pipe)
            {
                column11.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column11.HeaderText = "Pipe";
                column11.ReadOnly = true;
                column11.Width = 100;
                column11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column11.Visible = this.label11.Visible = this.label13.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_RunningQty)
                {
                    column13.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column13.HeaderText = "Run/Qty.";
                    column13.ReadOnly = true;
                    column13.Width = 110;
                    column13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column13.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_RunningQty)
            {
                column13.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column13.HeaderText = "Run/Qty.";
                column13.ReadOnly = true;
                column13.Width = 110;
                column13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column13.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_PCS)
                {
                    column14.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column14.HeaderText = "Pcs";
                    column14.ReadOnly = true;
                    column14.Width = 100;
                    column14.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column14.Visible = this.label15.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_PCS)
            {
                column14.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column14.HeaderText = "Pcs";
                column14.ReadOnly = true;
                column14.Width = 100;
                column14.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column14.Visible = this.label15.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_QTY)
                {
                    column15.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column15.HeaderText = "Quantity";
                    column15.ReadOnly = true;
                    column15.Width = 100;
                    column15.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column15.Visible = this.label14.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_QTY)
            {
                column15.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column15.HeaderText = "Quantity";
                column15.ReadOnly = true;
                column15.Width = 100;
                column15.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column15.Visible = this.label14.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                // This check runs after the separate Pcs and Quantity blocks. When both options
                // are off, it also hides label12, the caption shared by the piece and quantity
                // totals. With either option on, label12 stays visible and only the individual
                // columns follow their own settings.
                if (!(TELNOLOR_MDIParent.SA_Company_Option_Sale_PCS || TELNOLOR_MDIParent.SA_Company_Option_Sale_QTY))
                {
                    this.label12.Visible = column14.Visible = this.label15.Visible = column15.Visible = this.label14.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && !(TELNOLOR_MDIParent.SA_Company_Option_Purchase_PCS || TELNOLOR_MDIParent.SA_Company_Option_Purchase_QTY))
            {
                this.label12.Visible = column14.Visible = this.label15.Visible = column15.Visible = this.label14.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                // L-Rate, Add % and Less % are enabled or hidden as a group under one option.
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_RateAddLess)
                {
                    column16.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column16.HeaderText = "L-Rate";
                    column16.Width = 90;
                    column16.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column17.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column17.HeaderText = "Add %";
                    column17.Width = 90;
                    column17.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column18.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column18.HeaderText = "Less %";
                    column18.Width = 90;
                    column18.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column16.Visible = column17.Visible = column18.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_RateAddLess)
            {
                column16.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column16.HeaderText = "L-Rate";
                column16.Width = 90;
                column16.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                column17.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column17.HeaderText = "Add %";
                column17.Width = 90;
                column17.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                column18.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column18.HeaderText = "Less %";
                column18.Width = 90;
                column18.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column16.Visible = column17.Visible = column18.Visible = false;
            }
            // The Rate column is always visible and read-only.
            column19.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            column19.HeaderText = "Rate";
            column19.ReadOnly = true;
            column19.Width = 90;
            column19.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                // The Unit combo is offered only when both pieces and quantity are enabled. Its
                // only choices are the S01 and S04 inventory types. With just one of the two
                // options on, the column is hidden.
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_PCS && TELNOLOR_MDIParent.SA_Company_Option_Sale_QTY)
                {
                    column20.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    column20.HeaderText = "Unit";
                    column20.ReadOnly = true;
                    column20.Width = 90;
                    column20.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    column20.Items.Add(TELNOLOR_MDIParent.SA_InventoryType_S01);
                    column20.Items.Add(TELNOLOR_MDIParent.SA_InventoryType_S04);
                }
                else
                {
                    column20.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && (TELNOLOR_MDIParent.SA_Company_Option_Purchase_PCS && TELNOLOR_MDIParent.SA_Company_Option_Purchase_QTY))
            {
                column20.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                column20.HeaderText = "Unit";
                column20.ReadOnly = true;
                column20.Width = 90;
                column20.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                column20.Items.Add(TELNOLOR_MDIParent.SA_InventoryType_S01);
                column20.Items.Add(TELNOLOR_MDIParent.SA_InventoryType_S04);
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column20.Visible = false;
            }
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                // With GST off, the Taxable column is hidden along with its caption and total
                // label.
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_GST)
                {
                    column22.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column22.HeaderText = "Taxable";
                    column22.ReadOnly = true;
                    column22.Width = 100;
                    column22.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column22.Visible = this.label21.Visible = this.label16.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_GST)
            {
                column22.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column22.HeaderText = "Taxable";
                column22.ReadOnly = true;
                column22.Width = 100;
                column22.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column22.Visible = this.label21.Visible = this.label16.Visible = false;
            }
            // The account head and sale code columns are always hidden.
            column23.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            column23.HeaderText = "Sale Account Head";
            column23.ReadOnly = true;
            column23.Visible = false;
            column23.Width = 250;
            column23.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            column24.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            column24.HeaderText = "SaleCode";
            column24.Visible = false;
            column24.Width = 100;
            column24.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                // The R/GST and GST columns follow the same GST option as Taxable. With GST off,
                // their captions and total labels are hidden too.
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_GST)
                {
                    column25.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column25.HeaderText = "R/GST";
                    column25.ReadOnly = true;
                    column25.Width = 85;
                    column25.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column26.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column26.HeaderText = "GST";
                    column26.ReadOnly = true;
                    column26.Width = 100;
                    column26.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column25.Visible = column26.Visible = this.label19.Visible = this.label17.Visible = false;
                }
            }
            else if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) && TELNOLOR_MDIParent.SA_Company_Option_Purchase_GST)
            {
                column25.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column25.HeaderText = "R/GST";
                column25.ReadOnly = true;
                column25.Width = 85;
                column25.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                column26.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                column26.HeaderText = "GST";
                column26.ReadOnly = true;
                column26.Width = 100;
                column26.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                column25.Visible = column26.Visible = this.label19.Visible = this.label17.Visible = false;
            }
            // Total and Remarks are always visible and read-only.
            column27.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            column27.HeaderText = "Total";
            column27.ReadOnly = true;
            column27.Width = 110;
            column27.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            column28.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column28.HeaderText = "Remarks";
            column28.ReadOnly = true;
            column28.Width = 250;
            column28.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // These columns are never shown, but they are still added below. They hold positions
            // in the grid, so removing one shifts the index of every column after it.
            column29.Visible = item.Visible = column7.Visible = column30.Visible = column31.Visible = column32.Visible = column12.Visible = column21.Visible = false;
            // The choice between filling the grade list and filling the size list is made from the
            // bill type's own grade option. With that option on, the Size combo gets no items
            // here. With it off, the grade combo stays empty and the Size combo lists every
            // activated item name.
            if ((this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) ? TELNOLOR_MDIParent.SA_Company_Option_Purchase_Grade : TELNOLOR_MDIParent.SA_Company_Option_Sale_Grade)
            {
                if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                {
                    // Each activated item head adds one entry by its ih_name text. Duplicate names
                    // produce duplicate combo entries. An empty result leaves the combo with no
                    // choices.
                    foreach (DataRow row in DataProvider.Get_Activated_ItemHead_Name_Info(obj2).Rows)
                    {
                        column2.Items.Add(row["ih_name"].ToString());
                    }
                }
                else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                {
                    foreach (DataRow row2 in DataProvider.Get_Activated_ItemHead_Name_Info(obj2).Rows)
                    {
                        column2.Items.Add(row2["ih_name"].ToString());
                    }
                }
            }
            else
            {
                // Each activated item adds one entry by its item_name text to the Size combo.
                foreach (DataRow row3 in DataProvider.Get_Activated_ItemName_Info(obj2).Rows)
                {
                    column5.Items.Add(row3["item_name"].ToString());
                }
            }
            // Columns are added in a fixed order whatever the settings say. A disabled feature
            // hides its column rather than leaving it out. The column count and each column's
            // index are therefore the same for every company configuration.
            this.dgView1.Columns.Add(item);
            if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Grade)
                {
                    this.dgView1.Columns.Add(column2);
                }
                else
                {
                    this.dgView1.Columns.Add(column4);
                }
            }
            else if (this.ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Grade)
                {
                    this.dgView1.Columns.Add(column2);
                }
                else
                {
                    this.dgView1.Columns.Add(column4);
                }
            }
            this.dgView1.Columns.Add(column3);
            this.dgView1.Columns.Add(column5);
            this.dgView1.Columns.Add(column6);
            this.dgView1.Columns.Add(column7);
            this.dgView1.Columns.Add(column30);
            this.dgView1.Columns.Add(column31);
            this.dgView1.Columns.Add(column32);
            this.dgView1.Columns.Add(column8);
            this.dgView1.Columns.Add(column9);
            this.dgView1.Columns.Add(column10);
            this.dgView1.Columns.Add(column11);
            this.dgView1.Columns.Add(column12);
            this.dgView1.Columns.Add(column13);
            this.dgView1.Columns.Add(column14);
            this.dgView1.Columns.Add(column15);
            this.dgView1.Columns.Add(column16);
            this.dgView1.Columns.Add(column17);
            this.dgView1.Columns.Add(column18);
            this.dgView1.Columns.Add(column19);
            this.dgView1.Columns.Add(column20);
            this.dgView1.Columns.Add(column21);
            this.dgView1.Columns.Add(column22);
            this.dgView1.Columns.Add(column23);
            this.dgView1.Columns.Add(column24);
            this.dgView1.Columns.Add(column25);
            this.dgView1.Columns.Add(column26);
            this.dgView1.Columns.Add(column27);
            this.dgView1.Columns.Add(column28);
            this.dgView1.Columns.Add(column29);
            // Repaints the grid once after all columns are in place.
            this.dgView1.Refresh();
            // Restores the normal cursor set at the start of the method.
            this.Cursor = Cursors.Default;
        }
    }
}
