/*
 * Holds the program-wide settings as public static fields and is the MDI container that bill
 * screens open in. Main calls Load_Settings before the window exists, and it overwrites fields
 * from configuration by reflection. The constructor then builds a Bill menu whose items open a
 * bill screen with a bill type read from those fields. Screens and tests read and set the fields
 * directly, so a change to a field is seen by every screen opened after it.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace TELNOLOR
{
    /// <summary>
    /// The main window. Its public static fields are the company settings and options that steer
    /// the screens; Load_Settings reads them from the program's App.config, one appSettings key
    /// per field name, and a field whose key is missing keeps the default written here.
    /// </summary>
    public class TELNOLOR_MDIParent : Form
    {
        public static string Message_Heading = "TELNOLOR";
        public static string SA_StringQueries_ErrorHeading = "Error";
        /// <summary>
        /// This is the text shown when a save fails. The tests compare against this field, so
        /// editing the text changes what they expect rather than breaking them.
        /// </summary>
        public static string SA_StringQueries_ErrorMessage = "SORRY, the entry could not be saved, please check & try again.";

        // Company database (OLE DB connection strings) and display format.
        public static string SA_Company_DBPath = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=TELNOLOR.mdb";
        public static string SA_Company_Master_DBPath = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=TELNOLOR_Master.mdb";
        public static string SA_Company_Date_Format = "dd/MM/yyyy";
        public static int SA_Company_UserCode = 1;
        public static DateTime SA_Date_Financial_Starting = new DateTime(1753, 1, 1);
        public static DateTime SA_Date_Financial_Ending = new DateTime(9998, 12, 31);

        // Bill types, voucher types, unit types and codes, natures.
        public static string SA_Inventory_SB = "SB";
        public static string SA_Inventory_PB = "PB";
        public static string SA_VT_SV = "SV";
        public static string SA_VT_PV = "PV";
        public static string SA_VT_CV = "CV";
        /// <summary>
        /// The unit names come in pairs with the codes below: PCS with S01 and QTY with S04. Saved
        /// item rows carry the codes, as the sale test shows with S01 and S04.
        /// </summary>
        public static string SA_InventoryType_S01 = "PCS";
        public static string SA_InventoryType_S04 = "QTY";
        public static string SA_InventoryUNIT_S01 = "S01";
        public static string SA_InventoryUNIT_S04 = "S04";
        public static string SA_SPNature1 = "Credit";
        public static string SA_SPNature2 = "Cash";

        // Number formats and rounding.
        public static string SA_StringRoundof_0Digit = "0";
        public static string SA_StringRoundof_2Digit = "0.00";
        public static string SA_StringRoundof_3Digit = "0.000";
        /// <summary>
        /// This is an int, unlike the format strings above, so a configured value must parse as a
        /// whole number or Load_Settings throws.
        /// </summary>
        public static int SA_RoudofInvoiceRate2Digit = 2;

        // Account codes in the company database.
        public static string SA_Company_GST_PCode = "2";
        /// <summary>
        /// The codes are kept as text, yet they appear as account numbers in the voucher rows the
        /// tests read back: GST to 2, freight to 3, labour to 4 and rebate to 7.
        /// </summary>
        public static string SA_Company_Freight_PCode = "3";
        public static string SA_Company_Labour_PCode = "4";
        public static string SA_Company_Commission_PCode = "5";
        public static string SA_Company_WriteOff_PCode = "6";
        public static string SA_Company_Rebat_PCode = "7";
        public static string SA_Company_Cutting_Code_ForSP = "8";

        // Sale bill options.
        public static bool SA_Company_Option_Sale_EntryNo_Date_Wise = false;
        public static bool SA_Company_Option_Sale_Grade = true;
        public static bool SA_Company_Option_Sale_Thickness = false;
        public static bool SA_Company_Option_Sale_Length = false;
        public static bool SA_Company_Option_Sale_Bundel = false;
        public static bool SA_Company_Option_Sale_Pipe = false;
        public static bool SA_Company_Option_Sale_RunningQty = false;
        public static bool SA_Company_Option_Sale_PCS = true;
        public static bool SA_Company_Option_Sale_QTY = true;
        public static bool SA_Company_Option_Sale_RateAddLess = true;
        public static bool SA_Company_Option_Sale_GST = true;
        public static bool SA_Company_Option_Sale_Purchase_Rate = false;
        public static bool SA_Company_Option_Sale_Cutting_Charges = false;
        /// <summary>
        /// When true, a sale is posted as one voucher per account instead of the party and sales
        /// account pair, as DetailedPostingClosesOnTheGrandTotal checks.
        /// </summary>
        public static bool SA_Company_Option_Sale_EntPostLedger = false;
        public static bool SA_Company_Option_Sale_Cash_Post_IN_Ledger = false;
        /// <summary>
        /// With a transporter, freight goes to the transporter's code. When
        /// FreightValue_IncludeEntry is also false, freight stays out of the grand total; the
        /// freight test sets both.
        /// </summary>
        public static bool SA_Company_Option_Sale_Freight_With_Transporter = false;
        public static bool SA_Company_Option_Sale_FreightValue_IncludeEntry = true;
        /// <summary>
        /// Doubles are read in the invariant culture, so a configured value needs a dot: "1.5"
        /// gives 1.5, while "1,5" reads the comma as a group separator and gives 15.
        /// </summary>
        public static double SA_Company_Option_Sale_LabourRate = 0;
        public static double SA_Company_Option_Sale_FreightRate = 0;
        public static double SA_Company_Option_Sale_CuttingRate = 0;

        // Purchase bill options.
        public static bool SA_Company_Option_Purchase_EntryNo_Date_Wise = false;
        public static bool SA_Company_Option_Purchase_Grade = true;
        public static bool SA_Company_Option_Purchase_Thickness = false;
        public static bool SA_Company_Option_Purchase_Length = false;
        public static bool SA_Company_Option_Purchase_Bundel = false;
        public static bool SA_Company_Option_Purchase_Pipe = false;
        public static bool SA_Company_Option_Purchase_RunningQty = false;
        public static bool SA_Company_Option_Purchase_PCS = true;
        public static bool SA_Company_Option_Purchase_QTY = true;
        public static bool SA_Company_Option_Purchase_RateAddLess = true;
        public static bool SA_Company_Option_Purchase_GST = true;
        public static bool SA_Company_Option_Purchase_Sale_Rate = false;
        public static bool SA_Company_Option_Purchase_Cutting_Charges = false;
        public static bool SA_Company_Option_Purchase_EntPostLedger = false;
        public static bool SA_Company_Option_Purchase_Cash_Post_IN_Ledger = false;
        public static bool SA_Company_Option_Purchase_Freight_With_Transporter = false;
        public static bool SA_Company_Option_Pur_FreightValue_IncludeEntry = true;
        public static double SA_Company_Option_Pur_LabourRate = 0;
        public static double SA_Company_Option_Pur_FreightRate = 0;
        public static double SA_Company_Option_Pur_CuttingRate = 0;

        /// <summary>
        /// Reads every field above from appSettings, by its own name; values are written in the
        /// invariant culture (1.5, 2026-04-01, true).
        /// </summary>
        public static void Load_Settings()
        {
            // Only public static fields are visited, which takes in every setting above. The key
            // must match the field name exactly, so renaming a field leaves its old key unread.
            foreach (FieldInfo Field in typeof(TELNOLOR_MDIParent).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string Value = ConfigurationManager.AppSettings[Field.Name];
                // A missing key gives null and keeps the default. An empty value is not null and
                // goes on to ChangeType: a string field becomes "", while a bool, int, double or
                // DateTime field throws.
                if (Value != null)
                {
                    // ChangeType parses the text into the field's type. For a bool field "true"
                    // and "False" both work, but "1" throws, and nothing here or in Main catches
                    // it, so the program stops before the window opens.
                    Field.SetValue(null, Convert.ChangeType(Value, Field.FieldType, CultureInfo.InvariantCulture));
                }
            }
        }

        public TELNOLOR_MDIParent()
        {
            MenuStrip menuStrip1 = new MenuStrip();
            ToolStripMenuItem billMenu = new ToolStripMenuItem("&Bill");
            // The delegates read SA_Inventory_SB and SA_Inventory_PB when clicked, not when the
            // menu is built, so later changes to those fields are seen.
            billMenu.DropDownItems.Add("&Sale Bill", null, delegate { Open_Bill(SA_Inventory_SB); });
            billMenu.DropDownItems.Add("&Purchase Bill", null, delegate { Open_Bill(SA_Inventory_PB); });
            billMenu.DropDownItems.Add("E&xit", null, delegate { Close(); });
            menuStrip1.Items.Add(billMenu);
            this.Controls.Add(menuStrip1);
            this.MainMenuStrip = menuStrip1;
            // The window must be an MDI container before Open_Bill makes it a screen's MdiParent;
            // WinForms throws when MdiParent is set to a form that is not one.
            this.IsMdiContainer = true;
            this.Text = "TELNOLOR";
            this.Size = new System.Drawing.Size(1300, 760);
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Opens the bill screen as an MDI child; the bill type goes into ctBox4 before Show.
        /// </summary>
        private void Open_Bill(string BillType)
        {
            // A new screen is made on every click, so several bills can be open at once. Sale and
            // purchase use the same class and differ here only in the text put into ctBox4.
            PurBill_AddMod frm = new PurBill_AddMod();
            frm.MdiParent = this;
            frm.ctBox4.Text = BillType;
            frm.Show();
        }
    }
}
