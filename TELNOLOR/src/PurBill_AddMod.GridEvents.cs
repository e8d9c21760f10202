/*
 * Reacts to edits in the item grid dgView1. When a cell passes validation, the branch for its
 * column does several things: it rewrites the typed text in a fixed number format, looks up codes
 * and rates through DataLayer.DataProvider, works out the line amount and a percentage charge, and
 * adds values into running-total labels on the form; Get_Value_IN_DGV1 is called afterwards. The
 * other grid handlers make sure that handler reads what was actually typed: the edited value, the
 * column read-only flags and the placeholder new row. RunningQuantity, SaleItems_SRNo, the total
 * labels and ctBox4 are shared with the rest of the form, and ctBox4's text chooses between the
 * sale-side and purchase-side rules.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PelneVia;
namespace TELNOLOR
{
    public partial class PurBill_AddMod : Form
    {
        /// <summary>
        /// Chooses its branch from the current cell's column, not from e.ColumnIndex, and every
        /// branch works on CurrentRow. It therefore relies on the current cell still being the
        /// validated one. Columns with a bare break, and columns not listed, change nothing. An
        /// exception escaping a branch is swallowed by the outer catch, so that branch's later
        /// steps are skipped, while Get_Value_IN_DGV1 still runs.
        /// </summary>
        private void dgView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                TELNOLOR.BusinessLayer.DataObject ObjData = new TELNOLOR.BusinessLayer.DataObject();
                switch (dgView1.CurrentCell.ColumnIndex)
                {
                    case 0: break;
                    // Column 1 holds a name that is looked up as an item head, and its ih_code
                    // goes into column 2. Columns 18 and 19 come from the head's ih_sadd and
                    // ih_sless when ctBox4 reads SA_Inventory_SB, and otherwise from ih_padd and
                    // ih_pless; each pair is "0.00" when the company option for that side is off.
                    case 1:
                        try
                        {
                            // If several rows match the name, each is written in turn, so the last
                            // one wins. If none match, column 2 keeps its earlier value. A failed
                            // lookup or conversion is ignored by the inner catch.
                            DataTable DtItemHeads = TELNOLOR.DataLayer.DataProvider.Get_ItemHead_Info_From_ItemHeadName(dgView1.Rows[dgView1.CurrentRow.Index].Cells[1].Value.ToString());
                            foreach (DataRow sr in DtItemHeads.Rows)
                            {
                                dgView1.CurrentRow.Cells[2].Value = sr["ih_code"].ToString();
                                if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                                {
                                    if (TELNOLOR_MDIParent.SA_Company_Option_Sale_RateAddLess)
                                    {
                                        dgView1.CurrentRow.Cells[18].Value = Convert.ToDouble(sr["ih_sadd"].ToString()).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                                        dgView1.CurrentRow.Cells[19].Value = Convert.ToDouble(sr["ih_sless"].ToString()).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                                    }
                                    else
                                        dgView1.CurrentRow.Cells[18].Value = dgView1.CurrentRow.Cells[19].Value = "0.00";
                                }
                                else
                                {
                                    if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_RateAddLess)
                                    {
                                        dgView1.CurrentRow.Cells[18].Value = Convert.ToDouble(sr["ih_padd"].ToString()).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                                        dgView1.CurrentRow.Cells[19].Value = Convert.ToDouble(sr["ih_pless"].ToString()).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                                    }
                                    else
                                        dgView1.CurrentRow.Cells[18].Value = dgView1.CurrentRow.Cells[19].Value = "0.00";
                                }
                            }
                        }
                        catch { }
                        // An empty code makes column 3 read-only, so no item can be entered for an
                        // unknown head, and warns the user; a found code makes column 3 editable
                        // again. A null column 2 makes ToString throw here, and the outer catch
                        // absorbs it.
                        if (dgView1.CurrentRow.Cells[2].Value.ToString().Length == 0)
                        {
                            dgView1.CurrentRow.Cells[3].ReadOnly = true;
                            MessageBox.Show("SORRY, Grade not found, please try again.", TELNOLOR_MDIParent.Message_Heading, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                            dgView1.CurrentRow.Cells[3].ReadOnly = false;
                        break;
                    case 2:
                        break;
                    // Column 3: the item name is turned into an item code in column 4. Whether a
                    // code was found decides the ReadOnly_OnOff_DGV argument and whether label28
                    // shows Get_ClosingStock for that code at dtPicker1's date.
                    case 3:
                        try
                        {
                            dgView1.CurrentRow.Cells[4].Value = DataLayer.DataProvider.Get_ItemCode_From_ItemName(dgView1.CurrentRow.Cells[3].Value.ToString());
                        }
                        catch
                        {
                        }
                        if ((dgView1.CurrentRow.Cells[4].Value + string.Empty).Length == 0)
                        {
                            ReadOnly_OnOff_DGV(false);
                            this.label28.Text = "";
                        }
                        else
                        {
                            ReadOnly_OnOff_DGV(true);
                            this.label28.Text = Get_ClosingStock(dgView1.CurrentRow.Cells[4].Value.ToString(), dtPicker1.Value);
                        }
                        // A row with no serial in column 0 gets SaleItems_SRNo after it is
                        // pre-incremented. The counter is form-wide, and a row keeps its first
                        // serial on later edits. Example: a counter of 4 writes "5" and leaves the
                        // counter at 5.
                        if ((dgView1.CurrentRow.Cells[0].Value + string.Empty).Length == 0) dgView1.CurrentRow.Cells[0].Value = (++SaleItems_SRNo).ToString();
                        try
                        {
                            dgView1.CurrentRow.Cells[17].Value = dgView1.CurrentRow.Cells[20].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[17].Value = dgView1.CurrentRow.Cells[20].Value = "0.00";
                        }
                        // A stored rate is fetched only for a known item whose rate is still zero.
                        // ctBox4 picks the side, and the company option for that side switches to
                        // the other side's rate: on the SA_Inventory_SB side "SAL" is normal and
                        // "PUR" is used with the option; on the SA_Inventory_PB side it is the
                        // reverse. Any other ctBox4 text fetches nothing. The else branch moves
                        // focus to ctBox2.
                        if ((dgView1.CurrentRow.Cells[4].Value + string.Empty).Length > 0 && Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value) == 0)
                        {
                            if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                            {
                                if (TELNOLOR_MDIParent.SA_Company_Option_Sale_Purchase_Rate)
                                    dgView1.CurrentRow.Cells[17].Value = dgView1.CurrentRow.Cells[20].Value = (Convert.ToDouble(TELNOLOR.DataLayer.DataProvider.Get_ItemRate_From_ItemName_Through_ItemCode("PUR", dgView1.CurrentRow.Cells[4].Value.ToString()))).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                                else
                                    dgView1.CurrentRow.Cells[17].Value = dgView1.CurrentRow.Cells[20].Value = (Convert.ToDouble(TELNOLOR.DataLayer.DataProvider.Get_ItemRate_From_ItemName_Through_ItemCode("SAL", dgView1.CurrentRow.Cells[4].Value.ToString()))).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                            }
                            else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                            {
                                if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_Sale_Rate)
                                    dgView1.CurrentRow.Cells[17].Value = dgView1.CurrentRow.Cells[20].Value = (Convert.ToDouble(TELNOLOR.DataLayer.DataProvider.Get_ItemRate_From_ItemName_Through_ItemCode("SAL", dgView1.CurrentRow.Cells[4].Value.ToString()))).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                                else
                                    dgView1.CurrentRow.Cells[17].Value = dgView1.CurrentRow.Cells[20].Value = (Convert.ToDouble(TELNOLOR.DataLayer.DataProvider.Get_ItemRate_From_ItemName_Through_ItemCode("PUR", dgView1.CurrentRow.Cells[4].Value.ToString()))).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                            }
                        }
                        else
                            ctBox2.Focus();
                        break;
                    case 4:
                        break;
                    case 5:
                        break;
                    case 6:
                        break;
                    case 7:
                        break;
                    case 8:
                        break;
                    case 9:
                        // Columns 9 to 12 first rewrite their own text: column 9 with the
                        // two-digit format, and columns 10 to 12 with plain double ToString. Bad
                        // input falls back to zero.
                        try
                        {
                            dgView1.CurrentRow.Cells[9].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[9].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[9].Value = "0.00";
                        }
                        break;
                    case 10:
                        try
                        {
                            dgView1.CurrentRow.Cells[10].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[10].Value.ToString())).ToString();
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[10].Value = "0";
                        }
                        break;
                    case 11:
                        try
                        {
                            dgView1.CurrentRow.Cells[11].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[11].Value.ToString())).ToString();

                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[11].Value = "0";
                        }
                        // label32.Text must parse as a number, or the exception goes to the outer
                        // catch. The cell's current value is added to the label's total; for
                        // example, a label of 10 and a cell of 3 give 13.
                        label32.Text = (Convert.ToDouble(label32.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[11].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                        break;
                    case 12:
                        try
                        {
                            dgView1.CurrentRow.Cells[12].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[12].Value.ToString())).ToString();
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[12].Value = "0";
                        }
                        // Column 12 feeds label13 in the same way that column 11 feeds label32.
                        label13.Text = (Convert.ToDouble(label13.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[12].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                        break;
                    case 13:
                        break;
                    case 14:
                        try
                        {
                            // Column 14 is treated as a running reading, with column 30 holding
                            // its last formatted value; the != compares the two cell values as
                            // object references, not as numbers. The step from RunningQuantity
                            // goes into column 16 and is added to label14. Example:
                            // RunningQuantity 10 and a reading of 25 give 15 in column 16, raise
                            // label14 by 15 and leave RunningQuantity at 25.
                            if (dgView1.CurrentRow.Cells[14].Value != dgView1.CurrentRow.Cells[30].Value)
                            {
                                // The conversion runs before either cell is assigned, so
                                // non-numeric text changes nothing here, and the empty catch hides
                                // the error.
                                dgView1.CurrentRow.Cells[14].Value = dgView1.CurrentRow.Cells[30].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[14].Value)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_3Digit);
                                dgView1.CurrentRow.Cells[16].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[14].Value) - RunningQuantity).ToString();
                                RunningQuantity = Convert.ToDouble(dgView1.CurrentRow.Cells[14].Value);
                                label14.Text = (Convert.ToDouble(label14.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_3Digit);
                            }
                        }
                        catch
                        {
                        }
                        break;
                    case 15:
                        try
                        {
                            // Convert.ToInt32 on a string accepts whole numbers only, so text such
                            // as "2.5" throws and column 15 becomes "0". The value is then added
                            // into label15, and Get_Taxa_Total_DGV1 recomputes.
                            dgView1.CurrentRow.Cells[15].Value = (Convert.ToInt32(dgView1.CurrentRow.Cells[15].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[15].Value = "0";
                        }
                        label15.Text = (Convert.ToDouble(label15.Text) + Convert.ToInt32(dgView1.CurrentRow.Cells[15].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                        Get_Taxa_Total_DGV1();
                        break;
                    case 16:
                        try
                        {
                            // Column 16 uses the three-digit format and falls back to "0.000". It
                            // is added into label14, which the column 14 branch also feeds, and
                            // then Get_Taxa_Total_DGV1 recomputes.
                            dgView1.CurrentRow.Cells[16].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_3Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[16].Value = "0.000";
                        }
                        label14.Text = (Convert.ToDouble(label14.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_3Digit);
                        Get_Taxa_Total_DGV1();
                        break;
                    case 17:
                        try
                        {
                            // Columns 17, 18 and 19 are filled by the column 1 and column 3
                            // branches. Each one, after reformatting, calls
                            // Get_FinalRate_from_ListRate again.
                            dgView1.CurrentRow.Cells[17].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[17].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[17].Value = "0.00";
                        }
                        Get_FinalRate_from_ListRate();
                        break;
                    case 18:
                        try
                        {
                            dgView1.CurrentRow.Cells[18].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[18].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[18].Value = "0.00";
                        }
                        Get_FinalRate_from_ListRate();
                        break;
                    case 19:
                        try
                        {
                            dgView1.CurrentRow.Cells[19].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[19].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[19].Value = "0.00";
                        }
                        Get_FinalRate_from_ListRate();
                        break;
                    case 20:
                        try
                        {
                            // Column 20 is the rate that the column 3 branch also copies into
                            // column 17. After it is reformatted, Get_Taxa_Total_DGV1 recomputes.
                            dgView1.CurrentRow.Cells[20].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[20].Value = "0.00";
                        }
                        Get_Taxa_Total_DGV1();
                        break;
                    case 21:
                        // The type in column 21 decides which quantity is multiplied by the rate
                        // in column 20 to give the amount in column 23: column 15 for
                        // SA_InventoryType_S01, column 16 otherwise. With both the PCS and QTY
                        // options on, any type other than S01 uses column 16. With one option on,
                        // only S01 or only S04 gives an amount. Any other combination leaves
                        // column 23 as it was.
                        if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_SB)
                        {
                            if (TELNOLOR_MDIParent.SA_Company_Option_Sale_PCS && TELNOLOR_MDIParent.SA_Company_Option_Sale_QTY)
                            {
                                if (dgView1.CurrentRow.Cells[21].Value.ToString() == TELNOLOR_MDIParent.SA_InventoryType_S01)
                                {
                                    // MidpointRounding.AwayFromZero sends halves away from zero.
                                    // For example, at two digits 0.5 × 0.25 = 0.125 becomes 0.13,
                                    // where the default to-even rounding would give 0.12.
                                    dgView1.CurrentRow.Cells[23].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[15].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value), TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                                }
                                else
                                    dgView1.CurrentRow.Cells[23].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value), TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                            }
                            else if (TELNOLOR_MDIParent.SA_Company_Option_Sale_PCS && dgView1.CurrentRow.Cells[21].Value.ToString() == TELNOLOR_MDIParent.SA_InventoryType_S01)
                            {
                                dgView1.CurrentRow.Cells[23].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[15].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value), TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                            }
                            else if (TELNOLOR_MDIParent.SA_Company_Option_Sale_QTY && dgView1.CurrentRow.Cells[21].Value.ToString() == TELNOLOR_MDIParent.SA_InventoryType_S04)
                            {
                                dgView1.CurrentRow.Cells[23].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value), TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                            }
                        }
                        else if (ctBox4.Text == TELNOLOR_MDIParent.SA_Inventory_PB)
                        {
                            if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_PCS && TELNOLOR_MDIParent.SA_Company_Option_Purchase_QTY)
                            {
                                if (dgView1.CurrentRow.Cells[21].Value.ToString() == TELNOLOR_MDIParent.SA_InventoryType_S01)
                                {
                                    dgView1.CurrentRow.Cells[23].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[15].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value), TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                                }
                                else
                                    dgView1.CurrentRow.Cells[23].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value), TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                            }
                            else if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_PCS && dgView1.CurrentRow.Cells[21].Value.ToString() == TELNOLOR_MDIParent.SA_InventoryType_S01)
                            {
                                dgView1.CurrentRow.Cells[23].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[15].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value), TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                            }
                            else if (TELNOLOR_MDIParent.SA_Company_Option_Purchase_QTY && dgView1.CurrentRow.Cells[21].Value.ToString() == TELNOLOR_MDIParent.SA_InventoryType_S04)
                            {
                                dgView1.CurrentRow.Cells[23].Value = (Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[20].Value), TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero)).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                            }
                        }
                        break;
                    case 22:
                        break;
                    case 23:
                        // An amount typed in column 23 is reformatted first, falling back to
                        // "0.00" on bad input, so the additions below always get a number.
                        try
                        {
                            dgView1.CurrentRow.Cells[23].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[23].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[23].Value = "0.00";
                        }
                        // The amount is added to both label16 and label18, each shown with 2
                        // decimals.
                        label16.Text = (Convert.ToDouble(label16.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[23].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        label18.Text = (Convert.ToDouble(label18.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[23].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        break;
                    case 24:
                        break;
                    case 25:
                        break;
                    case 26:
                        // Column 26 is a percentage of the column 23 amount, and its result lives
                        // in column 27. The old column 27 value is taken out of label17 and
                        // label18 before the new one is added, so the labels move only by the
                        // difference. Example: 5 on an amount of 200.00 gives 10.00; if column 27
                        // held 8.00, both labels rise by 2.00.
                        try
                        {
                            dgView1.CurrentRow.Cells[26].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[26].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[26].Value = "0.00";
                        }
                        // A null column 27 makes this first subtraction throw. The outer catch
                        // then leaves column 27 and both labels unchanged, although column 26 has
                        // already been reformatted.
                        label17.Text = (Convert.ToDouble(label17.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        label18.Text = (Convert.ToDouble(label18.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        dgView1.CurrentRow.Cells[27].Value = Math.Round(Convert.ToDouble(dgView1.CurrentRow.Cells[23].Value) * Convert.ToDouble(dgView1.CurrentRow.Cells[26].Value) / 100, TELNOLOR_MDIParent.SA_RoudofInvoiceRate2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        label17.Text = (Convert.ToDouble(label17.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        label18.Text = (Convert.ToDouble(label18.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        break;
                    case 27:
                        // A value typed directly into column 27 is reformatted and then added into
                        // both label17 and label18.
                        try
                        {
                            dgView1.CurrentRow.Cells[27].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[27].Value = "0.00";
                        }
                        label17.Text = (Convert.ToDouble(label17.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        label18.Text = (Convert.ToDouble(label18.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        break;
                    case 28:
                        try
                        {
                            dgView1.CurrentRow.Cells[28].Value = (Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        }
                        catch
                        {
                            dgView1.CurrentRow.Cells[28].Value = "0.00";
                        }
                        // Column 28 is added into label18 only, unlike column 27, which also feeds
                        // label17.
                        label18.Text = (Convert.ToDouble(label18.Text) + Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit);
                        break;
                    // Each quote becomes a space, so the text keeps its length; for example, 5'6
                    // becomes "5 6". A null column 29 throws on ToString and goes to the outer
                    // catch.
                    case 29:
                        // To Remove " Symbol
                        dgView1.CurrentRow.Cells[29].Value = dgView1.CurrentRow.Cells[29].Value.ToString().Replace("\"", " ");
                        // To Remove ' Symbol
                        dgView1.CurrentRow.Cells[29].Value = dgView1.CurrentRow.Cells[29].Value.ToString().Replace("'", " ");
                        break;
                }
            }
            catch { }
            // Runs after every branch, including columns that did nothing and branches cut short
            // by the outer catch.
            Get_Value_IN_DGV1();
        }

        /// <summary>
        /// Mono's DataGridView raises CellValidated before it puts the edited value into the cell.
        /// The value is put in here, so dgView1_CellValidated reads what was typed, as on .NET.
        /// </summary>
        private void dgView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a cell in edit mode has a pending value; outside edit mode the cell is left
            // alone. e.FormattedValue is the editor's value before it is parsed to the cell's
            // type, and that object is what CellValidated reads next.
            if (dgView1.IsCurrentCellInEditMode)
            {
                dgView1.CurrentCell.Value = e.FormattedValue;
            }
        }

        /// <summary>
        /// Mono edits a cell only when its column is not read-only, where .NET lets the cell's own
        /// flag decide, as ReadOnly_OnOff_DGV sets it on every CellEnter. Each column's read-only
        /// flag is therefore left to its cells.
        /// </summary>
        private void dgView1_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            e.Column.ReadOnly = false;
        }

        /// <summary>
        /// Mono keeps the row being typed into apart from the grid's rows until its edit ends, so
        /// dgView1_CellValidated would not see what was typed there. Entering the new row therefore
        /// makes it a real row at once, as .NET does on the first key.
        /// </summary>
        private void dgView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the placeholder row at the bottom triggers this; entering an ordinary row does
            // nothing.
            if (dgView1.Rows[e.RowIndex].IsNewRow)
            {
                int Column = e.ColumnIndex;
                // The change of CurrentCell is posted with BeginInvoke, so it runs after this
                // event returns rather than while the grid is still entering the row. Rows.Add()
                // returns the index of the added row, and the copied column index puts the current
                // cell in the column the user entered.
                BeginInvoke(new MethodInvoker(delegate { dgView1.CurrentCell = dgView1[Column, dgView1.Rows.Add()]; }));
            }
        }

        /// <summary>
        /// Pressing Escape while dgView1 receives the key moves focus to ctBox2. The column 3
        /// branch also focuses ctBox2 when it fetches no stored rate.
        /// </summary>
        private void dgView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ctBox2.Focus();
            }
        }
    }
}
