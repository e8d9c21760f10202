/*
 * Reopens saved bills and saves them again: a sale bill found by its number, a purchase bill
 * opened straight from its id, and a bill looked up by number and date. Each test checks what the
 * screen shows and what the database holds afterwards. Another test shows that entering number 0
 * closes the screen.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using TELNOLOR;

namespace TELNOLOR.Tests
{
    /// <summary>Opening a saved bill, by its number or directly, and saving it again.</summary>
    public class SavedBillTests : Company
    {
        /// <summary>
        /// Puts the number into ntBox1 while it has focus, then moves focus to ctBox1, so leaving
        /// the box is what loads the bill. DoEvents lets the focus events run before the next step.
        /// </summary>
        static void Leave(BillScreen s, string number)
        {
            s["ntBox1"].Focus();
            Application.DoEvents();
            s["ntBox1"].Text = number;
            s["ctBox1"].Focus();
            Application.DoEvents();
        }

        [Fact]
        public void ASaleBillReopenedByItsNumberShowsWhatWasSavedAndReplacesItselfAlone()
        {
            // Two identical bills are saved as numbers 1 and 2, so the test can show that changing
            // one leaves the other alone.
            BillScreenTests.NewBill("Sale Bill").Save(DialogResult.No, DialogResult.No);
            BillScreen other = BillScreenTests.NewBill("Sale Bill");
            other.Save(DialogResult.No, DialogResult.No);
            // SQLite returns integer columns as Int64, hence the cast to long.
            long oldId = (long)Scalar("SELECT sinfo_id FROM sale_info WHERE sinfo_no = 1");

            BillScreen s = new BillScreen("Sale Bill");
            Leave(s, "1");

            // The loaded bill's id lands in the hidden id box.
            Assert.Equal(oldId.ToString(), s.Form.ntBox2.Text);
            Assert.Equal(new[] { "Ram Traders", "10", "Sales A/c", "11", "100.00", "50.00", "20.00", "1714.22", "1584.22" },
                         new[] { "cbBox1", "ntBox11", "cbBox4", "ntBox3", "ntBox6", "ntBox7", "ntBox5", "label25", "label18" }.Select(n => s[n].Text));
            Assert.Equal(2, s.Grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            // 10 pcs at 104.50 gives 1045.00, and 18% GST on that is 188.10, so the line total is
            // 1233.10.
            Assert.Equal(new object[] { "1", "MS Pipe", "1", "Pipe 1 inch", "1", "10", "2.500", "104.50", "PCS", "1045.00", "18.00", "188.10", "1233.10" },
                         new[] { 0, 1, 2, 3, 4, 15, 16, 20, 21, 23, 26, 27, 28 }.Select(c => s.Grid[c, 0].Value));
            // The second item is kept with the QTY unit it was saved with.
            Assert.Equal("QTY", s.Grid[21, 1].Value);

            // Pieces 10 -> 5: taxable 522.50, GST 94.05, grand total 1714.22 - 616.55 = 1097.67.
            s.Cell(0, 15, "5");
            Assert.Equal("1097.67", s["label25"].Text);
            // The grade stays once the grid is used.
            Assert.Equal("MS Pipe", s.Grid[1, 0].Value);
            // The save replaces bill 1 with a new row instead of updating it in place.
            s.Save(DialogResult.No, DialogResult.No);

            // There are still two bills: the old bill 1 is gone, and the new one has a different
            // id.
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM sale_info"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM sale_items WHERE sitem_sinfo_id = " + oldId));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM voucher_info WHERE VouInfo_VouNo = " + oldId));
            DataRow bill = Query("SELECT sinfo_id, sinfo_gto FROM sale_info WHERE sinfo_no = 1").Rows[0];
            Assert.NotEqual(oldId, bill[0]);
            Assert.Equal(1097.67, bill[1]);
            // Two item rows; after the edit the largest pcs is 5 and the largest taxable amount is
            // 522.5.
            Assert.Equal("2,5,522.5", string.Join(",", Query("SELECT COUNT(*), MAX(sitem_pcs), MAX(sitem_taxable) FROM sale_items WHERE sitem_sinfo_id = " + bill[0]).Rows[0].ItemArray));
            // The other bill keeps its rows and vouchers.
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM sale_items s JOIN sale_info i ON s.sitem_sinfo_id = i.sinfo_id WHERE i.sinfo_no = 2"));
            // Vouchers are joined to a bill by VouInfo_VouNo equal to the bill's id.
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM voucher_info v JOIN sale_info i ON v.VouInfo_VouNo = i.sinfo_id WHERE i.sinfo_no = 2"));
        }

        [Fact]
        public void APurchaseBillOpenedDirectlyIsUpdatedAndTheScreenCloses()
        {
            // A purchase save raises only one message here, so it gets only one answer.
            BillScreenTests.NewBill("Purchase Bill").Save(DialogResult.No);
            string id = Scalar("SELECT pinfo_id FROM pur_info").ToString();

            // Opening straight from an id disables the number box and fills it from the stored
            // bill.
            BillScreen s = new BillScreen(TELNOLOR_MDIParent.SA_Inventory_PB, id);
            Assert.False(s["ntBox1"].Enabled);
            Assert.Equal("1", s["ntBox1"].Text);
            Assert.Equal("1507.74", s["label25"].Text);
            // Raising ntBox7 to 60 moves the grand total from 1507.74 to 1517.74, ten more.
            s.Type("ntBox7", "60");
            var messages = s.Save(DialogResult.No);

            // The only message is the update notice, and answering No closes the screen.
            Assert.Equal(new[] { "Your's record UPDATE successfully.....!\n\nDo you want to Print ?" }, messages);
            Assert.True(s.Form.IsDisposed);
            Assert.Equal("1,1517.74,2", string.Join(",", Query("SELECT pinfo_no, pinfo_gto, (SELECT COUNT(*) FROM pur_items WHERE pitem_pinfo_id = pinfo_id) FROM pur_info").Rows.Cast<DataRow>().Single().ItemArray));
            // No voucher keyed to the old id remains after the update.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM voucher_info WHERE VouInfo_VouNo = " + id));
        }

        [Fact]
        public void DateWiseNumbersFindTheBillByNumberAndDate()
        {
            // Company puts this static setting back when the test ends.
            TELNOLOR_MDIParent.SA_Company_Option_Sale_EntryNo_Date_Wise = true;
            BillScreenTests.NewBill("Sale Bill").Save(DialogResult.No, DialogResult.No);

            BillScreen s = new BillScreen("Sale Bill");
            // No bill was saved yesterday, so entering the box offers number 1.
            s.Get<DateTimePicker>("dtPicker1").Value = DateTime.Today.AddDays(-1);
            s["ntBox1"].Focus();
            Application.DoEvents();
            Assert.Equal("1", s["ntBox1"].Text);
            Leave(s, "1");
            // Bill 1 is dated today, so a lookup on yesterday finds no id.
            Assert.Equal("", s.Form.ntBox2.Text);

            s.Get<DateTimePicker>("dtPicker1").Value = DateTime.Today;
            Leave(s, "1");
            // With today's date the same number loads the saved bill.
            Assert.Equal(Scalar("SELECT sinfo_id FROM sale_info").ToString(), s.Form.ntBox2.Text);
            Assert.Equal("Ram Traders", s["cbBox1"].Text);
        }

        [Fact]
        public void NumberZeroClosesTheScreen()
        {
            BillScreen s = new BillScreen("Sale Bill");
            // Number 0 closes the screen without looking for a bill.
            Leave(s, "0");
            Assert.True(s.Form.IsDisposed);
        }
    }
}
