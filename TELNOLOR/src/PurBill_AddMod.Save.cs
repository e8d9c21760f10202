/*
 * Saves a sale or purchase bill from the form by building a batch of SQL text statements and
 * passing it to DataProvider.Complete_Entry_Execute in a single call. DATA_SAVE first checks the
 * numeric boxes with IsWholeNumberText and IsNumberText. It then adds statements to
 * DO.StringQueries1 in a fixed order: deletes of the old bill when ntBox2 holds an id, the header
 * insert, one insert per qualifying grid row, and a set of voucher_info rows. The voucher rows
 * depend on ctBox4, the company option flags and the cbBox3 selection. The DO fields serve as
 * shared scratch, so each insert must set its fields just before its string is built.
 * EscapeSqlText doubles single quotes in the free-text values placed inside quoted literals, and
 * after a successful save the form either closes or gets ready for the next bill.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TELNOLOR.DataLayer;
using TELNOLOR.BusinessLayer;

namespace TELNOLOR
{
    public partial class PurBill_AddMod : Form
    {      
        #region

        /// <summary>
        /// Builds the whole save as SQL text in DO.StringQueries1 and hands it over in one
        /// DataProvider.Complete_Entry_Execute call; nothing is passed on before that call. The
        /// stages run in a fixed order: input checks, deletes of the old bill on an edit, the
        /// header insert, one insert per qualifying grid row, then voucher_info rows. It leaves
        /// early when a check fails or when no grid row qualifies. In both cases the queued deletes
        /// never reach DataProvider, so an edited bill stays as it was.
        /// </summary>
        private void DATA_SAVE()
        {
            // Counts only the item inserts actually queued. It is the sole gate for posting and
            // saving. A grid whose rows are all filtered out or throw leaves it at 0, and the
            // method then ends with the items-not-found message.
            int Items_Count = 0;            
            // Holds the INSERT prefix up to the opening quote of the first value, first for the
            // header and then again for each item row. It is assigned only where ctBox4 matches
            // SA_Inventory_SB or SA_Inventory_PB.
            string Query = "";

            // One DataObject carries every queued statement plus the fields used to build them.
            // The voucher fields PCode, Amount, DrCr, VType and Narration are shared scratch: each
            // posting block overwrites them and then reads them back into its insert. A new block
            // must therefore set all five itself, or it silently inherits the values of the block
            // before it.
            TELNOLOR.BusinessLayer.DataObject DO = new TELNOLOR.BusinessLayer.DataObject();

            //numeric boxes are written into the queries as they stand
            if (!IsWholeNumberText(ntBox2.Text) || !IsWholeNumberText(ntBox1.Text) ||
                !IsWholeNumberText(ntBox3.Text) || !IsWholeNumberText(ntBox11.Text) ||
                !IsNumberText(ntBox4.Text) || !IsNumberText(ntBox5.Text) || !IsNumberText(ntBox6.Text) ||
                !IsNumberText(ntBox7.Text) || !IsNumberText(ntBox8.Text) || !IsNumberText(ntBox9.Text) ||
                !IsNumberText(ntBox10.Text) || !IsNumberText(ntBox12.Text) || !IsNumberText(ntBox14.Text) ||
                !IsNumberText(ntBox15.Text) || !IsNumberText(ntBox16.Text) || !IsNumberText(ntBox17.Text))
            {
                // The cursor is reset before the modal box, and the method returns before anything
                // is queued. The whole-number checks accept empty text, which is how a new bill
                // passes with ntBox2 blank. The decimal checks reject empty text, so every amount
                // box must hold a number, even 0.
                this.Cursor = Cursors.Default;
                // Uses the same message and heading as a failed Complete_Entry_Execute at the end,
                // so a rejected input and a failed save look alike to the user.
                MessageBox.Show(TELNOLOR_MDIParent.SA_StringQueries_ErrorMessage, TELNOLOR_MDIParent.SA_StringQueries_ErrorHeading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A non-empty ntBox2 means an existing bill is being replaced. Because it passed the
            // whole-number check, its text goes straight into the WHERE clauses: ntBox2 = "57" on
            // a purchase gives DELETE from pur_info WHERE pinfo_id = 57. These deletes are queued
            // ahead of every insert that follows.
            if (!string.IsNullOrEmpty(ntBox2.Text))
            {
                // The ctBox4 text, compared with SA_Inventory_SB and SA_Inventory_PB, picks the
                // sale or purchase tables here. The same comparison is repeated at every later
                // step that differs by bill type; text matching neither value skips all of these
                // type-specific steps.
                if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                {
                    // Removes the sale header, its item rows and the voucher rows of type 'SV'
                    // that carry the same number, so the inserts below can write the bill afresh.
                    DO.StringQueries1.Add("DELETE from sale_info    WHERE sinfo_id = " + ntBox2.Text);
                    DO.StringQueries1.Add("DELETE from sale_items   WHERE sitem_sinfo_id = " + ntBox2.Text);
                    DO.StringQueries1.Add("DELETE from voucher_info WHERE VouInfo_VType = 'SV' and VouInfo_VouNo = " + ntBox2.Text);
                }
                else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                {
                    // Purchase counterpart: removes the header, the item rows and the voucher rows
                    // of type 'PV' with this number.
                    DO.StringQueries1.Add("DELETE from pur_info    WHERE pinfo_id = " + ntBox2.Text);
                    DO.StringQueries1.Add("DELETE from pur_items   WHERE pitem_pinfo_id = " + ntBox2.Text);
                    DO.StringQueries1.Add("DELETE from voucher_info WHERE VouInfo_VType = 'PV' and VouInfo_VouNo = " + ntBox2.Text);
                }

                // Voucher rows of type 'CV' are removed for either bill type, because both the
                // sale and the purchase cash postings below add rows of voucher type SA_VT_CV next
                // to the bill's own rows.
                DO.StringQueries1.Add("DELETE from voucher_info WHERE VouInfo_VType = 'CV' and VouInfo_VouNo = " + ntBox2.Text);
            }

            //Voucher No. ==========
            string VNumber = DataProvider.Get_CJBP_Number(TELNOLOR_MDIParent.SA_VT_SV);

            // VNumber is fetched once, with SA_VT_SV whatever the bill type. It becomes the header
            // id, each item's parent id and every voucher row's VouInfo_VouNo, which ties all rows
            // of this save together. On an edit, the new rows take this number, while the deletes
            // above matched the ntBox2 value.
            DO.DO_sInfo_ID = VNumber;
            // ntBox1 passed the whole-number check. Besides the header, it fills VouInfo_SP_No and
            // VouInfo_Bill_No in every voucher row and appears, trimmed, in each narration.
            DO.DO_sInfo_SaleNo = ntBox1.Text;
            // TELNOLOR_Setting.YMD turns the picker value into the date text that goes between #
            // signs in the header insert. The same call formats every item and voucher date below,
            // always from dtPicker1.
            DO.DO_sInfo_SaleDt = TELNOLOR_Setting.YMD(dtPicker1.Value);

            // ntBox11 passed the whole-number check. Besides the header, it is the account code of
            // the party rows in the cash and default branches and of the extra rows in the ledger
            // branches' cash blocks.
            DO.DO_sInfo_PCode = ntBox11.Text;
            DO.DO_sInfo_BillNo = ctBox1.Text;
            // Kept as a DateTime and formatted only when the header string is assembled, unlike
            // the sale date, which is formatted at once.
            DO.DO_sInfo_BillDt = dtPicker2.Value;

            // ntBox4 also seeds both ledger branches: their TotAmount starts at label16 minus this
            // amount.
            DO.DO_sInfo_BillAmt = ntBox4.Text;

            // ntBox3 passed the whole-number check. It is copied into every item row. It is also
            // the account of the opening row in the ledger branches and of the LastAmt row in the
            // cash and default branches.
            DO.DO_sInfo_SaleAc = ntBox3.Text;
            // Stores the selected index as text, for example "1". With the cash option of the bill
            // type on, index 1 takes the cash-posting paths. Otherwise index 0 closes the voucher
            // to the party code in ntBox11, and any other index closes it to code "1".
            DO.DO_sInfo_Nature = cbBox3.SelectedIndex.ToString();
            // Remarks and vehicle are free text and go through EscapeSqlText when the header is
            // built. Both are also folded into the narration remark built once items are found.
            DO.DO_sInfo_Remarks = ctBox2.Text;
            DO.DO_sInfo_Vehicle = ctBox3.Text;

            // These labels are stored as they stand, without the checks applied to the text boxes.
            // label15 and label14 are parsed again when the narration remark is built, outside any
            // try.
            DO.DO_sInfo_PCS = label15.Text;
            DO.DO_sInfo_Qty = label14.Text;

            // label16 seeds TotAmount in the ledger branches, and label17 becomes the separate GST
            // row there. label18 is only stored in the header.
            DO.DO_sInfo_Taxable = label16.Text;
            DO.DO_sInfo_GST = label17.Text;
            DO.DO_sInfo_Total = label18.Text;

            // The bundle figure from label32 is kept only when the company option for this bill
            // type allows it; otherwise the header gets "0".
            if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Bundel == true)
                {
                    DO.DO_sInfo_Bundel = label32.Text;
                }
                else
                {
                    DO.DO_sInfo_Bundel = "0";
                }
            }
            else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Bundel == true)
                {
                    DO.DO_sInfo_Bundel = label32.Text;
                }
                else
                {
                    DO.DO_sInfo_Bundel = "0";
                }
            }

            // Same rule for the pipe figure from label13, using the sale or purchase pipe option.
            if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Pipe == true)
                {
                    DO.DO_sInfo_Pipe = label13.Text;
                }
                else
                {
                    DO.DO_sInfo_Pipe = "0";
                }
            }
            else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Pipe == true)
                {
                    DO.DO_sInfo_Pipe = label13.Text;
                }
                else
                {
                    DO.DO_sInfo_Pipe = "0";
                }
            }

            // ntBox5 is later posted under the flag opposite to most charges and is subtracted
            // from TotAmount in both ledger branches.
            DO.DO_sInfo_Rebat = ntBox5.Text;

            //Cutting & Freight ------
            DO.DO_sInfo_Cutting_Rate = ntBox15.Text;
            // Only the value boxes become voucher amounts: ntBox16 for cutting and ntBox6 for
            // freight. The rate boxes ntBox15 and ntBox12 appear in the header and after " @" in
            // the cutting and labour narrations, and ntBox17 appears only in the header.
            DO.DO_sInfo_Cutting_Value = ntBox16.Text;
            DO.DO_sInfo_Labour_Rate = ntBox12.Text;
            DO.DO_sInfo_Freight_Rate = ntBox17.Text;
            DO.DO_sInfo_Freight_Value = ntBox6.Text;

            try
            {
                // ntBox13 is not among the checked boxes, so it is normalised here: "0012" becomes
                // "12". Empty text, letters or a value outside the Int32 range fall to the catch.
                // After this, every Convert.ToInt32 of ntBox13 below parses, including the ones
                // wrapped in a try.
                ntBox13.Text = (Convert.ToInt32(ntBox13.Text)).ToString();
            }
            catch 
            {
                // Zero is the value every later test reads as "no transporter code".
                ntBox13.Text = "0";
            }

            // The freight code is kept only when it is positive and the transporter option of this
            // bill type is on. ntBox13 = "7" on a sale with the sale option on stores "7". The
            // same value with the option off, or ntBox13 = "0", stores "0".
            if (Convert.ToInt32(ntBox13.Text) > 0)
            {
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Freight_With_Transporter == true && ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                {
                    DO.DO_sInfo_Freight_Code = ntBox13.Text;
                }
                else if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Freight_With_Transporter == true && ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                {
                    DO.DO_sInfo_Freight_Code = ntBox13.Text;
                }
                else
                {
                    DO.DO_sInfo_Freight_Code = "0";
                }
            }
            else
            {
                DO.DO_sInfo_Freight_Code = "0";
            }

            // Free text, escaped when the header is built.
            DO.DO_sInfo_Freight_Name = ctBox5.Text;
            // ntBox7, ntBox8 and ntBox9 are amounts posted as separate rows in the ledger
            // branches. Each is added to TotAmount there when nonzero.
            DO.DO_sInfo_Labour = ntBox7.Text;
            DO.DO_sInfo_Commission = ntBox8.Text;
            DO.DO_sInfo_Add = ntBox9.Text;
            // ntBox10 is posted to the same write-off code as ntBox9, but under the opposite flag,
            // and is subtracted from TotAmount.
            DO.DO_sInfo_Less = ntBox10.Text;    
            
            // ntBox14 may be negative; its sign chooses the flag of the adjustment row in the
            // ledger branches.
            DO.DO_sInfo_ConAdj = ntBox14.Text;
            // label25 is the grand total. The cash and default branches post it to the party and
            // to code "1" in place of the TotAmount built by the ledger branches.
            DO.DO_sInfo_GTO = label25.Text;


            // Both header tables take the same 33 columns in the same order; only the s/p prefix
            // and the account column name differ, so the values string below serves either table.
            // The group counts in the trailing comments add up to 33.
            if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
            {
                Query = "insert into sale_info ( " +
                                                "sinfo_id, sinfo_no, sinfo_date, sinfo_pcode, sinfo_sale_ac, " + //5 
                
                                                "sinfo_nature, sinfo_bill_no, sinfo_bill_dt, sinfo_bill_amt, sinfo_remarks, sinfo_vehicle, " +//6

                                                "sinfo_pcs, sinfo_qty, " +//2

                                                "sinfo_taxable, sinfo_gst, sinfo_total, sinfo_bundel, sinfo_pipe, sinfo_rebat, " +//6

                                                "sinfo_lab_rate, sinfo_labour, sinfo_comm, " +//3

                                                "sinfo_add, sinfo_less, sinfo_gto, " +//3
                    
                                                "sinfo_cutt_rate, sinfo_cutt_amt, sinfo_fre_rate, sinfo_freight, sinfo_freight_code, " + //5

                                                "sinfo_fre_name, sinfo_coin_adj, sinfo_uid " +//3
                                            ") values ('";
            }
            else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
            {
                // Purchase header prefix. Its column order mirrors sale_info one to one.
                Query = "insert into pur_info ( " +
                                                "pinfo_id, pinfo_no, pinfo_date, pinfo_pcode, pinfo_pur_ac, " + //5 
                
                                                "pinfo_nature, pinfo_bill_no, pinfo_bill_dt, pinfo_bill_amt, pinfo_remarks, pinfo_vehicle, " +//6

                                                "pinfo_pcs, pinfo_qty, " +//2

                                                "pinfo_taxable, pinfo_gst, pinfo_total, pinfo_bundel, pinfo_pipe, pinfo_rebat, " +//6

                                                "pinfo_lab_rate, pinfo_labour, pinfo_comm, " +//3

                                                "pinfo_add, pinfo_less, pinfo_gto, " +//3
                    
                                                "pinfo_cutt_rate, pinfo_cutt_amt, pinfo_fre_rate, pinfo_freight, pinfo_freight_code, " + //5

                                                "pinfo_fre_name, pinfo_coin_adj, pinfo_uid " +//3
                                            ") values ('";            
            }

            // Each value sits inside single quotes except the two dates, which sit between #
            // signs. Only BillNo, Remarks, Vehicle and Freight_Name pass through EscapeSqlText;
            // the rest come from checked boxes, the normalised ntBox13, labels or the selected
            // index. The 33 values follow the column order exactly and end with
            // SA_Company_UserCode, so a new column needs its value at the same position.
            DO.StringQueries1.Add(
                                    Query +                 
                                    
                                    DO.DO_sInfo_ID + "', '" + 
                                    DO.DO_sInfo_SaleNo + "', #" + 
                                    DO.DO_sInfo_SaleDt + "#, '" + 
                                    DO.DO_sInfo_PCode + "', '" +
                                    DO.DO_sInfo_SaleAc + "', '" +

                                    DO.DO_sInfo_Nature + "', '" + 
                                    EscapeSqlText(DO.DO_sInfo_BillNo) + "', #" + 
                                    TELNOLOR_Setting.YMD(DO.DO_sInfo_BillDt)  + "#, '" + 
                                    DO.DO_sInfo_BillAmt + "', '" +
                                    EscapeSqlText(DO.DO_sInfo_Remarks) + "', '" + 
                                    EscapeSqlText(DO.DO_sInfo_Vehicle) + "', '" + 

                                    DO.DO_sInfo_PCS + "', '" + 
                                    DO.DO_sInfo_Qty + "', '" + 

                                    DO.DO_sInfo_Taxable + "', '" + 
                                    DO.DO_sInfo_GST + "', '" + 
                                    DO.DO_sInfo_Total + "', '" + 
                                    DO.DO_sInfo_Bundel + "', '" + 
                                    DO.DO_sInfo_Pipe + "', '" +
                                    DO.DO_sInfo_Rebat + "', '" + 

                                    DO.DO_sInfo_Labour_Rate + "', '" + 
                                    DO.DO_sInfo_Labour + "', '" + DO.DO_sInfo_Commission + "', '" +

                                    DO.DO_sInfo_Add + "', '" + 
                                    DO.DO_sInfo_Less + "', '" + 
                                    DO.DO_sInfo_GTO + "', '" + 
                        
                                    DO.DO_sInfo_Cutting_Rate + "', '" + 
                                    DO.DO_sInfo_Cutting_Value + "', '" + 
                                    DO.DO_sInfo_Freight_Rate + "', '" + 
                                    DO.DO_sInfo_Freight_Value + "', '" + 
                                    DO.DO_sInfo_Freight_Code + "', '" + 
                     
                                    EscapeSqlText(DO.DO_sInfo_Freight_Name) + "', '" + 
                                    DO.DO_sInfo_ConAdj + "', '" + 
                                    TELNOLOR_MDIParent.SA_Company_UserCode
                                + "') "
                                );
            
            //check blank items data
            foreach (DataGridViewRow Row in dgView1.Rows)
            {
                // Any exception inside a row ends that row through the empty catch below. Examples
                // are a null cell met by ToString, or a code or total that does not parse. The row
                // is then not counted, and the inserts already queued for earlier rows stay.
                try
                {
                    // Skips the grid's placeholder row for new entries.
                    if (!Row.IsNewRow)
                    {
                        // A row qualifies only with a positive whole item code in cell 4 and a
                        // positive total in cell 28. Code "15" with total "0" is skipped; code
                        // "15" with total "250.5" is kept. A decimal code such as "1.5" fails
                        // Convert.ToInt32 and drops the row through the outer catch.
                        if (Convert.ToInt32(Row.Cells[4].Value.ToString()) > 0 && Convert.ToDouble(Row.Cells[28].Value.ToString()) > 0)
                        {
                            //Items Details Save ------------                            
                            //Items Details Save ------------
                            DO.DO_sItem_saleID = VNumber;
                            // Header-level values are repeated on each row. DO_sItem_saleID, set
                            // from VNumber just before, links the row to the header queued
                            // earlier.
                            DO.DO_sItem_Number = ntBox1.Text;
                            DO.DO_sItem_Date = dtPicker1.Value;
                            // The serial number is copied as cell text without parsing; a null
                            // cell 0 drops the row through the outer catch.
                            DO.DO_sItem_iSrNo = Row.Cells[0].Value.ToString();

                            try
                            {
                                // HCode is "1" when the grade option of this bill type is off, and
                                // the text of cell 2 otherwise. A null cell 2 throws into the
                                // catch below, which also gives "1".
                                if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                                {
                                    if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Grade == false)
                                    {
                                        DO.DO_sItem_HCode = "1";
                                    }
                                    else
                                    {
                                        DO.DO_sItem_HCode = Row.Cells[2].Value.ToString();
                                    }
                                }
                                else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                                {
                                    if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Grade == false)
                                    {
                                        DO.DO_sItem_HCode = "1";
                                    }
                                    else
                                    {
                                        DO.DO_sItem_HCode = Row.Cells[2].Value.ToString();
                                    }
                                }
                                
                                
                            }
                            catch
                            {
                                DO.DO_sItem_HCode = "1";
                            }

                            // The item name is free text and is escaped when the item insert is
                            // built. A null cell 3 drops the row.
                            DO.DO_sItem_IName = Row.Cells[3].Value.ToString();
                            // Cell 4 already passed the positive Int32 test in the row filter, so
                            // its text is a whole number.
                            DO.DO_sItem_ICode = Row.Cells[4].Value.ToString();                        

                            try
                            {
                                // Each numeric cell is parsed and written back with ToString, so
                                // "2.50" is stored as "2.5". An empty, null or non-numeric cell
                                // stores "0" and the row is still saved. Parsing and ToString both
                                // follow the current culture.
                                DO.DO_sItem_Thickness = Convert.ToDouble(Row.Cells[9].Value.ToString()).ToString();
                            }
                            catch
                            {
                                DO.DO_sItem_Thickness = "0";
                            }

                            try
                            {
                                // Same parse-or-zero rule for the length in cell 10; a blank
                                // length saves as "0" rather than dropping the row.
                                DO.DO_sItem_Length = Convert.ToDouble(Row.Cells[10].Value.ToString()).ToString();
                            }
                            catch 
                            {
                                DO.DO_sItem_Length = "0";
                            }

                            try
                            {
                                // Cell 11 gives the row's bundle figure. It is stored whatever the
                                // company bundle option, which affects only the header value.
                                DO.DO_sItem_Bundel = Convert.ToDouble(Row.Cells[11].Value.ToString()).ToString();
                            }
                            catch 
                            { 
                                DO.DO_sItem_Bundel = "0";
                            }

                            try
                            {
                                // Cell 12 gives the row's pipe figure, stored regardless of the
                                // pipe option, as with bundles.
                                DO.DO_sItem_Pipe = Convert.ToDouble(Row.Cells[12].Value.ToString()).ToString();
                            }
                            catch
                            { 
                                DO.DO_sItem_Pipe = "0";
                            }
                            
                            try
                            {
                                // The running quantity comes from cell 14, with the same
                                // parse-or-zero rule.
                                DO.DO_sItem_RunQTY = Convert.ToDouble(Row.Cells[14].Value.ToString()).ToString();
                            }
                            catch 
                            {
                                DO.DO_sItem_RunQTY = "0";
                            }

                            try
                            {
                                // Pieces are parsed as Int32, so "3.5" fails and stores "0"
                                // instead of being rounded. The other quantity cells are parsed as
                                // double.
                                DO.DO_sItem_PCS = Convert.ToInt32(Row.Cells[15].Value.ToString()).ToString();
                            }
                            catch 
                            {
                                DO.DO_sItem_PCS = "0";
                            }

                            try
                            {
                                // Quantity from cell 16 is parsed as double, so fractional
                                // quantities survive.
                                DO.DO_sItem_QTY = Convert.ToDouble(Row.Cells[16].Value.ToString()).ToString();
                            }
                            catch 
                            {
                                DO.DO_sItem_QTY = "0";
                            }

                            try
                            {
                                // Cells 17 to 20 give the four rate fields in order: LRate,
                                // AddRate, LessRate and Rate. Each follows the parse-or-zero rule.
                                DO.DO_sItem_LRate = Convert.ToDouble(Row.Cells[17].Value.ToString()).ToString();
                            }
                            catch 
                            {
                                DO.DO_sItem_LRate = "0";
                            }

                            try
                            {
                                DO.DO_sItem_AddRate = Convert.ToDouble(Row.Cells[18].Value.ToString()).ToString();
                            }
                            catch 
                            {
                                DO.DO_sItem_AddRate = "0";
                            }

                            try
                            {
                                DO.DO_sItem_LessRate = Convert.ToDouble(Row.Cells[19].Value.ToString()).ToString();
                            }
                            catch 
                            {
                                DO.DO_sItem_LessRate = "0";
                            }

                            try
                            {
                                DO.DO_sItem_Rate = Convert.ToDouble(Row.Cells[20].Value.ToString()).ToString();
                            }
                            catch 
                            { 
                                DO.DO_sItem_Rate = "0";
                            }

                            // Unit choice per bill type. With both the PCS and QTY options on,
                            // cell 21 equal to SA_InventoryType_S01 gives SA_InventoryUNIT_S01,
                            // and anything else gives SA_InventoryUNIT_S04. With PCS alone the
                            // unit is UNIT_S01; otherwise it is UNIT_S04. Cell 21 is read without
                            // an inner try, so a null there drops the row through the outer catch.
                            if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                            {
                                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_PCS == true && TELNOLOR_MDIParent.SA_Company_Option_Sale_QTY == true)
                                {
                                    if (Row.Cells[21].Value.ToString() == TELNOLOR_MDIParent.SA_InventoryType_S01)
                                    {
                                        DO.DO_sItem_Unit = TELNOLOR_MDIParent.SA_InventoryUNIT_S01;
                                    }
                                    else
                                    {
                                        DO.DO_sItem_Unit = TELNOLOR_MDIParent.SA_InventoryUNIT_S04;
                                    }
                                }
                                else if (TELNOLOR_MDIParent.SA_Company_Option_Sale_PCS == true)
                                {
                                    DO.DO_sItem_Unit = TELNOLOR_MDIParent.SA_InventoryUNIT_S01;
                                }
                                else
                                {
                                    DO.DO_sItem_Unit = TELNOLOR_MDIParent.SA_InventoryUNIT_S04;
                                }
                            }
                            else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                            {
                                if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_PCS == true && TELNOLOR_MDIParent.SA_Company_Option_Purchase_QTY == true)
                                {
                                    if (Row.Cells[21].Value.ToString() == TELNOLOR_MDIParent.SA_InventoryType_S01)
                                    {
                                        DO.DO_sItem_Unit = TELNOLOR_MDIParent.SA_InventoryUNIT_S01;
                                    }
                                    else
                                    {
                                        DO.DO_sItem_Unit = TELNOLOR_MDIParent.SA_InventoryUNIT_S04;
                                    }
                                }
                                else if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_PCS == true)
                                {
                                    DO.DO_sItem_Unit = TELNOLOR_MDIParent.SA_InventoryUNIT_S01;
                                }
                                else
                                {
                                    DO.DO_sItem_Unit = TELNOLOR_MDIParent.SA_InventoryUNIT_S04;
                                }
                            }                            

                            try
                            {
                                // Taxable amount from cell 23, parse-or-zero. Cells 24 and 25 are
                                // not read.
                                DO.DO_sItem_Taxable = Convert.ToDouble(Row.Cells[23].Value.ToString()).ToString();
                            }
                            catch 
                            { 
                                DO.DO_sItem_Taxable = "0";
                            }
                            
                            // The account code from ntBox3 is written into every item row as well
                            // as the header.
                            DO.DO_sItem_SaleAc = ntBox3.Text;

                            try
                            {
                                // Cells 26 and 27 follow the parse-or-zero rule into RoGST and
                                // GST; the total in cell 28 does not.
                                DO.DO_sItem_RoGST = (Convert.ToDouble(Row.Cells[26].Value.ToString())).ToString();
                            }
                            catch
                            { 
                                DO.DO_sItem_RoGST = "0";
                            }
                            try
                            {
                                DO.DO_sItem_GST = Convert.ToDouble(Row.Cells[27].Value.ToString()).ToString();
                            }
                            catch 
                            { 
                                DO.DO_sItem_GST = "0";            
                            }

                            // Unlike the other numeric cells, the total is copied as raw cell
                            // text. It has already parsed as a positive double in the row filter,
                            // so "250.50" is stored as typed rather than as "250.5".
                            DO.DO_sItem_Total = Row.Cells[28].Value.ToString();

                            try
                            {
                                // Empty text gives "" and a null cell throws into the catch, which
                                // also gives "", so the remark is never null when it reaches
                                // EscapeSqlText.
                                if (Row.Cells[29].Value.ToString().Length > 0)
                                {
                                    DO.DO_sItem_Remark = Row.Cells[29].Value.ToString();
                                }
                                else
                                {
                                    DO.DO_sItem_Remark = "";
                                }
                            }
                            catch 
                            { 
                                DO.DO_sItem_Remark = "";
                            }

                            //Query -----------
                            if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                            {
                                // Both item tables take 25 columns in the same order, differing
                                // only in prefix and the account column name. The values list
                                // below follows this order.
                                Query = "insert into sale_items ( " +
                                                                    "sitem_sinfo_id, sitem_sinfo_no, sitem_sinfo_date, sitem_isrno, sitem_hcode, sitem_icode, " +//6 
                
                                                                    "sitem_iname, sitem_runqty, sitem_pcs, sitem_qty, sitem_lrate, sitem_radd, " +

                                                                    "sitem_rless, sitem_rate, sitem_unit, sitem_taxable, sitem_sale_ac, sitem_rogst, sitem_gst, " +
                
                                                                    "sitem_total, sitem_thickness, sitem_length, sitem_bundel, sitem_pipe, sitem_remark " +
                                                                ") values ('";
                            }
                            else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                            {
                                Query = "insert into pur_items ( " +
                                                                    "pitem_pinfo_id, pitem_pinfo_no, pitem_pinfo_date, pitem_isrno, pitem_hcode, pitem_icode, " +//6 
                
                                                                    "pitem_iname, pitem_runqty, pitem_pcs, pitem_qty, pitem_lrate, pitem_radd, " +

                                                                    "pitem_rless, pitem_rate, pitem_unit, pitem_taxable, pitem_pur_ac, pitem_rogst, pitem_gst, " +
                
                                                                    "pitem_total, pitem_thickness, pitem_length, pitem_bundel, pitem_pipe, pitem_remark " +
                                                                ") values ('";                                
                            }

                            // Only the item name and the row remark go through EscapeSqlText. The
                            // date is the header's sale date, between # signs. The row is counted
                            // only after this Add, so a row that threw earlier is never counted.
                            DO.StringQueries1.Add(
                                                        Query +                                                 
                                                        DO.DO_sItem_saleID + "', '" + 
                                                        DO.DO_sItem_Number + "', #" + 
                                                        TELNOLOR_Setting.YMD(DO.DO_sItem_Date) + "#, '" + 
                                                        DO.DO_sItem_iSrNo + "', '" +

                                                        DO.DO_sItem_HCode + "', '" + 
                                                        DO.DO_sItem_ICode + "', '" + 
                                                        EscapeSqlText(DO.DO_sItem_IName) + "', '" + 

                                                        DO.DO_sItem_RunQTY + "', '" + 
                                                        DO.DO_sItem_PCS + "', '" + 
                                                        DO.DO_sItem_QTY + "', '" + 
                                                        DO.DO_sItem_LRate + "', '" + 
                                                        DO.DO_sItem_AddRate + "', '" +  	

                                                        DO.DO_sItem_LessRate + "', '" + 
                                                        DO.DO_sItem_Rate + "', '" + 
                                                        DO.DO_sItem_Unit + "', '" + 
                                                        DO.DO_sItem_Taxable + "', '" + 
                                                        DO.DO_sItem_SaleAc + "', '" + 
                                                        DO.DO_sItem_RoGST + "', '" + 
                                                        DO.DO_sItem_GST + "', '" + 

                                                        DO.DO_sItem_Total + "', '" + 
                                                        DO.DO_sItem_Thickness + "', '" + 
                                                        DO.DO_sItem_Length + "', '" + 
                                                        DO.DO_sItem_Bundel + "', '" + 
                                                        DO.DO_sItem_Pipe + "', '" + 
                                                        EscapeSqlText(DO.DO_sItem_Remark) +
                                                "') "
                                                );

                            //Save Count
                            Items_Count = Items_Count + 1;
                        }
                    }
                }
                catch
                {                  
                }
            }

            // Postings and the save happen only when at least one item insert was queued;
            // otherwise the else at the end reports missing items.
            if (Items_Count > 0)
            {
                //===========================
                //Post Accounts in Sub-Ledger
                //===========================

                string remark = "";
                // remark is built once and appended to almost every narration below. label15 is
                // parsed as Int32 and label14 as double outside any try, so label text that does
                // not parse raises out of DATA_SAVE with nothing saved. Example: label15 "12",
                // label14 "0", ctBox3 "AB 1 " and ctBox2 empty give ", 12 " + SA_InventoryType_S01
                // + " Veh.No.AB 1".
                if (Convert.ToInt32(label15.Text) > 0)
                    remark = remark + ", " + label15.Text + " " + TELNOLOR_MDIParent.SA_InventoryType_S01;

                if (Convert.ToDouble(label14.Text) > 0)
                    remark = remark + ", " + label14.Text + " " + TELNOLOR_MDIParent.SA_InventoryType_S04;

                // The vehicle part is added for any non-empty text and is trimmed, so a vehicle of
                // only spaces still adds " Veh.No." with nothing after it.
                if (ctBox3.Text.Length > 0)
                {
                    remark = remark + " Veh.No." + ctBox3.Text.Trim();
                }

                // The remarks box is appended with no separator, directly after the preceding
                // part.
                remark = remark + ctBox2.Text;

                // Exactly one of five branches posts the vouchers: the sale ledger option, the
                // purchase ledger option, the sale cash option with cbBox3 index 1, the purchase
                // cash option with index 1, and a default. The order matters: a sale with both the
                // ledger and the cash option set takes the ledger branch, which carries its own
                // cash block.
                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_EntPostLedger == true && ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                {
                    // TotAmount is the running balance that closes the voucher. Starting from this
                    // opening row, each nonzero row under flag "1" adds its amount and each under
                    // flag "0" subtracts it; the closing row under "0" then carries TotAmount.
                    // Example: taxable 1000, bill amount 0, GST 180, labour 50 and rebate 30 give
                    // 1200. Flag "1" rows then total 1230, and flag "0" rows 30 + 1200 = 1230.
                    double TotAmount = Convert.ToDouble(label16.Text) - Convert.ToDouble(ntBox4.Text);

                    //===========================
                    //Party Accounts Details
                    //===========================

                    DO.DO_VouInfo_PCode = ntBox3.Text;
                    // The opening row goes to the account in ntBox3 under flag "1", with TotAmount
                    // as it stands: taxable minus bill amount.
                    DO.DO_VouInfo_Amount = TotAmount.ToString();

                    // Every row in this branch is of type SA_VT_SV except the two SA_VT_CV rows in
                    // the cash block.
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;                   
                    DO.DO_VouInfo_DrCr = "1";
                    // The opening row, the closing row for code "1" and the cash block's code "1"
                    // row add cbBox1 text to the remark. The charge rows use only the sale number
                    // and the remark.
                    DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;


                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +

                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" + 
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" + 
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );

                    //===========================
                    //GST Accounts Details
                    //===========================

                    if (Convert.ToDouble(label17.Text) != 0)
                    {
                        // GST goes to SA_Company_GST_PCode under flag "1", with the label text as
                        // the amount. It is added to TotAmount afterwards.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_GST_PCode;
                        DO.DO_VouInfo_Amount = label17.Text;

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark;
                       
                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        // Keeps the running balance in step with the flag "1" GST row just queued.
                        TotAmount = TotAmount + Convert.ToDouble(label17.Text);
                    }

                    //===========================
                    //Freight Accounts Details
                    //===========================
                    if (Convert.ToDouble(ntBox6.Text) != 0)
                    {
                        // ntBox13 was normalised before, so this parse succeeds and the catch is
                        // not reached. Either way, the company freight code is the fallback.
                        try
                        {
                            // Freight goes to the transporter code in ntBox13 only when that code
                            // is positive and the sale transporter option is on; otherwise it goes
                            // to SA_Company_Freight_PCode.
                            if (Convert.ToInt32(ntBox13.Text) > 0 && TELNOLOR_MDIParent.SA_Company_Option_Sale_Freight_With_Transporter == true)
                            {
                                DO.DO_VouInfo_PCode = ntBox13.Text;
                            }
                            else
                            {
                                DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Freight_PCode;
                            }
                        }
                        catch
                        { 
                            DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Freight_PCode;
                        }

                        // The freight row takes the ntBox6 text as its amount, under flag "1" like
                        // the other charges.
                        DO.DO_VouInfo_Amount = ntBox6.Text;

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark;
                        
                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        // Decides how the freight row is balanced. With the include option on, or
                        // with no transporter code (ntBox13 = 0), TotAmount absorbs the freight.
                        // With a positive code, a flag "0" row of the same amount goes to
                        // SA_Company_Freight_PCode and TotAmount is left alone. Example: freight
                        // 100 to code 7 gives "1" 100 on code 7 and "0" 100 on the freight code. A
                        // negative ntBox13 meets neither test, so neither happens.
                        if (TELNOLOR_MDIParent.SA_Company_Option_Sale_FreightValue_IncludeEntry == true)
                        {
                            TotAmount = TotAmount + Convert.ToDouble(ntBox6.Text);
                        }
                        else 
                        {
                            if (Convert.ToInt32(ntBox13.Text) == 0 )                            
                            { 
                                TotAmount = TotAmount + Convert.ToDouble(ntBox6.Text);
                            }
                            else 
                            if (Convert.ToInt32(ntBox13.Text) > 0)
                            {
                                //===========================
                                //Freight Cr Accounts Details
                                //===========================

                                DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Freight_PCode;
                                // Counter row of the freight pair. Its amount equals the freight
                                // row above, which is why TotAmount is not touched.
                                DO.DO_VouInfo_Amount = ntBox6.Text;

                                DO.DO_VouInfo_DrCr = "0";
                                DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                                // In this branch, rows under flag "0" have narrations beginning
                                // "To" and rows under "1" begin "By", including this counter row.
                                DO.DO_VouInfo_Narration = "To Sale No. " + ntBox1.Text.Trim() + remark;


                                //insert query                    
                                DO.StringQueries1.Add
                                                    (
                                                        "insert into voucher_info (" +
                                                        "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                        "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                        "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                        "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                        "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                        ") values ('" + VNumber.ToString() + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                        DO.DO_VouInfo_PCode + "', '" +
                                                        DO.DO_VouInfo_Amount + "', '" +
                                                        DO.DO_VouInfo_DrCr + "', '" +
                                                        DO.DO_VouInfo_VType + "', '" +
                                                        ntBox1.Text + "', '" +
                                                        ntBox1.Text + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                        EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                        TELNOLOR_MDIParent.SA_Company_UserCode
                                                        + "') "
                                                    );                               
                            }
                        }
                    }

                    //===========================
                    //Labour Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox7.Text) != 0)
                    {
                        // Labour goes to SA_Company_Labour_PCode under flag "1". Its narration
                        // ends with " @" and the trimmed labour rate from ntBox12.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Labour_PCode;
                        DO.DO_VouInfo_Amount = ntBox7.Text;

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark + " @" + ntBox12.Text.Trim();


                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        // Labour joins TotAmount, like every other flag "1" charge in this branch.
                        TotAmount = TotAmount + Convert.ToDouble(ntBox7.Text);
                    }

                    //===========================
                    //Cutting Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox16.Text) != 0)
                    {
                        // Cutting uses SA_Company_Cutting_Code_ForSP, the same code the purchase
                        // branch uses. Its narration ends with " @" and the trimmed cutting rate
                        // from ntBox15.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Cutting_Code_ForSP;
                        DO.DO_VouInfo_Amount = ntBox16.Text;

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark + " @" + ntBox15.Text.Trim();


                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount + Convert.ToDouble(ntBox16.Text);
                    }

                    //====------------------------------------------------------------------------

                    //===========================
                    //Commission Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox8.Text) != 0)
                    {
                        // Commission goes to SA_Company_Commission_PCode under flag "1" and is
                        // added to TotAmount.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Commission_PCode;
                        DO.DO_VouInfo_Amount = ntBox8.Text;

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark;


                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount + Convert.ToDouble(ntBox8.Text);
                    }

                    //===========================
                    //Add Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox9.Text) != 0)
                    {
                        // Additions post to SA_Company_WriteOff_PCode under flag "1". The less
                        // amount below posts to the same code under flag "0", so both directions
                        // of adjustment share one account.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_WriteOff_PCode;
                        DO.DO_VouInfo_Amount = ntBox9.Text;

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark;


                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount + Convert.ToDouble(ntBox9.Text);
                    }

                    //===========================
                    //Rebat Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox5.Text) != 0)
                    {
                        // The rebate goes to SA_Company_Rebat_PCode under flag "0", so it is
                        // subtracted from TotAmount rather than added.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Rebat_PCode;
                        DO.DO_VouInfo_Amount = ntBox5.Text;

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "To Sale No. " + ntBox1.Text.Trim() + remark;


                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount - Convert.ToDouble(ntBox5.Text);
                    }

                    //===========================
                    //Less Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox10.Text) != 0)
                    {
                        // Same write-off code as the additions, but under the opposite flag, and
                        // subtracted from TotAmount.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_WriteOff_PCode;
                        DO.DO_VouInfo_Amount = ntBox10.Text;

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "To Sale No. " + ntBox1.Text.Trim() + remark;


                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount - Convert.ToDouble(ntBox10.Text);
                    }

                    //===========================
                    //Convert W/OFF
                    //===========================

                    if (Convert.ToDouble(ntBox14.Text) != 0)
                    {
                        // The sign of ntBox14 picks the flag: positive gives "1" with a "By"
                        // narration, and negative gives "0" with a "To" narration. Zero was
                        // excluded just above, so no row is written for it.
                        if (Convert.ToDouble(ntBox14.Text) > 0)
                        {
                            //Plus, Cr entry
                            DO.DO_VouInfo_DrCr = "1";
                            DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark;
                        }
                        else 
                        {
                            //Minus, Dr entry
                            DO.DO_VouInfo_DrCr = "0";
                            DO.DO_VouInfo_Narration = "To Sale No. " + ntBox1.Text.Trim() + remark;
                        }

                        // The row's amount is the absolute value formatted with
                        // SA_StringRoundof_2Digit, while TotAmount takes the signed value
                        // unformatted. So -0.4 posts 0.4 under flag "0" and lowers TotAmount by
                        // 0.4, as any flag "0" row does.
                        DO.DO_VouInfo_Amount = (Math.Abs(Convert.ToDouble(ntBox14.Text))).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);

                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_WriteOff_PCode;
                        // The adjustment shares SA_Company_WriteOff_PCode with the add and less
                        // rows.
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;                        

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        // Adding the signed value covers both signs: a positive adjustment raises
                        // TotAmount like a flag "1" row, and a negative one lowers it like a flag
                        // "0" row.
                        TotAmount = TotAmount + Convert.ToDouble(ntBox14.Text);
                    }
                    
                    //===========================
                    //Contra - Cash Accounts Details
                    //===========================

                    if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Cash_Post_IN_Ledger == true && cbBox3.SelectedIndex == 1)
                    {
                        //===========================
                        //Party
                        //===========================
                        DO.DO_VouInfo_PCode = ntBox11.Text;
                        // With the sale cash option on and cbBox3 index 1, three rows replace the
                        // closing row. The party gets TotAmount under flag "0" as SA_VT_SV and the
                        // same amount under flag "1" as SA_VT_CV. Code "1" gets it under flag "0"
                        // as SA_VT_CV. The two party rows cancel, leaving code "1" to carry the
                        // balance.
                        DO.DO_VouInfo_Amount = TotAmount.ToString();

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "To Sale No. " + ntBox1.Text.Trim() + remark;
                        
                        
                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );                        
                        
                        //===========================
                        //Cash
                        //===========================
                        DO.DO_VouInfo_PCode = ntBox11.Text;
                        // Second party row, of voucher type SA_VT_CV. Both CV rows in this block
                        // write '0' into VouInfo_Reserve, where the other rows write '1'.
                        DO.DO_VouInfo_Amount = TotAmount.ToString();

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_CV;
                        DO.DO_VouInfo_Narration = "By Cash received vide Sale No. " + ntBox1.Text.Trim() + remark;                        

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '0', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );
                        
                        //===========================
                        //Cash
                        //===========================
                        DO.DO_VouInfo_PCode = "1";
                        // Code "1" takes the same TotAmount under flag "0". Its narration ends
                        // with the cbBox1 text after " from ".
                        DO.DO_VouInfo_Amount = TotAmount.ToString();

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_CV;
                        DO.DO_VouInfo_Narration = "To Cash vide Sale No. " + ntBox1.Text.Trim() + remark + " from " + cbBox1.Text;

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '0', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );  
                    }
                    else if (cbBox3.SelectedIndex == 0)
                    {
                        //===========================
                        //Party
                        //===========================
                        DO.DO_VouInfo_PCode = ntBox11.Text;
                        // For index 0, the closing row goes to the party code in ntBox11.
                        DO.DO_VouInfo_Narration = "To Sale No. " + ntBox1.Text.Trim() + remark;                   
                    }
                    else
                    {
                        //===========================
                        //Cr. Cash
                        //===========================
                        DO.DO_VouInfo_PCode = "1";
                        // Any other index closes to code "1", including index 1 when the sale cash
                        // option is off. The narration then adds ", For " and the cbBox1 text.
                        DO.DO_VouInfo_Narration = "To Sale No. " + ntBox1.Text.Trim() + remark + ", For " + cbBox1.Text;
                    }

                    // These closing fields are set on every path of this branch; the guard below
                    // decides whether they are queued.
                    DO.DO_VouInfo_Amount = TotAmount.ToString();
                    DO.DO_VouInfo_DrCr = "0";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;

                    // The cash block above posts the net to the party and settles it in cash itself,
                    // so it takes no closing voucher.
                    if (!(TELNOLOR_MDIParent.SA_Company_Option_Sale_Cash_Post_IN_Ledger == true && cbBox3.SelectedIndex == 1))
                    {
                        //insert query
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );
                    }
                }
                else if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_EntPostLedger == true && ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                {
                    // Purchase mirror of the sale ledger branch with the flags swapped: charges go
                    // under flag "0" and add to TotAmount, rebate and less go under "1" and
                    // subtract, and the closing row goes under "1". Example: taxable 1000, GST
                    // 180, commission 20 and less 10 give TotAmount 1190. Flag "0" rows then total
                    // 1200, and flag "1" rows 10 + 1190 = 1200.
                    double TotAmount = Convert.ToDouble(label16.Text) - Convert.ToDouble(ntBox4.Text);
                    
                    //===========================
                    //Party
                    //===========================

                    DO.DO_VouInfo_PCode = ntBox3.Text;
                    // The opening row goes to the account in ntBox3 under flag "0", as type
                    // SA_VT_PV.
                    DO.DO_VouInfo_Amount = TotAmount.ToString();

                    DO.DO_VouInfo_DrCr = "0";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;                    
                    DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;


                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );

                    //===========================
                    //GST Accounts Details
                    //===========================

                    if (Convert.ToDouble(label17.Text) != 0)
                    {
                        // GST goes to the company GST code under flag "0" and is added to
                        // TotAmount.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_GST_PCode;
                        DO.DO_VouInfo_Amount = label17.Text;

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark;

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount + Convert.ToDouble(label17.Text);
                    }

                    //===========================
                    //Freight Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox6.Text) != 0)
                    {
                        try
                        {
                            // Freight goes to ntBox13 only when that code is positive and the
                            // purchase transporter option is on; otherwise it goes to
                            // SA_Company_Freight_PCode. The earlier normalisation of ntBox13 keeps
                            // the catch from firing.
                            if (Convert.ToInt32(ntBox13.Text) > 0 && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Freight_With_Transporter == true)
                            {
                                DO.DO_VouInfo_PCode = ntBox13.Text;
                            }
                            else
                            {
                                DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Freight_PCode;
                            }
                        }
                        catch
                        { 
                            DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Freight_PCode;
                        }

                        // The freight row is posted under flag "0", the same side as the other
                        // purchase charges.
                        DO.DO_VouInfo_Amount = ntBox6.Text;

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark;

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        // Same three outcomes as in the sale branch, using the purchase include
                        // option. Either TotAmount absorbs the freight, or, for a positive
                        // transporter code, a flag "1" counter row to SA_Company_Freight_PCode
                        // balances the flag "0" freight row.
                        if (TELNOLOR_MDIParent.SA_Company_Option_Pur_FreightValue_IncludeEntry == true)
                        {
                            TotAmount = TotAmount + Convert.ToDouble(ntBox6.Text);
                        }
                        else 
                        {
                            if (Convert.ToInt32(ntBox13.Text) == 0)
                            {
                                TotAmount = TotAmount + Convert.ToDouble(ntBox6.Text);
                            }
                            else 
                            if (Convert.ToInt32(ntBox13.Text) > 0)
                            {
                                //===========================
                                //Freight Dr Accounts Details
                                //===========================

                                DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Freight_PCode;
                                // Counter row of the freight pair, with the same amount under flag
                                // "1". TotAmount stays unchanged because the pair nets to zero.
                                DO.DO_VouInfo_Amount = ntBox6.Text;

                                DO.DO_VouInfo_DrCr = "1";
                                DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                                DO.DO_VouInfo_Narration = "By Purchase No. " + ntBox1.Text.Trim() + remark;

                                //insert query                    
                                DO.StringQueries1.Add
                                                    (
                                                        "insert into voucher_info (" +
                                                        "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                        "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                        "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                        "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                        "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                        ") values ('" + VNumber.ToString() + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                        DO.DO_VouInfo_PCode + "', '" +
                                                        DO.DO_VouInfo_Amount + "', '" +
                                                        DO.DO_VouInfo_DrCr + "', '" +
                                                        DO.DO_VouInfo_VType + "', '" +
                                                        ntBox1.Text + "', '" +
                                                        ntBox1.Text + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                        EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                        TELNOLOR_MDIParent.SA_Company_UserCode
                                                        + "') "
                                                    );
                            }
                        }
                    }

                    //===========================
                    //Labour Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox7.Text) != 0)
                    {
                        // Labour under flag "0", with the rate from ntBox12 after " @", added to
                        // TotAmount.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Labour_PCode;
                        DO.DO_VouInfo_Amount = ntBox7.Text;

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark + " @" + ntBox12.Text.Trim();

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount + Convert.ToDouble(ntBox7.Text);
                    }

                    //===========================
                    //Cutting Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox16.Text) != 0)
                    {
                        // Cutting uses the same code as the sale branch,
                        // SA_Company_Cutting_Code_ForSP, under flag "0".
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Cutting_Code_ForSP;
                        DO.DO_VouInfo_Amount = ntBox16.Text;

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark + " @" + ntBox15.Text.Trim();

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount + Convert.ToDouble(ntBox16.Text);
                    }

                    //====------------------------------------------------------------------------

                    //===========================
                    //Commission Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox8.Text) != 0)
                    {
                        // Commission under flag "0", added to TotAmount.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Commission_PCode;
                        DO.DO_VouInfo_Amount = ntBox8.Text;

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark;
                       
                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount + Convert.ToDouble(ntBox8.Text);
                    }

                    //===========================
                    //Add Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox9.Text) != 0)
                    {
                        // Additions post under flag "0" to the write-off code and add to
                        // TotAmount. The less amount below posts under "1" to the same code and
                        // subtracts.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_WriteOff_PCode;
                        DO.DO_VouInfo_Amount = ntBox9.Text;

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark;

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount + Convert.ToDouble(ntBox9.Text);
                    }

                    //===========================
                    //Rebat Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox5.Text) != 0)
                    {
                        // Rebate under flag "1", subtracted from TotAmount.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Rebat_PCode;
                        DO.DO_VouInfo_Amount = ntBox5.Text;

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "By Purchase No. " + ntBox1.Text.Trim() + remark;

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount - Convert.ToDouble(ntBox5.Text);
                    }

                    //===========================
                    //Less Accounts Details
                    //===========================

                    if (Convert.ToDouble(ntBox10.Text) != 0)
                    {
                        // Less amount to the write-off code under flag "1", subtracted from
                        // TotAmount.
                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_WriteOff_PCode;
                        DO.DO_VouInfo_Amount = ntBox10.Text;

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "By Purchase No. " + ntBox1.Text.Trim() + remark;

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount - Convert.ToDouble(ntBox10.Text);
                    }

                    //===========================
                    //Convert W/OFF
                    //===========================

                    if (Convert.ToDouble(ntBox14.Text) != 0)
                    {
                        // A positive ntBox14 gives flag "0", and a negative one gives "1". The
                        // narration set after this starts with "By" for either sign, unlike in the
                        // sale branch.
                        if (Convert.ToDouble(ntBox14.Text) > 0)
                        {
                            //Plus, Dr entry
                            DO.DO_VouInfo_DrCr = "0";
                        }
                        else
                        {
                            //Minus, Cr entry
                            DO.DO_VouInfo_DrCr = "1";
                        }

                        // The row takes the absolute value formatted with SA_StringRoundof_2Digit,
                        // while the signed value adjusts TotAmount below. So a positive
                        // adjustment, posted under "0", raises TotAmount, as every flag "0" row in
                        // this branch does.
                        DO.DO_VouInfo_Amount = (Math.Abs(Convert.ToDouble(ntBox14.Text))).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);

                        DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_WriteOff_PCode;
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "By Purchase No. " + ntBox1.Text.Trim() + remark;                        

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );

                        TotAmount = TotAmount + Convert.ToDouble(ntBox14.Text);
                    }
                    
                    //===========================
                    //Contra - Cash Accounts Details
                    //===========================

                    if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Cash_Post_IN_Ledger == true && cbBox3.SelectedIndex == 1)
                    {
                        //===========================
                        //Party
                        //===========================
                        DO.DO_VouInfo_PCode = ntBox11.Text;
                        // With the purchase cash option on and index 1, three rows replace the
                        // closing row. The party gets TotAmount under flag "1" as SA_VT_PV and
                        // under flag "0" as SA_VT_CV. Code "1" gets it under flag "1" as SA_VT_CV.
                        // The two party rows cancel, and the guard further down skips the closing
                        // row.
                        DO.DO_VouInfo_Amount = TotAmount.ToString();

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "By Purchase No. " + ntBox1.Text.Trim() + remark;                        

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );                        
                        
                        //===========================
                        //Cash
                        //===========================
                        DO.DO_VouInfo_PCode = ntBox11.Text;
                        // Party row of type SA_VT_CV. Like the row for code "1" after it, it
                        // writes '0' into VouInfo_Reserve.
                        DO.DO_VouInfo_Amount = TotAmount.ToString();

                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_CV;
                        DO.DO_VouInfo_Narration = "To cash paid vide Purchase No. " + ntBox1.Text.Trim() + remark + " A/c of " + cbBox1.Text;                        

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '0', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );  
                        
                        //===========================
                        //Cash
                        //===========================
                        DO.DO_VouInfo_PCode = "1";
                        // Code "1" takes TotAmount under flag "1". Its narration names cbBox1
                        // after " A/c of ".
                        DO.DO_VouInfo_Amount = TotAmount.ToString();

                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_CV;
                        DO.DO_VouInfo_Narration = "By cash vide Purchase No. " + ntBox1.Text.Trim() + remark + " A/c of " + cbBox1.Text;                        

                        //insert query                    
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '0', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );
                    }
                    else if (cbBox3.SelectedIndex == 0)
                    {
                        //===========================
                        //Party
                        //===========================
                        DO.DO_VouInfo_PCode = ntBox11.Text;
                        // Index 0 closes to the party code in ntBox11.
                        DO.DO_VouInfo_Narration = "By Purchase No. " + ntBox1.Text.Trim() + remark;                        
                    }
                    else
                    {
                        //===========================
                        //Dr. Cash
                        //===========================
                        DO.DO_VouInfo_PCode = "1";
                        // Any other index closes to code "1", naming cbBox1 after ", For ".
                        DO.DO_VouInfo_Narration = "By Purchase No. " + ntBox1.Text.Trim() + remark + ", For " + cbBox1.Text;
                    }

                    // Closing row of this branch, under flag "1" and carrying TotAmount. It is
                    // queued only outside the cash block.
                    DO.DO_VouInfo_Amount = TotAmount.ToString();
                    DO.DO_VouInfo_DrCr = "1";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;                    

                    // The cash block above posts the net to the party and settles it in cash itself,
                    // so it takes no closing voucher.
                    if (!(TELNOLOR_MDIParent.SA_Company_Option_Purchase_Cash_Post_IN_Ledger == true && cbBox3.SelectedIndex == 1))
                    {
                        //insert query
                        DO.StringQueries1.Add
                                            (
                                                "insert into voucher_info (" +
                                                "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                ") values ('" + VNumber.ToString() + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                DO.DO_VouInfo_PCode + "', '" +
                                                DO.DO_VouInfo_Amount + "', '" +
                                                DO.DO_VouInfo_DrCr + "', '" +
                                                DO.DO_VouInfo_VType + "', '" +
                                                ntBox1.Text + "', '" +
                                                ntBox1.Text + "', #" +
                                                TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                TELNOLOR_MDIParent.SA_Company_UserCode
                                                + "') "
                                            );
                    }
                }
                else if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Cash_Post_IN_Ledger == true && ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB && cbBox3.SelectedIndex == 1)
                {
                    //===========================
                    //Party
                    //===========================
                    DO.DO_VouInfo_PCode = ntBox11.Text;
                    // Sale cash branch without the ledger option. The party in ntBox11 takes the
                    // grand total label25 under flag "0". Charges other than freight get no rows
                    // here, unlike in the ledger branch.
                    DO.DO_VouInfo_Amount = label25.Text;

                    DO.DO_VouInfo_DrCr = "0";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                    DO.DO_VouInfo_Narration = "To Sale No. " + ntBox1.Text.Trim() + remark;                    

                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );

                    // LastAmt starts at the grand total and may be reduced by the freight; the row
                    // for ntBox3 takes what remains. Example: total 1180 and freight 100 to the
                    // company freight code with code 0 give "0" 1180 on the party, "1" 100 on the
                    // freight code and "1" 1080 on ntBox3.
                    double LastAmt = Convert.ToDouble(label25.Text);

                    // Any nonzero freight enters this block, a negative value included.
                    if (Convert.ToDouble(ntBox6.Text) != 0)
                    {
                        int Fre_Code = 0;
                        
                        try
                        {
                            // ntBox13 was normalised earlier, so this parse succeeds and the catch
                            // is not reached.
                            Fre_Code = Convert.ToInt32(ntBox13.Text);
                        }
                        catch
                        {
                            Fre_Code = 0;
                        }

                        // A positive code with the sale transporter option books the freight to
                        // that code under flag "1". Inside this branch Fre_Code is above zero, so
                        // the inner Fre_Code == 0 test is false. LastAmt therefore drops by the
                        // freight only when the include option is on.
                        if (Fre_Code > 0 && TELNOLOR_MDIParent.SA_Company_Option_Sale_Freight_With_Transporter == true)
                        {
                            //insert query - party
                            DO.DO_VouInfo_PCode = ntBox13.Text;
                            DO.DO_VouInfo_Amount = ntBox6.Text;

                            DO.DO_VouInfo_DrCr = "1";
                            DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                            DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;                            

                            DO.StringQueries1.Add
                                                (
                                                    "insert into voucher_info (" +
                                                    "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                    "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                    "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                    "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                    "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                    ") values ('" + VNumber.ToString() + "', #" +
                                                    TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                    DO.DO_VouInfo_PCode + "', '" +
                                                    DO.DO_VouInfo_Amount + "', '" +
                                                    DO.DO_VouInfo_DrCr + "', '" +
                                                    DO.DO_VouInfo_VType + "', '" +
                                                    ntBox1.Text + "', '" +
                                                    ntBox1.Text + "', #" +
                                                    TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                    EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                    TELNOLOR_MDIParent.SA_Company_UserCode
                                                    + "') "
                                                );

                            //compute closing amt
                            if (TELNOLOR_MDIParent.SA_Company_Option_Sale_FreightValue_IncludeEntry == true)
                            {
                                LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                            }
                            else
                            {
                                if (Fre_Code == 0)
                                {
                                    LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                }
                            }
                        }
                        else if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Freight_With_Transporter == true)
                        {
                            //insert query - Freight Amount
                            DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Freight_PCode;
                            // This row is written only with the transporter option on and no
                            // positive code; the freight goes to SA_Company_Freight_PCode. For a
                            // code of 0, LastAmt always drops by the freight. With the option off,
                            // no freight row is written and LastAmt keeps the full total.
                            DO.DO_VouInfo_Amount = ntBox6.Text;

                            DO.DO_VouInfo_DrCr = "1";
                            DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                            DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;


                            DO.StringQueries1.Add
                                                (
                                                    "insert into voucher_info (" +
                                                    "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                    "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                    "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                    "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                    "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                    ") values ('" + VNumber.ToString() + "', #" +
                                                    TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                    DO.DO_VouInfo_PCode + "', '" +
                                                    DO.DO_VouInfo_Amount + "', '" +
                                                    DO.DO_VouInfo_DrCr + "', '" +
                                                    DO.DO_VouInfo_VType + "', '" +
                                                    ntBox1.Text + "', '" +
                                                    ntBox1.Text + "', #" +
                                                    TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                    EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                    TELNOLOR_MDIParent.SA_Company_UserCode
                                                    + "') "
                                                );

                            //compute closing amt
                            if (TELNOLOR_MDIParent.SA_Company_Option_Sale_FreightValue_IncludeEntry == true)
                            {
                                LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                            }
                            else
                            {
                                if (Fre_Code == 0)
                                {
                                    LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                }
                            }
                        }
                    }

                    // Row for the account in ntBox3 under flag "1", carrying LastAmt after any
                    // freight has been split off.
                    DO.DO_VouInfo_PCode = ntBox3.Text;
                    DO.DO_VouInfo_Amount = LastAmt.ToString();

                    DO.DO_VouInfo_DrCr = "1";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                    DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;                        

                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );

                    //cash account
                    DO.DO_VouInfo_PCode = ntBox11.Text;
                    // CV pair of the same grand total. The party code is debited and cash, code "1",
                    // credited, which settles the party credit above.
                    DO.DO_VouInfo_Amount = label25.Text;

                    DO.DO_VouInfo_DrCr = "1";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_CV;
                    DO.DO_VouInfo_Narration = "By Cash Received vide Sale No. " + ntBox1.Text.Trim() + remark;

                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );

                    // Cash, code "1", as in branch 1.
                    DO.DO_VouInfo_PCode = "1";
                    DO.DO_VouInfo_Amount = label25.Text;

                    DO.DO_VouInfo_DrCr = "0";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_CV;
                    // The narration ends with the cbBox1 text after " from ", as in the ledger
                    // branch's cash block. Here both CV rows write '1' into VouInfo_Reserve.
                    DO.DO_VouInfo_Narration = "To Cash vide Sale No. " + ntBox1.Text.Trim() + remark + " from " + cbBox1.Text;                        

                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );
                }
                else if ( TELNOLOR_MDIParent.SA_Company_Option_Purchase_Cash_Post_IN_Ledger == true && ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB && cbBox3.SelectedIndex == 1)
                {
                    //===========================
                    //Party
                    //===========================
                    DO.DO_VouInfo_PCode = ntBox11.Text;
                    // Purchase cash branch. The party in ntBox11 takes label25 under flag "1", the
                    // opposite of the sale cash branch.
                    DO.DO_VouInfo_Amount = label25.Text;

                    DO.DO_VouInfo_DrCr = "1";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                    DO.DO_VouInfo_Narration = "By Purchase No. " + ntBox1.Text.Trim() + remark;                    

                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );

                    // As in the sale cash branch, LastAmt starts from label25, and the ntBox3 row
                    // takes the remainder after the freight.
                    double LastAmt = Convert.ToDouble(label25.Text);

                    if (Convert.ToDouble(ntBox6.Text) != 0)
                    {
                        int Fre_Code = 0;

                        try
                        {
                            Fre_Code = Convert.ToInt32(ntBox13.Text);
                        }
                        catch
                        {
                            Fre_Code = 0;
                        }

                        // A positive code with the purchase transporter option books the freight
                        // to that code under flag "0". As in the sale branch, the inner Fre_Code
                        // == 0 test cannot hold here, so only the include option lowers LastAmt.
                        if (Fre_Code > 0 && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Freight_With_Transporter == true)
                        {
                            //insert query - party
                            DO.DO_VouInfo_PCode = ntBox13.Text;
                            DO.DO_VouInfo_Amount = ntBox6.Text;

                            DO.DO_VouInfo_DrCr = "0";
                            DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                            DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;
                            

                            DO.StringQueries1.Add
                                                (
                                                    "insert into voucher_info (" +
                                                    "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                    "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                    "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                    "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                    "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                    ") values ('" + VNumber.ToString() + "', #" +
                                                    TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                    DO.DO_VouInfo_PCode + "', '" +
                                                    DO.DO_VouInfo_Amount + "', '" +
                                                    DO.DO_VouInfo_DrCr + "', '" +
                                                    DO.DO_VouInfo_VType + "', '" +
                                                    ntBox1.Text + "', '" +
                                                    ntBox1.Text + "', #" +
                                                    TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                    EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                    TELNOLOR_MDIParent.SA_Company_UserCode
                                                    + "') "
                                                );

                            //compute closing amt
                            if (TELNOLOR_MDIParent.SA_Company_Option_Pur_FreightValue_IncludeEntry == true)
                            {
                                LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                            }
                            else
                            {
                                if (Fre_Code == 0)
                                {
                                    LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                }
                            }
                        }
                        else
                        {
                            //insert query - Freight Amount
                            DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Freight_PCode;
                            // This else has no transporter test. Any nonzero freight not sent to a
                            // positive transporter code goes to SA_Company_Freight_PCode, even
                            // with the purchase transporter option off. For a code of 0, LastAmt
                            // drops by the freight.
                            DO.DO_VouInfo_Amount = ntBox6.Text;

                            DO.DO_VouInfo_DrCr = "0";
                            DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                            DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;
                           

                            DO.StringQueries1.Add
                                                (
                                                    "insert into voucher_info (" +
                                                    "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                    "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                    "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                    "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                    "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                    ") values ('" + VNumber.ToString() + "', #" +
                                                    TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                    DO.DO_VouInfo_PCode + "', '" +
                                                    DO.DO_VouInfo_Amount + "', '" +
                                                    DO.DO_VouInfo_DrCr + "', '" +
                                                    DO.DO_VouInfo_VType + "', '" +
                                                    ntBox1.Text + "', '" +
                                                    ntBox1.Text + "', #" +
                                                    TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                    EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                    TELNOLOR_MDIParent.SA_Company_UserCode
                                                    + "') "
                                                );

                            //compute closing amt
                            if (TELNOLOR_MDIParent.SA_Company_Option_Pur_FreightValue_IncludeEntry == true)
                            {
                                LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                            }
                            else
                            {
                                if (Fre_Code == 0)
                                {
                                    LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                }
                            }
                        }
                    }

                    // ntBox3 row under flag "0" with LastAmt. Example: total 1180 and freight 100
                    // with code 0 give "1" 1180 on the party, "0" 100 on the freight code and "0"
                    // 1080 on ntBox3.
                    DO.DO_VouInfo_PCode = ntBox3.Text;
                    DO.DO_VouInfo_Amount = LastAmt.ToString();

                    DO.DO_VouInfo_DrCr = "0";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                    DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;                        

                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );  

                    //cash account
                    DO.DO_VouInfo_PCode = ntBox11.Text;
                    // Party row of type SA_VT_CV under flag "0", paired with code "1" under flag
                    // "1" below. Both take label25 and write '1' into VouInfo_Reserve.
                    DO.DO_VouInfo_Amount = label25.Text;

                    DO.DO_VouInfo_DrCr = "0";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_CV;
                    DO.DO_VouInfo_Narration = "To Cash paid vide Purchase No. " + ntBox1.Text.Trim() + remark;                        

                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );  
                    
                    DO.DO_VouInfo_PCode = "1";
                    DO.DO_VouInfo_Amount = label25.Text;

                    DO.DO_VouInfo_DrCr = "1";
                    DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_CV;
                    // This narration names ctBox1, the bill number box, after " For ", where the
                    // sale cash branch names cbBox1.
                    DO.DO_VouInfo_Narration = "By Cash vide Purchase No. " + ntBox1.Text.Trim() + remark + " For " + ctBox1.Text;                        

                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );
                }
                else
                { 
                    //normal entry as per customer & trade...
                    
                    if (cbBox3.SelectedIndex == 0)
                    {
                        //Cr. Party
                        DO.DO_VouInfo_PCode = ntBox11.Text;                        
                    }
                    else
                    {
                        //Cr. Cash
                        DO.DO_VouInfo_PCode = "1";
                        // The default branch opens with one row for label25. It goes to the party
                        // code for index 0, and otherwise to code "1" with ", For " and cbBox1
                        // added to remark. Every later narration in this branch repeats that
                        // addition.
                        remark = remark + ", For " + cbBox1.Text;
                    }

                    //Amount Calculate =============
                    DO.DO_VouInfo_Amount = label25.Text;

                    //Acct./Voucher Type
                    if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                    {
                        // A sale uses flag "0" and type SA_VT_SV; a purchase uses flag "1" and
                        // type SA_VT_PV. The closing ntBox3 row below uses the opposite flag.
                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "To Sale No. " + ntBox1.Text.Trim() + remark;
                    }
                    else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                    {
                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "By Purchase No. " + ntBox1.Text.Trim() + remark;
                    }

                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );  

                    //Add. Other Charges
                    double LastAmt = Convert.ToDouble(label25.Text);

                    // Here only freight above zero is posted, where the other branches take any
                    // nonzero value. A negative freight gets no row, and LastAmt keeps the full
                    // total.
                    if (Convert.ToDouble(ntBox6.Text) > 0)
                    {
                        int Fre_Code = 0;

                        try
                        {
                            Fre_Code = Convert.ToInt32(ntBox13.Text);
                        }
                        catch
                        {
                            Fre_Code = 0;
                        }

                        // Fre_Code > 0 routes the freight to the transporter code, and otherwise
                        // to the company freight code. In both cases this happens only when the
                        // transporter option of this bill type is on; with the option off, no
                        // freight row is written.
                        if (Fre_Code > 0)
                        {
                            if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB && TELNOLOR_MDIParent.SA_Company_Option_Sale_Freight_With_Transporter == true)
                            {
                                //insert query - party
                                DO.DO_VouInfo_PCode = ntBox13.Text;
                                // Sale transporter row under flag "1". Fre_Code is positive here,
                                // so LastAmt drops only when the sale include option is on.
                                DO.DO_VouInfo_Amount = ntBox6.Text;

                                DO.DO_VouInfo_DrCr = "1";
                                DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                                DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;
                               

                                DO.StringQueries1.Add
                                                    (
                                                        "insert into voucher_info (" +
                                                        "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                        "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                        "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                        "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                        "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                        ") values ('" + VNumber.ToString() + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                        DO.DO_VouInfo_PCode + "', '" +
                                                        DO.DO_VouInfo_Amount + "', '" +
                                                        DO.DO_VouInfo_DrCr + "', '" +
                                                        DO.DO_VouInfo_VType + "', '" +
                                                        ntBox1.Text + "', '" +
                                                        ntBox1.Text + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                        EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                        TELNOLOR_MDIParent.SA_Company_UserCode
                                                        + "') "
                                                    );

                                //compute closing amt
                                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_FreightValue_IncludeEntry == true)
                                {
                                    LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                }
                                else
                                {
                                    if (Fre_Code == 0)
                                    {
                                        LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                    }
                                }
                            }
                            else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Freight_With_Transporter == true)
                            {
                                //insert query - party
                                DO.DO_VouInfo_PCode = ntBox13.Text;
                                // Purchase transporter row under flag "0". LastAmt follows the
                                // same rule, using the purchase include option.
                                DO.DO_VouInfo_Amount = ntBox6.Text;

                                DO.DO_VouInfo_DrCr = "0";
                                DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                                DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;
                               

                                DO.StringQueries1.Add
                                                    (
                                                        "insert into voucher_info (" +
                                                        "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                        "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                        "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                        "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                        "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                        ") values ('" + VNumber.ToString() + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                        DO.DO_VouInfo_PCode + "', '" +
                                                        DO.DO_VouInfo_Amount + "', '" +
                                                        DO.DO_VouInfo_DrCr + "', '" +
                                                        DO.DO_VouInfo_VType + "', '" +
                                                        ntBox1.Text + "', '" +
                                                        ntBox1.Text + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                        EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                        TELNOLOR_MDIParent.SA_Company_UserCode
                                                        + "') "
                                                    );

                                //compute closing amt
                                if (TELNOLOR_MDIParent.SA_Company_Option_Pur_FreightValue_IncludeEntry == true)
                                {
                                    LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                }
                                else
                                {
                                    if (Fre_Code == 0)
                                    {
                                        LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB && TELNOLOR_MDIParent.SA_Company_Option_Sale_Freight_With_Transporter == true)
                            {
                                //insert query
                                DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Freight_PCode;
                                // Company freight code for a sale without a positive transporter
                                // code. With code 0, LastAmt always drops by the freight.
                                DO.DO_VouInfo_Amount = ntBox6.Text;

                                DO.DO_VouInfo_DrCr = "1";
                                DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                                DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;
                               

                                DO.StringQueries1.Add
                                                    (
                                                        "insert into voucher_info (" +
                                                        "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                        "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                        "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                        "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                        "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                        ") values ('" + VNumber.ToString() + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                        DO.DO_VouInfo_PCode + "', '" +
                                                        DO.DO_VouInfo_Amount + "', '" +
                                                        DO.DO_VouInfo_DrCr + "', '" +
                                                        DO.DO_VouInfo_VType + "', '" +
                                                        ntBox1.Text + "', '" +
                                                        ntBox1.Text + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                        EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                        TELNOLOR_MDIParent.SA_Company_UserCode
                                                        + "') "
                                                    );

                                //compute closing amt
                                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_FreightValue_IncludeEntry == true)
                                {
                                    LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                }
                                else
                                {
                                    if (Fre_Code == 0)
                                    {
                                        LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                    }
                                }
                            }
                            else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB && TELNOLOR_MDIParent.SA_Company_Option_Purchase_Freight_With_Transporter == true)
                            {
                                //insert query
                                DO.DO_VouInfo_PCode = TELNOLOR_MDIParent.SA_Company_Freight_PCode;
                                // Purchase counterpart under flag "0", with the same LastAmt rule.
                                DO.DO_VouInfo_Amount = ntBox6.Text;

                                DO.DO_VouInfo_DrCr = "0";
                                DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                                DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;
                               

                                DO.StringQueries1.Add
                                                    (
                                                        "insert into voucher_info (" +
                                                        "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                                        "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                                        "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                                        "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                                        "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                                        ") values ('" + VNumber.ToString() + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                                        DO.DO_VouInfo_PCode + "', '" +
                                                        DO.DO_VouInfo_Amount + "', '" +
                                                        DO.DO_VouInfo_DrCr + "', '" +
                                                        DO.DO_VouInfo_VType + "', '" +
                                                        ntBox1.Text + "', '" +
                                                        ntBox1.Text + "', #" +
                                                        TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                                        EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                                        TELNOLOR_MDIParent.SA_Company_UserCode
                                                        + "') "
                                                    );

                                //compute closing amt
                                if (TELNOLOR_MDIParent.SA_Company_Option_Pur_FreightValue_IncludeEntry == true)
                                {
                                    LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                }
                                else
                                {
                                    if (Fre_Code == 0)
                                    {
                                        LastAmt = LastAmt - Convert.ToDouble(ntBox6.Text);
                                    }
                                }
                            }
                        }
                    }

                    //insert query
                    DO.DO_VouInfo_PCode = ntBox3.Text;
                    // The account in ntBox3 takes LastAmt under the flag opposite the opening row.
                    // Example for a sale with the transporter option on: total 1180, freight 100
                    // and code 0 give "0" 1180 on the party, "1" 100 on the freight code and "1"
                    // 1080 on ntBox3.
                    DO.DO_VouInfo_Amount = LastAmt.ToString();

                    //Acct./Voucher Type
                    if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                    {
                        DO.DO_VouInfo_DrCr = "1";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_SV;
                        DO.DO_VouInfo_Narration = "By Sale No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;                        
                    }
                    else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                    {
                        DO.DO_VouInfo_DrCr = "0";
                        DO.DO_VouInfo_VType = TELNOLOR_MDIParent.SA_VT_PV;
                        DO.DO_VouInfo_Narration = "To Purchase No. " + ntBox1.Text.Trim() + remark + ", " + cbBox1.Text;
                    }

                    //insert query                    
                    DO.StringQueries1.Add
                                        (
                                            "insert into voucher_info (" +
                                            "  VouInfo_VouNo, VouInfo_VouDate, VouInfo_PCode, " +
                                            "  VouInfo_Amount, VouInfo_DrCr, VouInfo_VType, " +
                                            "  VouInfo_SP_No, VouInfo_Bill_No, VouInfo_Bill_Dt, " +
                                            "  VouInfo_Narration, VouInfo_Supporint_File, VouInfo_BCode, " +
                                            "  VouInfo_Reserve, VouInfo_Intt, VouInfo_UID" +
                                            ") values ('" + VNumber.ToString() + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +                                        
                                            DO.DO_VouInfo_PCode + "', '" +
                                            DO.DO_VouInfo_Amount + "', '" +
                                            DO.DO_VouInfo_DrCr + "', '" +
                                            DO.DO_VouInfo_VType + "', '" +
                                            ntBox1.Text + "', '" +
                                            ntBox1.Text + "', #" +
                                            TELNOLOR_Setting.YMD(dtPicker1.Value) + "#, '" +
                                            EscapeSqlText(DO.DO_VouInfo_Narration) + "', '', '0', '1', '0', '" +
                                            TELNOLOR_MDIParent.SA_Company_UserCode
                                            + "') "
                                        );  
                }

                // Every statement queued so far is handed over in this one call: deletes first,
                // then the header, the items and the vouchers. Its boolean result alone decides
                // between the success dialogs and the error message.
                if (DataProvider.Complete_Entry_Execute(DO) == true)
                {
                    this.Cursor = Cursors.Default;

                    //Post Confirmation

                    DialogResult D1 = DialogResult.No;

                    // When Open_Direct is set, the form offers printing and then always closes,
                    // whatever the answer.
                    if (Open_Direct == true)
                    {
                        D1 = MessageBox.Show("Your's record UPDATE successfully.....!\n\nDo you want to Print ?", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (D1 == DialogResult.Yes)
                        {
                            PrintSlip();
                        }

                        this.Close();
                    }
                    else
                    {
                        if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                        {
                            // Sale bills offer printing and then ask whether to continue; purchase
                            // bills only ask whether to continue. D1 keeps the last answer, which
                            // decides below whether the form closes.
                            D1 = MessageBox.Show("Your's record SAVE successfully.....!\n\nDo you want to Print ?", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                            if (D1 == DialogResult.Yes)
                            {
                                PrintSlip();
                            }

                            D1 = MessageBox.Show("Do you want to Continue ?", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        }
                        else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                        {
                            D1 = MessageBox.Show("Your's record SAVE successfully.....!\n\nDo you want to Continue  ?", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        }

                        // Clearing ntBox2 makes the next save a new bill, so it queues no deletes
                        // for the bill just saved.
                        ntBox2.Text = "";

                        if (D1 == DialogResult.No)                       
                        {
                            this.Close();
                        }
                        else 
                        {
                            // The next bill number is written after Load_Setting returns.
                            Load_Setting();

                            try
                            {
                                if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                                {
                                    // Proposes the highest stored bill number plus one: a maximum
                                    // of "41" gives "42". If the call or the parse throws, the
                                    // empty catch leaves ntBox1 as it was.
                                    ntBox1.Text = (Convert.ToInt32(DataProvider.Get_MAX_SaleBill_Number()) + 1).ToString();
                                }
                                else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                                {
                                    ntBox1.Text = (Convert.ToInt32(DataProvider.Get_MAX_PurchaseBill_Number()) + 1).ToString();
                                }
                            }
                            catch
                            {
                            }

                            // Puts focus on the bill number so the next entry starts there.
                            ntBox1.Focus();
                        }
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    // A false result shows the general query error. ntBox2 and the fields are left
                    // as they were, so saving again queues the same deletes and rebuilds the
                    // batch.
                    MessageBox.Show(TELNOLOR_MDIParent.SA_StringQueries_ErrorMessage, TELNOLOR_MDIParent.SA_StringQueries_ErrorHeading, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else 
            {
                this.Cursor = Cursors.Default;
                // Reached when no grid row qualified; nothing was handed to DataProvider, the
                // deletes for an edit included.
                MessageBox.Show("SORRY..... \n\n\nItems Details not found, please check & try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Doubles each single quote so free text stays inside its quoted SQL literal: O'Neil
        /// becomes O''Neil. Null is returned unchanged, and string concatenation then treats it as
        /// empty text.
        /// </summary>
        private static string EscapeSqlText(string Value)
        {
            if (Value == null)
            {
                return Value;
            }

            return Value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts empty or null text, so a blank ntBox2 passes for a new bill. Otherwise it
        /// accepts anything long.TryParse takes with its default integer style, including a leading
        /// sign and surrounding spaces: "-5" and " 12 " pass, while "12.5" fails.
        /// </summary>
        private static bool IsWholeNumberText(string Value)
        {
            long Number;
            return string.IsNullOrEmpty(Value) || long.TryParse(Value, out Number);
        }

        /// <summary>
        /// The decimal boxes are none of them optional: each is read as a number when the bill is
        /// posted, so it must parse with double.TryParse in the current culture. "12.5" passes,
        /// while "" and "abc" do not.
        /// </summary>
        private static bool IsNumberText(string Value)
        {
            double Number;
            // The default float and thousands styles also accept surrounding spaces and group
            // separators, so "1,000" passes where the comma is the group separator. Such text
            // reaches the queries unchanged.
            return double.TryParse(Value, out Number);
        }

        #endregion

    }
}
