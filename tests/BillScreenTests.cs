/*
 * Drives the bill screen through BillScreen's Type, AddItem, Cell and Save calls. The tests check
 * the screen's labels and grid cells and the rows written to sale_info, sale_items, pur_info,
 * pur_items and voucher_info. Each test starts from NewBill or an empty screen, and some first
 * switch TELNOLOR_MDIParent's static options. Saved rows are compared as single strings built by
 * Rows, using Query and Scalar inherited from Company.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using TELNOLOR;

namespace TELNOLOR.Tests
{
    /// <summary>The sale and purchase bill screen: entry, grid arithmetic, posting and Save.</summary>
    public class BillScreenTests : Company
    {
        /// <summary>
        /// Two items as a user enters them. Sale: 10 pcs at 100 +10 % -5 % = 104.50, taxable
        /// 1045.00, GST 18 % 188.10; 1.5 qty at 209.00 = 313.50, GST 12 % 37.62. Then freight 100,
        /// labour 50, rebate 20.
        /// </summary>
        public static BillScreen NewBill(string menu)
        {
            BillScreen s = new BillScreen(menu);
            // DoEvents lets the form process the focus change before the first Type call.
            s["ntBox1"].Focus();
            Application.DoEvents();
            s.Type("cbBox1", "Ram Traders");
            // The account name follows the bill type, so one helper serves both screens.
            s.Type("cbBox4", menu == "Sale Bill" ? "Sales A/c" : "Purchase A/c");
            s.AddItem("MS Pipe", "Pipe 1 inch", "10", "2.5", "18");
            // The second item has 0 pieces and 1.5 quantity. The sale test shows it saved with
            // unit S04 and the first item with S01.
            s.AddItem("MS Pipe", "Pipe 2 inch", "0", "1.5", "12");
            s.Type("ntBox6", "100");
            s.Type("ntBox7", "50");
            s.Type("ntBox5", "20");
            return s;
        }

        DataTable Vouchers()
        {
            // ORDER BY rowid returns vouchers in insert order, which is the posting order the
            // tests compare.
            return Query("SELECT VouInfo_PCode, VouInfo_Amount, VouInfo_DrCr, VouInfo_VType FROM voucher_info ORDER BY rowid");
        }

        static string Rows(DataTable table)
        {
            // Joins each row's values with commas and the rows with " | ", so a whole table
            // compares as one string. Numbers appear as the database returns them, for example
            // 1358.5 rather than 1358.50.
            return string.Join(" | ", table.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
        }

        [Fact]
        public void SaleBillIsSavedWithItsRowsAndVouchers()
        {
            BillScreen s = NewBill("Sale Bill");
            // On an empty database the first bill number is 1. ntBox11 and ntBox3 hold the codes
            // 10 and 11, which are saved as sinfo_pcode and sinfo_sale_ac.
            Assert.Equal("1", s["ntBox1"].Text);
            Assert.Equal("10", s["ntBox11"].Text);
            Assert.Equal("11", s["ntBox3"].Text);
            // Column 28 holds each row's total: 1045.00 + 188.10 = 1233.10 and 313.50 + 37.62 =
            // 351.12.
            Assert.Equal("1233.10", s.Grid[28, 0].Value);
            Assert.Equal("351.12", s.Grid[28, 1].Value);
            // label15 is the 10 pieces and label14 is 2.5 + 1.5 = 4.000. label16 is 1045 + 313.5 =
            // 1358.50, label17 is 188.10 + 37.62 = 225.72, and label18 is their sum, 1584.22.
            // label25 adds freight 100 and labour 50 and takes off rebate 20, giving 1714.22.
            Assert.Equal(new[] { "10", "4.000", "1358.50", "225.72", "1584.22", "1714.22" },
                         new[] { "label15", "label14", "label16", "label17", "label18", "label25" }.Select(l => s[l].Text));

            // Answers No to printing and No to continuing, which is why the screen has closed when
            // the next assertion runs.
            var messages = s.Save(DialogResult.No, DialogResult.No);

            Assert.Equal(new[] { "Your's record SAVE successfully.....!\n\nDo you want to Print ?", "Do you want to Continue ?" }, messages);
            Assert.Empty(s.Main.MdiChildren);
            Assert.Equal("1,10,11,1358.5,225.72,1584.22,100,50,20,1714.22",
                         Rows(Query("SELECT sinfo_no, sinfo_pcode, sinfo_sale_ac, sinfo_taxable, sinfo_gst, sinfo_total, sinfo_freight, sinfo_labour, sinfo_rebat, sinfo_gto FROM sale_info")));
            Assert.Equal("1,1,10,2.5,104.5,S01,1045,188.1,1233.1 | 2,2,0,1.5,209,S04,313.5,37.62,351.12",
                         Rows(Query("SELECT sitem_isrno, sitem_icode, sitem_pcs, sitem_qty, sitem_rate, sitem_unit, sitem_taxable, sitem_gst, sitem_total FROM sale_items ORDER BY sitem_isrno")));
            // Without detailed posting, two vouchers carry the grand total: party 10 with DrCr 0
            // and sales account 11 with DrCr 1.
            Assert.Equal("10,1714.22,0,SV | 11,1714.22,1,SV", Rows(Vouchers()));
        }

        [Fact]
        public void PurchaseBillIsSavedAndTheScreenGoesOnToTheNextBill()
        {
            BillScreen s = NewBill("Purchase Bill");
            // 90 +2 % -1 % = 90.88: 10 pcs 908.80 + GST 163.58; 181.76 x 1.5 = 272.64 + GST 32.72.
            Assert.Equal("1507.74", s["label25"].Text);

            var messages = s.Save(DialogResult.Yes);

            Assert.Equal(new[] { "Your's record SAVE successfully.....!\n\nDo you want to Continue  ?" }, messages);
            Assert.Equal("1,10,12,1507.74", Rows(Query("SELECT pinfo_no, pinfo_pcode, pinfo_pur_ac, pinfo_gto FROM pur_info")));
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM pur_items"));
            // A purchase puts the sides the other way round: party 10 takes DrCr 1 and purchase
            // account 12 takes DrCr 0.
            Assert.Equal("10,1507.74,1,PV | 12,1507.74,0,PV", Rows(Vouchers()));
            // Continuing resets the screen for the next bill.
            Assert.Equal("2", s["ntBox1"].Text);
            Assert.Equal(2, s.Get<ComboBox>("cbBox3").Items.Count);
            Assert.Equal("", s["ntBox11"].Text);
            Assert.Equal(0, s.Grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        }

        [Fact]
        public void DetailedPostingClosesOnTheGrandTotal()
        {
            TELNOLOR_MDIParent.SA_Company_Option_Sale_EntPostLedger = true;
            NewBill("Sale Bill").Save(DialogResult.No, DialogResult.No);

            // Account, GST, freight, labour, rebate, then the party for the net, which is label25.
            Assert.Equal("11,1358.5,1,SV | 2,225.72,1,SV | 3,100,1,SV | 4,50,1,SV | 7,20,0,SV | 10,1714.22,0,SV", Rows(Vouchers()));
        }

        [Fact]
        public void DetailedPostingOfACashBillWithCashPostingPostsTheNetOnce()
        {
            // Sets the options for both bill types, since this test saves one bill of each type.
            TELNOLOR_MDIParent.SA_Company_Option_Sale_EntPostLedger = TELNOLOR_MDIParent.SA_Company_Option_Sale_Cash_Post_IN_Ledger = true;
            TELNOLOR_MDIParent.SA_Company_Option_Purchase_EntPostLedger = TELNOLOR_MDIParent.SA_Company_Option_Purchase_Cash_Post_IN_Ledger = true;
            BillScreen s = NewBill("Sale Bill");
            // Index 1 picks the second nature entry, the one the cash tests use.
            s.Get<ComboBox>("cbBox3").SelectedIndex = 1;
            s.Save(DialogResult.No, DialogResult.No);
            // The purchase posts taxable 908.80 + 272.64 = 1181.44 to account 12 and GST 163.58 +
            // 32.72 = 196.30 to account 2, each on the side opposite to the sale's.
            s = NewBill("Purchase Bill");
            s.Get<ComboBox>("cbBox3").SelectedIndex = 1;
            s.Save(DialogResult.No);

            // The party's net and the cash that settles it, with no closing voucher besides.
            Assert.Equal("11,1358.5,1,SV | 2,225.72,1,SV | 3,100,1,SV | 4,50,1,SV | 7,20,0,SV | 10,1714.22,0,SV | 10,1714.22,1,CV | 1,1714.22,0,CV | " +
                         "12,1181.44,0,PV | 2,196.3,0,PV | 3,100,0,PV | 4,50,0,PV | 7,20,1,PV | 10,1507.74,1,PV | 10,1507.74,0,CV | 1,1507.74,1,CV", Rows(Vouchers()));
        }

        [Fact]
        public void CashSaleWithCashPostingPostsTheCashVouchers()
        {
            TELNOLOR_MDIParent.SA_Company_Option_Sale_Cash_Post_IN_Ledger = true;
            BillScreen s = NewBill("Sale Bill");
            s.Get<ComboBox>("cbBox3").SelectedIndex = 1;
            s.Save(DialogResult.No, DialogResult.No);

            // The nature is stored as a number, 1 for the entry picked at index 1.
            Assert.Equal("1", Query("SELECT sinfo_nature FROM sale_info").Rows[0][0].ToString());
            // Cash posting adds a CV pair after the SV pair. The party takes DrCr 1 there,
            // opposite its SV entry, and account 1 takes DrCr 0.
            Assert.Equal("10,1714.22,0,SV | 11,1714.22,1,SV | 10,1714.22,1,CV | 1,1714.22,0,CV", Rows(Vouchers()));
        }

        [Fact]
        public void FreightWithATransporterIsPostedToTheTransporter()
        {
            TELNOLOR_MDIParent.SA_Company_Option_Sale_Freight_With_Transporter = true;
            TELNOLOR_MDIParent.SA_Company_Option_Sale_FreightValue_IncludeEntry = false;
            BillScreen s = NewBill("Sale Bill");
            s.Type("ctBox5", "Fast Transport");
            // Typing the transporter name fills its code, 13, into ntBox13.
            Assert.Equal("13", s["ntBox13"].Text);
            // Freight stays out of the grand total when a transporter carries it.
            Assert.Equal("1614.22", s["label25"].Text);
            s.Save(DialogResult.No, DialogResult.Yes);

            Assert.Equal(13L, Scalar("SELECT sinfo_freight_code FROM sale_info"));
            // Transporter 13 receives freight 100 with DrCr 1 between the party and account
            // entries, which both carry 1714.22 - 100 = 1614.22.
            Assert.Equal("10,1614.22,0,SV | 13,100,1,SV | 11,1614.22,1,SV", Rows(Vouchers()));
            // The next bill starts with no transporter: its name and code are both cleared.
            Assert.Equal(new[] { "", "" }, new[] { "ctBox5", "ntBox13" }.Select(n => s[n].Text));
        }

        [Fact]
        public void GridTotalsFollowEveryChange()
        {
            BillScreen s = NewBill("Sale Bill");
            // Changes row 0's pieces from 10 to 4, so column 23 becomes 4 x 104.50 = 418.00.
            s.Cell(0, 15, "4");
            Assert.Equal("418.00", s.Grid[23, 0].Value);
            // A rate of 200 with +10 % then -5 % gives 200 x 1.10 x 0.95 = 209.00 in column 20 and
            // 4 x 209 = 836.00 in column 23.
            s.Cell(0, 17, "200");
            Assert.Equal("209.00", s.Grid[20, 0].Value);
            Assert.Equal("836.00", s.Grid[23, 0].Value);
            // GST of 5 % on 836.00 is 41.80, making the row total 877.80. The labels then read 4
            // pieces, taxable 836 + 313.5 = 1149.50, GST 41.80 + 37.62 = 79.42, 1228.92, and
            // 1228.92 + 100 + 50 - 20 = 1358.92.
            s.Cell(0, 26, "5");
            Assert.Equal("41.80", s.Grid[27, 0].Value);
            Assert.Equal("877.80", s.Grid[28, 0].Value);
            Assert.Equal(new[] { "4", "1149.50", "79.42", "1228.92", "1358.92" },
                         new[] { "label15", "label16", "label17", "label18", "label25" }.Select(l => s[l].Text));
            // Charges and the bill amount move the grand total too.
            s.Type("ntBox4", "8.92");
            // ntBox4 is taken off and ntBox14 added: 1358.92 - 8.92 + (-0.50) = 1349.50.
            s.Type("ntBox14", "-0.50");
            Assert.Equal("1349.50", s["label25"].Text);
        }

        [Fact]
        public void ABillWithoutItemsIsRefused()
        {
            // An empty screen with only a party typed. Save refuses before writing anything, and
            // the cursor is back to the default afterwards.
            BillScreen s = new BillScreen("Sale Bill");
            s.Type("cbBox1", "Ram Traders");
            var messages = s.Save(DialogResult.OK);

            Assert.Equal(new[] { "SORRY..... \n\n\nItems Details not found, please check & try again." }, messages);
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM sale_info") );
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM voucher_info"));
            Assert.Equal(Cursors.Default, s.Form.Cursor);
        }

        [Fact]
        public void ANonNumericChargeIsRefused()
        {
            BillScreen s = NewBill("Sale Bill");
            // The text reaches the numeric column and is refused there. The whole entry is rolled
            // back, so neither sale_info nor sale_items gets a row.
            s["ntBox6"].Text = "abc";
            var messages = s.Save(DialogResult.OK);

            Assert.Equal(new[] { TELNOLOR_MDIParent.SA_StringQueries_ErrorMessage }, messages);
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM sale_info"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM sale_items"));
            // An emptied charge box is refused the same way.
            s["ntBox6"].Text = "";
            Assert.Equal(new[] { TELNOLOR_MDIParent.SA_StringQueries_ErrorMessage }, s.Save(DialogResult.OK));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM sale_info"));
        }

        [Fact]
        public void EachBillTypeListsGradesOrSizesByItsOwnGradeOption()
        {
            TELNOLOR_MDIParent.SA_Company_Option_Sale_Grade = false;
            BillScreen s = new BillScreen("Purchase Bill");
            // With only the sale grade option off, the purchase screen still lists grades: columns
            // 2 and 4 both receive code 1.
            s.AddItem("MS Pipe", "Pipe 1 inch", "10", "0", "18");
            Assert.Equal(new object[] { "1", "1" }, new[] { s.Grid[2, 0].Value, s.Grid[4, 0].Value });
            s.Close();

            TELNOLOR_MDIParent.SA_Company_Option_Sale_Grade = true;
            TELNOLOR_MDIParent.SA_Company_Option_Purchase_Grade = false;
            s = new BillScreen("Purchase Bill");
            // With the purchase grade option off, the item is picked directly in column 3 and its
            // code, 2, lands in column 4.
            s.Cell(s.Grid.Rows.Add(), 3, "Pipe 2 inch");
            Assert.Equal("2", s.Grid[4, 0].Value);
        }

        [Fact]
        public void ABillForAPartyNotInTheListIsRefusedAndKeptOnTheScreen()
        {
            BillScreen s = NewBill("Purchase Bill");
            s.Type("cbBox1", "Shree Ganesh Traderz");
            var messages = s.Save(DialogResult.OK);

            // The empty party code does not go into the numeric column, so nothing is written.
            Assert.Equal(new[] { TELNOLOR_MDIParent.SA_StringQueries_ErrorMessage }, messages);
            // One query returns all three counts as a single row, joined to "0,0,0".
            Assert.Equal("0,0,0", string.Join(",", Query("SELECT (SELECT COUNT(*) FROM pur_info), (SELECT COUNT(*) FROM pur_items), (SELECT COUNT(*) FROM voucher_info)").Rows[0].ItemArray));
            // The typed party name stays on the screen after the refusal, so it can be corrected
            // and saved again.
            Assert.Equal("Shree Ganesh Traderz", s["cbBox1"].Text);
        }
    }
}
