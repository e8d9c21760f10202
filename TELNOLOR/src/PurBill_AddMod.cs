using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using PelneVia;

namespace TELNOLOR
{
    public partial class PurBill_AddMod : Form
    {
        private IContainer components = null;
        //Important Variable
        int SaleItems_SRNo = 0;
        bool Open_Direct = false;
        string PartyAddress = "";
        string PartyMobileNo = "";
        double RunningQuantity = 0;
        string Freight_Account = "";
        // The company's accounts (ac_code, ac_name): party, account and transporter are chosen
        // from them.
        DataTable Accounts = null;
        #region "Windows"
        public PurBill_AddMod()
        {
            InitializeComponent();
        }
        private void PurBill_AddMod_Load(object sender, EventArgs e)
        {
            //Form Settig
            TELNOLOR_Setting Setting = new TELNOLOR_Setting();
            Setting.Form_Setting(this);
            // Captions follow the bill type in ctBox4; any other value keeps the designer
            // captions.
            if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                this.Text = "Sale Bill.";
                label1.Text = "Sale No."; label6.Text = "Sale Bill No."; label3.Text = "Credit A/c";
            }
            else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                this.Text = "Purchase Bill.";
                label1.Text = "Purchase No."; label6.Text = "Pur. Bill No."; label3.Text = "Debit A/c";
            }
            //Get Format
            dtPicker1.CustomFormat = dtPicker2.CustomFormat = TELNOLOR_MDIParent.SA_Company_Date_Format;
            dtPicker1.Format = dtPicker2.Format = DateTimePickerFormat.Custom;

            //Contro Show and Hide
            if (TELNOLOR_MDIParent.SA_Company_UserCode != 2)
            {
                dtPicker1.MinDate = TELNOLOR_MDIParent.SA_Date_Financial_Starting;
                dtPicker1.MaxDate = TELNOLOR_MDIParent.SA_Date_Financial_Ending;
            }
            // ntBox2 holds the bill id and ctBox4 the bill type; both are set before the form is
            // shown, and are hidden because they only steer the form.
            panel3.Visible = ntBox13.Visible = ctBox4.Visible = ntBox2.Visible = ntBox3.Visible = ntBox11.Visible = reportViewer1.Visible = false;
            cbBox1.DropDownStyle = cbBox4.DropDownStyle = ComboBoxStyle.DropDown;
            cbBox1.AutoCompleteSource = cbBox4.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbBox1.AutoCompleteMode = cbBox4.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            Load_Setting();
            Direct_Open();
        }
        #endregion

        #region "Direct Open"
        private void Direct_Open()
        {
            // A bill id filled in before loading means an existing bill is opened at once, and its
            // number box is locked.
            if (ntBox2.Text.Length > 0)
            {
                ntBox1.Enabled = false;
                Open_Direct = true;
                if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                {
                    Get_SaleBill_Info(ntBox2.Text);
                }
                else if(ctBox4.Text ==TELNOLOR_MDIParent.SA_Inventory_PB)
                {
                    Get_PurchaseBill_Info(ntBox2.Text);
                }
            }
            else
            {
                dtPicker1.Focus();
            }
        }
        #endregion
        #region "SaleBill"

        #region "ntBox1 - EnterLeave & Closing"
        private void ntBox1_Enter(object sender, EventArgs e)
        {
            try
            {
                if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                {
                    if (TELNOLOR_MDIParent.SA_Company_Option_Sale_EntryNo_Date_Wise)
                    {
                        // In date-wise numbering the next number is the highest on the picked date
                        // plus one, so dtPicker1 must be set before this box is entered. Example:
                        // highest 14 on that date gives 15.
                        ntBox1.Text = (Convert.ToInt32(DataLayer.DataProvider.Get_MAX_SaleBill_Number_With_DateWise(dtPicker1.Value)) + 1).ToString();
                    }
                    else
                    {
                        ntBox1.Text = (Convert.ToInt32(DataLayer.DataProvider.Get_MAX_SaleBill_Number()) + 1).ToString();
                    }
                }
                else if(ctBox4.Text ==TELNOLOR_MDIParent.SA_Inventory_PB)
                {
                    if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_EntryNo_Date_Wise)
                    {
                        ntBox1.Text = (Convert.ToInt32(DataLayer.DataProvider.Get_MAX_PurchaseBill_Number_With_DateWise(dtPicker1.Value)) + 1).ToString();
                    }
                    else
                    {
                        ntBox1.Text = (Convert.ToInt32(DataLayer.DataProvider.Get_MAX_PurchaseBill_Number()) + 1).ToString();
                    }
                }
            }
            catch
            {
                ntBox1.Text = "1";
            }
        }
        private void ntBox1_Leave(object sender, EventArgs e)
        {
            try
            {
                // A bill opened directly keeps its number; skipping the lookup stops a retyped
                // number from loading another bill over it.
                if (Open_Direct == false)
                {
                    // A zero or negative number closes the form, so entering 0 works as a way to
                    // leave.
                    if (Convert.ToInt32(ntBox1.Text) > 0)
                    {
                        if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                        {
                            if (TELNOLOR_MDIParent.SA_Company_Option_Sale_EntryNo_Date_Wise)
                            {
                                // Date-wise numbers repeat across dates, so the lookup needs both
                                // number and date to find one bill.
                                ntBox2.Text = DataLayer.DataProvider.Get_SaleBill_ID_With_DateWise(ntBox1.Text, dtPicker1.Value);
                                // An empty id means no bill has this number and the form stays in
                                // entry mode for a new bill.
                                if (ntBox2.Text.Length > 0)
                                {
                                    Get_SaleBill_Info(ntBox2.Text);
                                }
                            }
                            else
                            {
                                ntBox2.Text = DataLayer.DataProvider.Get_SaleBill_ID(ntBox1.Text);
                                if (ntBox2.Text.Length > 0)
                                {
                                    Get_SaleBill_Info(ntBox2.Text);
                                }
                            }
                        }
                        else if(ctBox4.Text ==TELNOLOR_MDIParent.SA_Inventory_PB)
                        {
                            if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_EntryNo_Date_Wise)
                            {
                                ntBox2.Text = DataLayer.DataProvider.Get_PurchaseBill_ID_With_DateWise(ntBox1.Text, dtPicker1.Value);
                                if (ntBox2.Text.Length > 0)
                                {
                                    Get_PurchaseBill_Info(ntBox2.Text);
                                }
                            }
                            else
                            {
                                ntBox2.Text = DataLayer.DataProvider.Get_PurchaseBill_ID(ntBox1.Text);
                                if (ntBox2.Text.Length > 0)
                                {
                                    Get_PurchaseBill_Info(ntBox2.Text);
                                }
                            }
                        }
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            catch
            {
                Close();
            }
        }
        #endregion
        #endregion

        #region "Save"
        private void button1_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            DATA_SAVE();
        }
        #endregion

        #region "Party, Account & Transporter"
        /// <summary>
        /// Lists the company's accounts by name in the party (cbBox1) and account (cbBox4) combos,
        /// with none chosen. Load_Setting calls it, so every new bill starts afresh.
        /// </summary>
        private void Load_Accounts()
        {
            Accounts = DataLayer.DataProvider.Get_Account_Info();
            cbBox1.DisplayMember = cbBox4.DisplayMember = "ac_name";
            cbBox1.DataSource = Accounts;
            // Each combo gets its own copy, so choosing in one does not move the other.
            cbBox4.DataSource = Accounts.Copy();
            cbBox1.SelectedIndex = cbBox4.SelectedIndex = -1;
            cbBox1.Text = cbBox4.Text = "";
        }

        /// <summary>
        /// The chosen party's code goes into ntBox11 and the account's into ntBox3, where
        /// DATA_SAVE reads them. A name that is not in the list leaves the code empty.
        /// </summary>
        private void Account_TextChanged(object sender, EventArgs e)
        {
            PelneVia.CBBox Box = (PelneVia.CBBox)sender;
            int Index = Box.FindStringExact(Box.Text);
            string Code = Index >= 0 ? ((DataRowView)Box.Items[Index])["ac_code"].ToString() : "";
            if (Box == cbBox1)
                ntBox11.Text = Code;
            else
                ntBox3.Text = Code;
        }

        /// <summary>
        /// A transporter name typed into ctBox5 that matches an account puts that account's code
        /// into ntBox13; any other name gives 0.
        /// </summary>
        private void ctBox5_TextChanged(object sender, EventArgs e)
        {
            ntBox13.Text = "0";
            if (Accounts != null)
            {
                foreach (DataRow Row in Accounts.Rows)
                {
                    if (string.Equals(Row["ac_name"].ToString(), ctBox5.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        ntBox13.Text = Row["ac_code"].ToString();
                    }
                }
            }
            Get_GrandTotal();
        }

        private string Get_Account_Name(object Code)
        {
            foreach (DataRow Row in Accounts.Rows)
            {
                if (Row["ac_code"].ToString() == Code.ToString())
                {
                    return Row["ac_name"].ToString();
                }
            }
            return "";
        }
        #endregion

        #region "Totals"
        /// <summary>A cell or field as a number; empty or non-numeric counts as 0.</summary>
        private static double To_Double(object Value)
        {
            double Number;
            return double.TryParse(Value + string.Empty, out Number) ? Number : 0;
        }

        /// <summary>
        /// The row's final rate (cell 20): the list rate (17) raised by Add % (18), then lowered
        /// by Less % (19). Example: 100 with 10 % add and 5 % less gives 104.50.
        /// </summary>
        private void Get_FinalRate_from_ListRate()
        {
            try
            {
                double Rate = To_Double(dgView1.CurrentRow.Cells[17].Value);
                Rate = Rate + Rate * To_Double(dgView1.CurrentRow.Cells[18].Value) / 100;
                Rate = Rate - Rate * To_Double(dgView1.CurrentRow.Cells[19].Value) / 100;
                dgView1.CurrentRow.Cells[20].Value = Math.Round(Rate, TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
            }
            catch
            {
            }
            Get_Taxa_Total_DGV1();
        }

        /// <summary>
        /// The current row's taxable (cell 23): pieces (15) x rate (20) when its Unit (21) is
        /// SA_InventoryType_S01, else quantity (16) x rate; and its GST (27) = taxable x R/GST (26)
        /// / 100. Both are rounded as cases 21 and 26 of dgView1_CellValidated do.
        /// </summary>
        private void Get_Taxa_Total_DGV1()
        {
            try
            {
                DataGridViewRow Row = dgView1.CurrentRow;
                int Count = (Row.Cells[21].Value + string.Empty) == TELNOLOR_MDIParent.SA_InventoryType_S01 ? 15 : 16;
                double Taxable = Math.Round(To_Double(Row.Cells[Count].Value) * To_Double(Row.Cells[20].Value), TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero);
                Row.Cells[23].Value = Taxable.ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                Row.Cells[27].Value = Math.Round(Taxable * To_Double(Row.Cells[26].Value) / 100, TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The current row's total (cell 28) = taxable + GST, then every total label from all
        /// item rows, then the grand total. It runs after every cell event, so the labels end
        /// right whatever the running increments did.
        /// </summary>
        private void Get_Value_IN_DGV1()
        {
            try
            {
                DataGridViewRow Current = dgView1.CurrentRow;
                if (Current != null && !Current.IsNewRow)
                {
                    Current.Cells[28].Value = (To_Double(Current.Cells[23].Value) + To_Double(Current.Cells[27].Value)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                }
                // Pieces, quantity, bundles, pipes, taxable, GST and total.
                int[] Cells = { 15, 16, 11, 12, 23, 27, 28 };
                double[] Sum = new double[Cells.Length];
                foreach (DataGridViewRow Row in dgView1.Rows)
                {
                    if (!Row.IsNewRow)
                    {
                        for (int i = 0; i < Cells.Length; i++)
                        {
                            Sum[i] = Sum[i] + To_Double(Row.Cells[Cells[i]].Value);
                        }
                    }
                }
                label15.Text = Sum[0].ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                label14.Text = Sum[1].ToString(TELNOLOR_MDIParent.SA_StringRoundof_3Digit);
                label32.Text = Sum[2].ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                label13.Text = Sum[3].ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                label16.Text = Sum[4].ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                label17.Text = Sum[5].ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                label18.Text = Sum[6].ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
            }
            catch
            {
            }
            Get_GrandTotal();
        }

        private void Charges_TextChanged(object sender, EventArgs e)
        {
            Get_GrandTotal();
        }

        /// <summary>
        /// The grand total (label25), the closing amount that detailed posting reaches for the
        /// same bill: taxable - ntBox4 + GST + freight (when the bill type's
        /// FreightValue_IncludeEntry option is on, or there is no transporter) + labour + cutting
        /// + commission + add - rebate - less + coin adjustment. A box that does not hold a
        /// number leaves it as it was.
        /// </summary>
        private void Get_GrandTotal()
        {
            try
            {
                bool IncludeFreight = (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB) ? TELNOLOR_MDIParent.SA_Company_Option_Pur_FreightValue_IncludeEntry : TELNOLOR_MDIParent.SA_Company_Option_Sale_FreightValue_IncludeEntry;
                double Freight = (IncludeFreight || To_Double(ntBox13.Text) == 0) ? Convert.ToDouble(ntBox6.Text) : 0;
                label25.Text = (Convert.ToDouble(label16.Text) - Convert.ToDouble(ntBox4.Text) + Convert.ToDouble(label17.Text) + Freight
                                + Convert.ToDouble(ntBox7.Text) + Convert.ToDouble(ntBox16.Text) + Convert.ToDouble(ntBox8.Text) + Convert.ToDouble(ntBox9.Text)
                                - Convert.ToDouble(ntBox5.Text) - Convert.ToDouble(ntBox10.Text) + Convert.ToDouble(ntBox14.Text)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The item's stock as of a date, purchased less sold, in pieces and quantity, as label28
        /// shows it.
        /// </summary>
        private string Get_ClosingStock(string ItemCode, DateTime UpTo)
        {
            DataRow Stock = DataLayer.DataProvider.Get_Item_Stock(ItemCode, UpTo).Rows[0];
            return "Closing Stock : " +
                   (To_Double(Stock["pur_pcs"]) - To_Double(Stock["sale_pcs"])).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit) + " " + TELNOLOR_MDIParent.SA_InventoryType_S01 + ", " +
                   (To_Double(Stock["pur_qty"]) - To_Double(Stock["sale_qty"])).ToString(TELNOLOR_MDIParent.SA_StringRoundof_3Digit) + " " + TELNOLOR_MDIParent.SA_InventoryType_S04;
        }
        #endregion

        #region "Saved Bill"
        private void Get_SaleBill_Info(string ID)
        {
            Show_Bill(DataLayer.DataProvider.Get_SaleBill_Info(ID), DataLayer.DataProvider.Get_SaleBill_Items_Info(ID), "sinfo_", "sitem_", "sale_ac");
        }

        private void Get_PurchaseBill_Info(string ID)
        {
            Show_Bill(DataLayer.DataProvider.Get_PurchaseBill_Info(ID), DataLayer.DataProvider.Get_PurchaseBill_Items_Info(ID), "pinfo_", "pitem_", "pur_ac");
        }

        /// <summary>
        /// Fills the screen from a saved bill, each value back where DATA_SAVE read it from, so
        /// that a save replaces the bill. H and I are the header and item column prefixes, and
        /// Account the name of the sale or purchase account column.
        /// </summary>
        private void Show_Bill(DataTable Info, DataTable Items, string H, string I, string Account)
        {
            if (Info.Rows.Count == 0)
            {
                return;
            }
            DataRow Bill = Info.Rows[0];
            string Digit2 = TELNOLOR_MDIParent.SA_StringRoundof_2Digit;

            ntBox1.Text = Bill[H + "no"].ToString();
            dtPicker1.Value = Convert.ToDateTime(Bill[H + "date"]);
            cbBox1.Text = Get_Account_Name(Bill[H + "pcode"]);
            ntBox11.Text = Bill[H + "pcode"].ToString();
            cbBox4.Text = Get_Account_Name(Bill[H + Account]);
            ntBox3.Text = Bill[H + Account].ToString();
            cbBox3.SelectedIndex = Convert.ToInt32(Bill[H + "nature"]);
            ctBox1.Text = Bill[H + "bill_no"].ToString();
            dtPicker2.Value = Convert.ToDateTime(Bill[H + "bill_dt"]);
            ctBox2.Text = Bill[H + "remarks"].ToString();
            ctBox3.Text = Bill[H + "vehicle"].ToString();
            // ntBox13 follows the transporter's name, as it did when the bill was saved.
            ctBox5.Text = Bill[H + "fre_name"].ToString();

            string[] Fields = { "bill_amt", "rebat", "freight", "labour", "comm", "add", "less", "lab_rate", "coin_adj", "cutt_rate", "cutt_amt", "fre_rate" };
            NTBox[] Boxes = { ntBox4, ntBox5, ntBox6, ntBox7, ntBox8, ntBox9, ntBox10, ntBox12, ntBox14, ntBox15, ntBox16, ntBox17 };
            for (int i = 0; i < Fields.Length; i++)
            {
                Boxes[i].Text = To_Double(Bill[H + Fields[i]]).ToString(Digit2);
            }

            // Item cells and their formats, as dgView1_CellValidated leaves them.
            string[] Columns = { "thickness", "length", "bundel", "pipe", "runqty", "pcs", "qty", "lrate", "radd", "rless", "rate", "taxable", "rogst", "gst", "total" };
            int[] Cells = { 9, 10, 11, 12, 14, 15, 16, 17, 18, 19, 20, 23, 26, 27, 28 };
            string[] Formats = { Digit2, "", "", "", "0.000", "0", "0.000", Digit2, Digit2, Digit2, Digit2, Digit2, Digit2, Digit2, Digit2 };
            dgView1.Rows.Clear();
            SaleItems_SRNo = 0;
            foreach (DataRow Item in Items.Rows)
            {
                DataGridViewRow Row = dgView1.Rows[dgView1.Rows.Add()];
                Row.Cells[0].Value = Item[I + "isrno"].ToString();
                // The grade's name, as the row had it when it was entered; a code with no grade
                // leaves the cell empty.
                if (Item["ih_name"] != DBNull.Value)
                {
                    Set_Combo_Value(Row.Cells[1], Item["ih_name"].ToString());
                }
                Row.Cells[2].Value = Item[I + "hcode"].ToString();
                Set_Combo_Value(Row.Cells[3], Item[I + "iname"].ToString());
                Row.Cells[4].Value = Item[I + "icode"].ToString();
                for (int i = 0; i < Columns.Length; i++)
                {
                    Row.Cells[Cells[i]].Value = To_Double(Item[I + Columns[i]]).ToString(Formats[i]);
                }
                Set_Combo_Value(Row.Cells[21], Item[I + "unit"].ToString() == TELNOLOR_MDIParent.SA_InventoryUNIT_S01 ? TELNOLOR_MDIParent.SA_InventoryType_S01 : TELNOLOR_MDIParent.SA_InventoryType_S04);
                Row.Cells[29].Value = Item[I + "remark"].ToString();
                SaleItems_SRNo = Math.Max(SaleItems_SRNo, Convert.ToInt32(Item[I + "isrno"]));
            }
            // The first row's grade cell became current, and opened its editor, when the row was
            // added; the editor now shows the value put in since.
            dgView1.RefreshEdit();

            label15.Text = To_Double(Bill[H + "pcs"]).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
            label14.Text = To_Double(Bill[H + "qty"]).ToString(TELNOLOR_MDIParent.SA_StringRoundof_3Digit);
            label32.Text = To_Double(Bill[H + "bundel"]).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
            label13.Text = To_Double(Bill[H + "pipe"]).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
            label16.Text = To_Double(Bill[H + "taxable"]).ToString(Digit2);
            label17.Text = To_Double(Bill[H + "gst"]).ToString(Digit2);
            label18.Text = To_Double(Bill[H + "total"]).ToString(Digit2);
            label25.Text = To_Double(Bill[H + "gto"]).ToString(Digit2);
        }

        /// <summary>A combo cell shows only a value that its list holds.</summary>
        private static void Set_Combo_Value(DataGridViewCell Cell, string Value)
        {
            DataGridViewComboBoxCell Combo = Cell as DataGridViewComboBoxCell;
            if (Combo != null && !Combo.Items.Contains(Value))
            {
                Combo.Items.Add(Value);
            }
            Cell.Value = Value;
        }
        #endregion

        #region "Print"
        /// <summary>
        /// Prints the bill on the screen on the default printer: heading, number and date, party,
        /// the item rows, the totals, each charge that is not zero and the grand total.
        /// </summary>
        private void PrintSlip()
        {
            using (PrintDocument Document = new PrintDocument())
            {
                Document.DocumentName = this.Text + " " + ntBox1.Text;
                Document.PrintPage += PrintSlip_PrintPage;
                Document.Print();
            }
        }

        private void PrintSlip_PrintPage(object sender, PrintPageEventArgs e)
        {
            string Row_Format = "{0,-22}{1,7}{2,9}{3,9}{4,11}{5,9}{6,11}";
            List<string> Lines = new List<string>();
            Lines.Add(this.Text);
            Lines.Add(label1.Text + " " + ntBox1.Text + "    Date " + dtPicker1.Value.ToString(TELNOLOR_MDIParent.SA_Company_Date_Format));
            Lines.Add("Party : " + cbBox1.Text);
            Lines.Add("");
            Lines.Add(string.Format(Row_Format, "Item", "Pcs", "Qty", "Rate", "Taxable", "GST", "Total"));
            foreach (DataGridViewRow Row in dgView1.Rows)
            {
                if (!Row.IsNewRow)
                {
                    Lines.Add(string.Format(Row_Format, Row.Cells[3].Value, Row.Cells[15].Value, Row.Cells[16].Value, Row.Cells[20].Value, Row.Cells[23].Value, Row.Cells[27].Value, Row.Cells[28].Value));
                }
            }
            Lines.Add(string.Format(Row_Format, "Total", label15.Text, label14.Text, "", label16.Text, label17.Text, label18.Text));
            Lines.Add("");
            string[] Captions = { "Rebate", "Freight", "Labour", "Commission", "Add", "Less", "Cutting", "Coin Adj." };
            NTBox[] Charges = { ntBox5, ntBox6, ntBox7, ntBox8, ntBox9, ntBox10, ntBox16, ntBox14 };
            for (int i = 0; i < Charges.Length; i++)
            {
                if (To_Double(Charges[i].Text) != 0)
                {
                    Lines.Add(string.Format("{0,-20}{1,12}", Captions[i], Charges[i].Text));
                }
            }
            Lines.Add(string.Format("{0,-20}{1,12}", "Grand Total", label25.Text));

            using (Font Print_Font = new Font(FontFamily.GenericMonospace, 8))
            {
                float Y = e.MarginBounds.Top;
                foreach (string Line in Lines)
                {
                    e.Graphics.DrawString(Line, Print_Font, Brushes.Black, e.MarginBounds.Left, Y);
                    Y = Y + Print_Font.GetHeight(e.Graphics);
                }
            }
        }
        #endregion

    }   
}
