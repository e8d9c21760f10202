using System;
using System.Data;
using System.Windows.Forms;
using PelneVia;
using System.Data.SqlClient;

namespace TELNOLOR
{
    public partial class PurBill_AddMod: System.Windows.Forms.Form
    {
        #region Common
        #region DataGridView1 Events Method \ Function

        #region DGV Read-Only ON / OFF
        void ReadOnly_OnOff_DGV(bool OO)
        {
            if (OO == true)
            {
                dgView1.CurrentRow.Cells[ 9].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 10].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 11].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 12].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 14].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 15].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 16].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 20].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 21].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 23].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 24].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 26].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 27].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 28].ReadOnly = false;
                dgView1.CurrentRow.Cells[ 29].ReadOnly = false;
            }
            else 
            {
                dgView1.CurrentRow.Cells[ 9].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 10].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 11].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 12].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 14].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 15].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 16].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 20].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 21].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 23].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 24].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 26].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 27].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 28].ReadOnly = true;
                dgView1.CurrentRow.Cells[ 29].ReadOnly = true;
            }
        }
        #endregion

        #region Cell-Enter Event For Number-Validate
        private void dgView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string tValue = "";
                dgView1.AutoResizeRows();
                
                TELNOLOR.BusinessLayer.DataObject tObj = new TELNOLOR.BusinessLayer.DataObject();
                switch (dgView1.CurrentCell.ColumnIndex)
                {
                    case 0: // Sr.No.
                        break;
                    case 1: // Item_Code_Text
                        break;
                    case 2: // Item_Code
                        break;
                    case 3: // Item Cmbo-cell
                        if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                        {
                            if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Grade == true)
                            {
                                if (dgView1.CurrentRow.Cells[1].Value + string.Empty == "")
                                {
                                    dgView1.CurrentRow.Cells[3].ReadOnly = true;
                                }
                                else
                                {
                                    dgView1.CurrentRow.Cells[3].ReadOnly = false;
                                }

                                try
                                {
                                    tValue = dgView1.Rows[dgView1.CurrentRow.Index].Cells[3].Value.ToString();
                                }
                                catch
                                {
                                    tValue = "";
                                }

                                System.Windows.Forms.DataGridViewComboBoxCell tmpcb1 =
                                    dgView1.Rows[dgView1.CurrentRow.Index].Cells[3] as DataGridViewComboBoxCell;
                                tmpcb1.Items.Clear();
                                tObj.DO_Item_HCode = dgView1.Rows[dgView1.CurrentRow.Index].Cells[2].Value.ToString();
                                DataTable tDT11 = TELNOLOR.DataLayer.DataProvider.Get_Activated_ItemName_From_ItemHeadCode(tObj);
                                foreach (DataRow tDR11 in tDT11.Rows)
                                {
                                    tmpcb1.Items.Add(tDR11["item_name"].ToString());
                                }
                                if (tValue.Length > 0)
                                {
                                    dgView1.Rows[dgView1.CurrentRow.Index].Cells[3].Value = tValue;
                                }
                            }
                            else
                            {
                                dgView1.CurrentRow.Cells[2].Value = "0";
                                dgView1.CurrentRow.Cells[3].ReadOnly = false;
                            }
                        }
                        else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                        {
                            if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Grade == true)
                            {
                                if (dgView1.CurrentRow.Cells[1].Value + string.Empty == "")
                                {
                                    dgView1.CurrentRow.Cells[3].ReadOnly = true;
                                }
                                else
                                {
                                    dgView1.CurrentRow.Cells[3].ReadOnly = false;
                                }

                                try
                                {
                                    tValue = dgView1.Rows[dgView1.CurrentRow.Index].Cells[3].Value.ToString();
                                }
                                catch
                                {
                                    tValue = "";
                                }

                                System.Windows.Forms.DataGridViewComboBoxCell tmpcb1 =
                                    dgView1.Rows[dgView1.CurrentRow.Index].Cells[3] as DataGridViewComboBoxCell;
                                tmpcb1.Items.Clear();
                                tObj.DO_Item_HCode = dgView1.Rows[dgView1.CurrentRow.Index].Cells[2].Value.ToString();
                                DataTable tDT11 = TELNOLOR.DataLayer.DataProvider.Get_Activated_ItemName_From_ItemHeadCode(tObj);
                                foreach (DataRow tDR11 in tDT11.Rows)
                                {
                                    tmpcb1.Items.Add(tDR11["item_name"].ToString());
                                }
                                if (tValue.Length > 0)
                                {
                                    dgView1.Rows[dgView1.CurrentRow.Index].Cells[3].Value = tValue;
                                }
                            }
                            else
                            {
                                dgView1.CurrentRow.Cells[2].Value = "0";
                                dgView1.CurrentRow.Cells[3].ReadOnly = false;
                            }
                        }
                        break;
                    case 4: // Item Packing
                        break;
                    case 5: // Item Qty
                        break;
                    case 6: // Item Free
                        break;
                    case 7: // Units
                        break;
                    case 8: // Basic Packing
                        break;
                    case 9: // Rate
                        break;
                    case 10: // Rate Basic
                        break;
                    case 11: // Amount
                        label32.Text = (Convert.ToDouble(label32.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[11].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                        break;
                    case 12: // Disc.
                        label13.Text = (Convert.ToDouble(label13.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[12].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                        break;
                    case 13: // Tax %
                        break;
                    case 14: // Sub Total
                        break;
                    case 15: // Basic Qty
                        label15.Text = (Convert.ToInt32(label15.Text) - Convert.ToInt32(dgView1.CurrentRow.Cells[15].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit); // Total Qty
                        break;
                    case 16: // Cost / Profit
                        label14.Text = (Convert.ToDouble(label14.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_3Digit); // Total Cost / Total Profit
                        break;
                    case 17:// MRP
                        break;
                    case 18: // Batch No.
                        break;
                    case 19: // Date of Expairy
                        break;
                    case 20: // Customer Rate Basic
                        break;
                    case 21: // Tax Inventory Type
                        try
                        {
                            if (Convert.ToInt32(dgView1.CurrentRow.Cells[15].Value) > 0)
                            {
                                dgView1.CurrentRow.Cells[21].Value = TELNOLOR_MDIParent.SA_InventoryType_S01;
                            }
                            else
                            {
                                dgView1.CurrentRow.Cells[21].Value = TELNOLOR_MDIParent.SA_InventoryType_S04;
                            }
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[21].Value = TELNOLOR_MDIParent.SA_InventoryType_S04;
                        }
                        break;
                    case 22: // Profit / Cost %
                        break;
                    case 23: // Product Tax
                        label16.Text = (Convert.ToDouble(label16.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[23].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit); // Total Tax
                        label18.Text = (Convert.ToDouble(label18.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[23].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit); // Total Amount
                        break;
                    case 24: // Net Profit / Cost 
                        break;
                    case 25: // Tax Tag
                        break;
                    case 26:// SGST
                        break;
                    case 27:// CGST
                        label17.Text = (Convert.ToDouble(label17.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit); // Total Tax
                        label18.Text = (Convert.ToDouble(label18.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit); // Total Amount
                        break;
                    case 28:// IGST
                        label18.Text = (Convert.ToDouble(label18.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit); // Total Amount
                        break;
                    case 29: // Hidden-Col-Final Tax
                        break;
                    default:
                        break;
                }

                if (dgView1.CurrentRow.Cells[4].Value.ToString().Length == 0)
                {
                    ReadOnly_OnOff_DGV(false);
                }
                else
                {
                    ReadOnly_OnOff_DGV(true);
                }
            }
            catch
            {
            }

            Get_Value_IN_DGV1();
        }
        #endregion

        #endregion       
        #endregion
    }
}
