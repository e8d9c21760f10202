/*
 * Checks the DataProvider queries against the fresh database that the Company base builds for each
 * test. Each test seeds rows through Complete_Entry_Execute and then reads back bill numbers and
 * ids, both overall and for one date. It also checks item lookups and rates, stock totals, and
 * whether a batch of statements commits as one unit. Company's Query and Scalar read the database
 * directly to confirm what was stored.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using TELNOLOR.BusinessLayer;
using TELNOLOR.DataLayer;

namespace TELNOLOR.Tests
{
    /// <summary>DataProvider against a fresh database made from the shipped schema.</summary>
    public class DataProviderTests : Company
    {
        /// <summary>
        /// Placeholder 0 is the id, 1 is the bill number, and 2 is the date, which is wrapped in #
        /// as a date literal.
        /// </summary>
        const string Bill = "INSERT INTO sale_info (sinfo_id, sinfo_no, sinfo_date) VALUES ({0}, {1}, #{2}#)";

        /// <summary>
        /// Packs the statements into one DataObject and returns Complete_Entry_Execute's result;
        /// the last test shows that false leaves none of the batch stored.
        /// </summary>
        bool Execute(params string[] queries)
        {
            DataObject DO = new DataObject();
            DO.StringQueries1.AddRange(queries);
            return DataProvider.Complete_Entry_Execute(DO);
        }

        [Fact]
        public void NumbersAndIdsOverallAndDateWise()
        {
            // On an empty database the highest number is "0", while a number with no bill gives an
            // empty id.
            Assert.Equal("0", DataProvider.Get_MAX_SaleBill_Number());
            Assert.Equal("", DataProvider.Get_SaleBill_ID("1"));
            // Sale bills 1 and 2 on the 13th get ids 5 and 6, and bill 1 again on the 14th gets id
            // 7. Purchase bill 4 with id 9 is on the 14th, and there is one voucher numbered 12.
            Assert.True(Execute(string.Format(Bill, 5, 1, "2026/12/13"), string.Format(Bill, 6, 2, "2026/12/13"), string.Format(Bill, 7, 1, "2026/12/14"),
                                "INSERT INTO pur_info (pinfo_id, pinfo_no, pinfo_date) VALUES (9, 4, #2026/12/14#)",
                                "INSERT INTO voucher_info (VouInfo_VouNo, VouInfo_VType) VALUES (12, 'CV')"));

            // Counted across both dates, the highest sale number is 2.
            Assert.Equal("2", DataProvider.Get_MAX_SaleBill_Number());
            // A date picked with a time of day finds the bills written as #yyyy/MM/dd#.
            Assert.Equal("2", DataProvider.Get_MAX_SaleBill_Number_With_DateWise(new DateTime(2026, 12, 13, 15, 30, 0)));
            // The 14th holds only bill 1, and the 15th holds none, so it falls back to "0".
            Assert.Equal("1", DataProvider.Get_MAX_SaleBill_Number_With_DateWise(new DateTime(2026, 12, 14)));
            Assert.Equal("0", DataProvider.Get_MAX_SaleBill_Number_With_DateWise(new DateTime(2026, 12, 15)));
            // Purchase numbers are kept apart from sale numbers.
            Assert.Equal("4", DataProvider.Get_MAX_PurchaseBill_Number());
            // Number 1 exists twice, with ids 5 and 7; without a date the lookup must return 5.
            Assert.Equal("5", DataProvider.Get_SaleBill_ID("1"));
            // The 9:00 time is ignored, so the bill 1 dated the 14th, id 7, is found.
            Assert.Equal("7", DataProvider.Get_SaleBill_ID_With_DateWise("1", new DateTime(2026, 12, 14, 9, 0, 0)));
            // Purchase bill 4 is dated the 14th, so asking on the 13th finds nothing.
            Assert.Equal("", DataProvider.Get_PurchaseBill_ID_With_DateWise("4", new DateTime(2026, 12, 13)));
            Assert.Equal("9", DataProvider.Get_PurchaseBill_ID("4"));
            // The next voucher number is past every bill and voucher saved.
            Assert.Equal("13", DataProvider.Get_CJBP_Number(TELNOLOR_MDIParent.SA_VT_SV));
            // The date column comes back typed as DateTime, at midnight of the day written.
            Assert.Equal(typeof(DateTime), DataProvider.Get_SaleBill_Info("7").Columns["sinfo_date"].DataType);
            Assert.Equal(new DateTime(2026, 12, 14), DataProvider.Get_SaleBill_Info("7").Rows[0]["sinfo_date"]);
        }

        [Fact]
        public void ItemLookups()
        {
            // Head 2 and item 3 are seeded with 0 in their last column, and neither appears in
            // these lists.
            Assert.Equal(new[] { "MS Pipe" }, DataProvider.Get_Activated_ItemHead_Name_Info(new DataObject()).Rows.Cast<DataRow>().Select(r => r["ih_name"]));
            Assert.Equal(new[] { "Pipe 1 inch", "Pipe 2 inch" }, DataProvider.Get_Activated_ItemName_Info(new DataObject()).Rows.Cast<DataRow>().Select(r => r["item_name"]));
            // Head 1 has items 1 to 3, but item 3 is left out, giving 2; head 2 has no items.
            Assert.Equal(2, DataProvider.Get_Activated_ItemName_From_ItemHeadCode(new DataObject { DO_Item_HCode = "1" }).Rows.Count);
            Assert.Equal(0, DataProvider.Get_Activated_ItemName_From_ItemHeadCode(new DataObject { DO_Item_HCode = "2" }).Rows.Count);
            // Gives five values from the MS Pipe row, without its name.
            Assert.Equal("1,10,5,2,1", string.Join(",", DataProvider.Get_ItemHead_Info_From_ItemHeadName("MS Pipe").Rows[0].ItemArray));
            Assert.Equal("2", DataProvider.Get_ItemCode_From_ItemName("Pipe 2 inch"));
            // An unknown name gives an empty string.
            Assert.Equal("", DataProvider.Get_ItemCode_From_ItemName("No such item"));
            // "SAL" reads the 200 column of item 2 and "PUR" reads the 180 column.
            Assert.Equal("200", DataProvider.Get_ItemRate_From_ItemName_Through_ItemCode("SAL", "2"));
            Assert.Equal("180", DataProvider.Get_ItemRate_From_ItemName_Through_ItemCode("PUR", "2"));
            // An unknown item code gives "0" here, not an empty string.
            Assert.Equal("0", DataProvider.Get_ItemRate_From_ItemName_Through_ItemCode("SAL", "99"));
        }

        [Fact]
        public void StockIsPurchasedLessSoldUpToTheDate()
        {
            // One purchase of 10 pcs and 5.5 qty on the 1st, then sales on the 10th and on the
            // 20th.
            Assert.True(Execute("INSERT INTO pur_items (pitem_icode, pitem_pinfo_date, pitem_pcs, pitem_qty) VALUES ('1', #2026/12/01#, '10', '5.5')",
                                "INSERT INTO sale_items (sitem_icode, sitem_sinfo_date, sitem_pcs, sitem_qty) VALUES ('1', #2026/12/10#, '3', '1.25')",
                                "INSERT INTO sale_items (sitem_icode, sitem_sinfo_date, sitem_pcs, sitem_qty) VALUES ('1', #2026/12/20#, '4', '2')"));
            // Asked at 18:00 on the 10th, the sale on the 10th counts and the sale on the 20th
            // does not.
            DataRow stock = DataProvider.Get_Item_Stock("1", new DateTime(2026, 12, 10, 18, 0, 0)).Rows[0];
            // The row gives purchased pcs and qty, then sold pcs and qty, side by side, not their
            // difference.
            Assert.Equal("10,5.5,3,1.25", string.Join(",", stock.ItemArray));
        }

        [Fact]
        public void CompleteEntryExecuteCommitsAllOrNothing()
        {
            // The first batch has no failing statement, so both inserts are kept.
            Assert.True(Execute(string.Format(Bill, 1, 1, "2026/12/14"), "INSERT INTO voucher_info (VouInfo_VouNo) VALUES (1)"));
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM voucher_info"));

            // The insert into a missing table fails, so the batch returns false. The DELETE and
            // the insert before it are undone too, which leaves only bill 1.
            Assert.False(Execute("DELETE FROM sale_info", string.Format(Bill, 2, 2, "2026/12/14"), "INSERT INTO no_such_table VALUES (1)"));
            Assert.Equal("1", string.Join(",", Query("SELECT sinfo_no FROM sale_info").Rows.Cast<DataRow>().Select(r => r[0])));
        }
    }
}
