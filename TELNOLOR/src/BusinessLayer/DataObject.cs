/*
 * Holds one bill or voucher entry as a flat set of settable values plus a list of SQL statements
 * to run. A screen fills the properties and appends statements to StringQueries1. DataProvider
 * reads DO_Item_HCode for an item lookup and hands the list to Complete_Entry_Execute, which runs
 * it in insertion order. Every value is text except the two DateTime members, DO_sInfo_BillDt and
 * DO_sItem_Date.
 */
using System;
using System.Collections.Generic;

namespace TELNOLOR.BusinessLayer
{
    /// <summary>
    /// Carries one entry's values from a screen to the data layer. StringQueries1 collects the
    /// SQL that DataProvider.Complete_Entry_Execute runs as one transaction.
    /// </summary>
    public class DataObject
    {
        /// <summary>
        /// The statements run in the order they were added and are executed without parameters, so
        /// each must already be complete SQL text. An empty list commits an empty transaction and
        /// still reports success. The list is created once per object, so statements stay in it
        /// until the caller removes them.
        /// </summary>
        public List<string> StringQueries1 = new List<string>();

        /// <summary>
        /// DataProvider reads this one property itself, to filter item_info by grade code in
        /// Get_Activated_ItemName_From_ItemHeadCode.
        /// </summary>
        public string DO_Item_HCode { get; set; }
        /// <summary>
        /// Amounts and other numbers are kept as strings, so any formatting or conversion happens
        /// wherever the SQL text is built from them.
        /// </summary>
        public string DO_VouInfo_Amount { get; set; }
        public string DO_VouInfo_DrCr { get; set; }
        public string DO_VouInfo_Narration { get; set; }
        public string DO_VouInfo_PCode { get; set; }
        public string DO_VouInfo_VType { get; set; }
        public string DO_sInfo_Add { get; set; }
        public string DO_sInfo_BillAmt { get; set; }
        /// <summary>
        /// One of the two DateTime members. When it is never set, it holds DateTime.MinValue, the
        /// default of the type.
        /// </summary>
        public DateTime DO_sInfo_BillDt { get; set; }
        public string DO_sInfo_BillNo { get; set; }
        public string DO_sInfo_Bundel { get; set; }
        public string DO_sInfo_Commission { get; set; }
        public string DO_sInfo_ConAdj { get; set; }
        public string DO_sInfo_Cutting_Rate { get; set; }
        public string DO_sInfo_Cutting_Value { get; set; }
        public string DO_sInfo_Freight_Code { get; set; }
        public string DO_sInfo_Freight_Name { get; set; }
        public string DO_sInfo_Freight_Rate { get; set; }
        public string DO_sInfo_Freight_Value { get; set; }
        public string DO_sInfo_GST { get; set; }
        public string DO_sInfo_GTO { get; set; }
        public string DO_sInfo_ID { get; set; }
        public string DO_sInfo_Labour { get; set; }
        public string DO_sInfo_Labour_Rate { get; set; }
        public string DO_sInfo_Less { get; set; }
        public string DO_sInfo_Nature { get; set; }
        public string DO_sInfo_PCS { get; set; }
        public string DO_sInfo_PCode { get; set; }
        public string DO_sInfo_Pipe { get; set; }
        public string DO_sInfo_Qty { get; set; }
        public string DO_sInfo_Rebat { get; set; }
        public string DO_sInfo_Remarks { get; set; }
        public string DO_sInfo_SaleAc { get; set; }
        public string DO_sInfo_SaleDt { get; set; }
        public string DO_sInfo_SaleNo { get; set; }
        public string DO_sInfo_Taxable { get; set; }
        public string DO_sInfo_Total { get; set; }
        public string DO_sInfo_Vehicle { get; set; }
        public string DO_sItem_AddRate { get; set; }
        public string DO_sItem_Bundel { get; set; }
        public DateTime DO_sItem_Date { get; set; }
        public string DO_sItem_GST { get; set; }
        public string DO_sItem_HCode { get; set; }
        public string DO_sItem_ICode { get; set; }
        public string DO_sItem_IName { get; set; }
        public string DO_sItem_LRate { get; set; }
        public string DO_sItem_Length { get; set; }
        public string DO_sItem_LessRate { get; set; }
        public string DO_sItem_Number { get; set; }
        public string DO_sItem_PCS { get; set; }
        public string DO_sItem_Pipe { get; set; }
        public string DO_sItem_QTY { get; set; }
        public string DO_sItem_Rate { get; set; }
        public string DO_sItem_Remark { get; set; }
        public string DO_sItem_RoGST { get; set; }
        public string DO_sItem_RunQTY { get; set; }
        public string DO_sItem_SaleAc { get; set; }
        public string DO_sItem_Taxable { get; set; }
        public string DO_sItem_Thickness { get; set; }
        public string DO_sItem_Total { get; set; }
        public string DO_sItem_Unit { get; set; }
        public string DO_sItem_iSrNo { get; set; }
        public string DO_sItem_saleID { get; set; }
    }
}
