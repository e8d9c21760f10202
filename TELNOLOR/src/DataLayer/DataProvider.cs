/*
 * Each public method here runs one SQL statement against the company database. They cover the
 * highest bill numbers and bill ids, saved bill headers and item rows, masters such as accounts,
 * grades and items, an item's stock, and the transactional run of a DataObject's queued
 * statements. Reads go through Get_Table for row sets and Get_Value for single values; both build
 * their command with Get_Command, which binds the given values by position. Get_Value reports a
 * missing value as "", and the numeric lookups turn that into "0" with Zero_If_Empty.
 */
using System;
using System.Data;
using System.Data.OleDb;
using TELNOLOR.BusinessLayer;

namespace TELNOLOR.DataLayer
{
    /// <summary>
    /// Reads and writes the company database. Every call opens its own connection from
    /// DBConnection and disposes it; values go in as OLE DB parameters (?), in order.
    /// </summary>
    public static class DataProvider
    {
        #region Helpers
        /// <summary>
        /// Binds Values to the ? markers in array order, so callers must list them in the order the
        /// markers appear in Query. The name "?" plays no part in matching.
        /// </summary>
        private static OleDbCommand Get_Command(OleDbConnection con, string Query, object[] Values)
        {
            OleDbCommand cmd = new OleDbCommand(Query, con);
            foreach (object Value in Values)
            {
                cmd.Parameters.AddWithValue("?", Value);
            }
            return cmd;
        }

        /// <summary>
        /// Opens a connection for this one query, fills a new DataTable and disposes both before
        /// returning, so the table no longer depends on the database. A query with no rows gives an
        /// empty table.
        /// </summary>
        private static DataTable Get_Table(string Query, params object[] Values)
        {
            DataTable DT = new DataTable();
            using (OleDbConnection con = new DBConnection().SetDataConnection())
            {
                con.Open();
                using (OleDbCommand cmd = Get_Command(con, Query, Values))
                using (OleDbDataAdapter DA = new OleDbDataAdapter(cmd))
                {
                    DA.Fill(DT);
                }
            }
            return DT;
        }

        /// <summary>The first value of the first row as text; "" when there is none.</summary>
        private static string Get_Value(string Query, params object[] Values)
        {
            using (OleDbConnection con = new DBConnection().SetDataConnection())
            {
                con.Open();
                using (OleDbCommand cmd = Get_Command(con, Query, Values))
                {
                    // ExecuteScalar gives null when the query returns no rows and DBNull when the
                    // value is NULL, as MAX over an empty table gives; both become "".
                    object Value = cmd.ExecuteScalar();
                    return (Value == null || Value == DBNull.Value) ? "" : Value.ToString();
                }
            }
        }

        /// <summary>
        /// Turns Get_Value's "" into "0" so callers can parse the result as a number. Any other
        /// text, whitespace included, is returned unchanged.
        /// </summary>
        private static string Zero_If_Empty(string Value)
        {
            return Value.Length == 0 ? "0" : Value;
        }
        #endregion

        #region Bill Numbers
        public static string Get_MAX_SaleBill_Number()
        {
            // The highest sale bill number over all dates, or "0" when sale_info has no rows.
            return Zero_If_Empty(Get_Value("SELECT MAX(sinfo_no) FROM sale_info"));
        }

        public static string Get_MAX_SaleBill_Number_With_DateWise(DateTime BillDate)
        {
            // BillDate.Date drops the time of day, and the maximum is taken only over bills of
            // that date, so a date with no bills gives "0".
            return Zero_If_Empty(Get_Value("SELECT MAX(sinfo_no) FROM sale_info WHERE sinfo_date = ?", BillDate.Date));
        }

        public static string Get_MAX_PurchaseBill_Number()
        {
            return Zero_If_Empty(Get_Value("SELECT MAX(pinfo_no) FROM pur_info"));
        }

        public static string Get_MAX_PurchaseBill_Number_With_DateWise(DateTime BillDate)
        {
            return Zero_If_Empty(Get_Value("SELECT MAX(pinfo_no) FROM pur_info WHERE pinfo_date = ?", BillDate.Date));
        }

        /// <summary>
        /// Looks up the number across all dates. It gives "" when no bill has that number and the
        /// first row's id when several do.
        /// </summary>
        public static string Get_SaleBill_ID(string Number)
        {
            return Get_Value("SELECT sinfo_id FROM sale_info WHERE sinfo_no = ?", Number);
        }

        public static string Get_SaleBill_ID_With_DateWise(string Number, DateTime BillDate)
        {
            return Get_Value("SELECT sinfo_id FROM sale_info WHERE sinfo_no = ? AND sinfo_date = ?", Number, BillDate.Date);
        }

        public static string Get_PurchaseBill_ID(string Number)
        {
            return Get_Value("SELECT pinfo_id FROM pur_info WHERE pinfo_no = ?", Number);
        }

        public static string Get_PurchaseBill_ID_With_DateWise(string Number, DateTime BillDate)
        {
            return Get_Value("SELECT pinfo_id FROM pur_info WHERE pinfo_no = ? AND pinfo_date = ?", Number, BillDate.Date);
        }

        /// <summary>
        /// The next voucher number. A bill and all its vouchers share it, and an edit deletes by
        /// it across voucher types, so it is one series for every type: one more than the highest
        /// id of any saved bill or voucher.
        /// </summary>
        public static string Get_CJBP_Number(string VoucherType)
        {
            // Takes the largest of three maxima. The UNION ALL yields one row per table, NULL for
            // an empty table, and the outer MAX skips NULLs. For example, sale ids up to 10,
            // purchase ids up to 12 and voucher numbers up to 11 give 12, and the next line
            // returns 13.
            string Max = Get_Value("SELECT MAX(n) FROM (SELECT MAX(sinfo_id) AS n FROM sale_info UNION ALL SELECT MAX(pinfo_id) FROM pur_info UNION ALL SELECT MAX(VouInfo_VouNo) FROM voucher_info) AS t");
            // When all three tables are empty the result is NULL, which Get_Value turns into ""
            // and Zero_If_Empty into "0", so an empty database gives "1".
            return (Convert.ToInt64(Zero_If_Empty(Max)) + 1).ToString();
        }
        #endregion

        #region Saved Bills
        public static DataTable Get_SaleBill_Info(string ID)
        {
            return Get_Table("SELECT * FROM sale_info WHERE sinfo_id = ?", ID);
        }

        /// <summary>The bill's item rows, each with its grade's name (ih_name).</summary>
        public static DataTable Get_SaleBill_Items_Info(string ID)
        {
            // The LEFT JOIN keeps item rows whose grade code has no item_head row, with ih_name
            // NULL. Rows come back in the bill's serial order.
            return Get_Table("SELECT sale_items.*, ih_name FROM sale_items LEFT JOIN item_head ON ih_code = sitem_hcode WHERE sitem_sinfo_id = ? ORDER BY sitem_isrno", ID);
        }

        public static DataTable Get_PurchaseBill_Info(string ID)
        {
            return Get_Table("SELECT * FROM pur_info WHERE pinfo_id = ?", ID);
        }

        public static DataTable Get_PurchaseBill_Items_Info(string ID)
        {
            return Get_Table("SELECT pur_items.*, ih_name FROM pur_items LEFT JOIN item_head ON ih_code = pitem_hcode WHERE pitem_pinfo_id = ? ORDER BY pitem_isrno", ID);
        }
        #endregion

        #region Masters
        /// <summary>Every account, by name: ac_code, ac_name.</summary>
        public static DataTable Get_Account_Info()
        {
            return Get_Table("SELECT ac_code, ac_name FROM account_info ORDER BY ac_name");
        }

        /// <summary>
        /// Returns only grades with ih_active = 1, sorted by name.
        /// </summary>
        public static DataTable Get_Activated_ItemHead_Name_Info(DataObject DO)
        {
            return Get_Table("SELECT ih_code, ih_name FROM item_head WHERE ih_active = 1 ORDER BY ih_name");
        }

        public static DataTable Get_Activated_ItemName_Info(DataObject DO)
        {
            return Get_Table("SELECT item_code, item_name FROM item_info WHERE item_active = 1 ORDER BY item_name");
        }

        public static DataTable Get_Activated_ItemName_From_ItemHeadCode(DataObject DO)
        {
            return Get_Table("SELECT item_code, item_name FROM item_info WHERE item_active = 1 AND item_hcode = ? ORDER BY item_name", DO.DO_Item_HCode);
        }

        /// <summary>
        /// Returns the grade's code and its columns ih_sadd, ih_sless, ih_padd and ih_pless. An
        /// unknown name gives an empty table, and a repeated name gives several rows.
        /// </summary>
        public static DataTable Get_ItemHead_Info_From_ItemHeadName(string Name)
        {
            return Get_Table("SELECT ih_code, ih_sadd, ih_sless, ih_padd, ih_pless FROM item_head WHERE ih_name = ?", Name);
        }

        public static string Get_ItemCode_From_ItemName(string Name)
        {
            return Get_Value("SELECT item_code FROM item_info WHERE item_name = ?", Name);
        }

        /// <summary>The item's sale ("SAL") or purchase ("PUR") rate; "0" when it has none.</summary>
        public static string Get_ItemRate_From_ItemName_Through_ItemCode(string RateType, string ItemCode)
        {
            // Any RateType other than "PUR" reads item_srate, not only "SAL". The column name is
            // one of two fixed strings, so only the item code goes in as a parameter.
            string Column = RateType == "PUR" ? "item_prate" : "item_srate";
            return Zero_If_Empty(Get_Value("SELECT " + Column + " FROM item_info WHERE item_code = ?", ItemCode));
        }

        /// <summary>
        /// The item's stock up to and including a date: purchased less sold, in pieces (pcs) and
        /// quantity (qty).
        /// </summary>
        public static DataTable Get_Item_Stock(string ItemCode, DateTime UpTo)
        {
            // Each subquery sums one side on its own, so purchase and sale rows never multiply
            // against each other. SUM over no rows is NULL, so an item never bought gives DBNull
            // in pur_pcs and pur_qty. The eight values fill the markers in pairs, item code then
            // date.
            return Get_Table("SELECT (SELECT SUM(pitem_pcs) FROM pur_items WHERE pitem_icode = ? AND pitem_pinfo_date <= ?) AS pur_pcs, " +
                             "(SELECT SUM(pitem_qty) FROM pur_items WHERE pitem_icode = ? AND pitem_pinfo_date <= ?) AS pur_qty, " +
                             "(SELECT SUM(sitem_pcs) FROM sale_items WHERE sitem_icode = ? AND sitem_sinfo_date <= ?) AS sale_pcs, " +
                             "(SELECT SUM(sitem_qty) FROM sale_items WHERE sitem_icode = ? AND sitem_sinfo_date <= ?) AS sale_qty",
                             ItemCode, UpTo.Date, ItemCode, UpTo.Date, ItemCode, UpTo.Date, ItemCode, UpTo.Date);
        }
        #endregion

        #region Save
        /// <summary>
        /// Runs DO.StringQueries1 in order in one transaction. True when all ran and were
        /// committed; on any failure everything is rolled back and false is returned.
        /// </summary>
        public static bool Complete_Entry_Execute(DataObject DO)
        {
            // The outer catch covers failures before or around the transaction, such as opening
            // the connection or a Rollback that throws itself, so every failure ends as false
            // rather than as an exception.
            try
            {
                using (OleDbConnection con = new DBConnection().SetDataConnection())
                {
                    con.Open();
                    using (OleDbTransaction tr = con.BeginTransaction())
                    {
                        try
                        {
                            // Statements run one after another. The first that throws stops the
                            // loop, so later ones never run and the earlier ones are undone by the
                            // rollback.
                            foreach (string Query in DO.StringQueries1)
                            {
                                using (OleDbCommand cmd = new OleDbCommand(Query, con, tr))
                                {
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            // Commits only after every statement has succeeded. For example, with
                            // three queued inserts where the second fails, none of the three
                            // remain.
                            tr.Commit();
                            return true;
                        }
                        catch
                        {
                            tr.Rollback();
                            return false;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
