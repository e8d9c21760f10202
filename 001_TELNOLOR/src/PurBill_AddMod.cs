using System;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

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
                                ntBox2.Text = DataLayer.DataProvider.Get_SaleBill_ID_With_DateWise(ntBox1.Text.ToString(), dtPicker1.Value);
                                // An empty id means no bill has this number and the form stays in
                                // entry mode for a new bill.
                                if (ntBox2.Text.Length > 0)
                                {
                                    Get_SaleBill_Info(ntBox2.Text);
                                }
                            }
                            else
                            {
                                ntBox2.Text = DataLayer.DataProvider.Get_SaleBill_ID(ntBox1.Text.ToString());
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
                                ntBox2.Text = DataLayer.DataProvider.Get_PurchaseBill_ID_With_DateWise(ntBox1.Text.ToString(), dtPicker1.Value);
                                if (ntBox2.Text.Length > 0)
                                {
                                    Get_PurchaseBill_Info(ntBox2.Text);
                                }
                            }
                            else
                            {
                                ntBox2.Text = DataLayer.DataProvider.Get_PurchaseBill_ID(ntBox1.Text.ToString());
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

    }   
}
