/*
 * Builds one demo window by hand. Seven PelneVia controls get fixed positions, take their tab
 * order from their place in one array, and are added to the form with a caption label beside each
 * of the first six. The two grid controls get their three columns only in the Shown handler.
 * Application.Run then blocks until the form closes.
 */
using System;
using System.Windows.Forms;
using PelneVia;

namespace PelneVia.Example
{
    // Puts each of PelneVia's input controls on one form; Enter moves on through them.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "PelneVia controls", Width = 620, Height = 590 };
            CTBox ctBox = new CTBox { Left = 150, Top = 10, Width = 200 };
            NTBox ntBox = new NTBox { Left = 150, Top = 45, Width = 200 };
            CBBox cbBox = new CBBox { Left = 150, Top = 80, Width = 200 };
            cbBox.Items.AddRange(new object[] { "Cash", "Credit" });
            DGView dgView = new DGView { Left = 150, Top = 120, Width = 440, Height = 130 };
            DGV_Second dgvSecond = new DGV_Second { Left = 150, Top = 260, Width = 440, Height = 130 };
            LBox lBox = new LBox { Left = 150, Top = 400, Width = 200, Height = 100 };
            lBox.Items.AddRange(new object[] { "One", "Two", "Three" });
            LBoxName lBoxName = new LBoxName { Left = 390, Top = 400, Width = 200, Height = 100 };
            lBoxName.Items.AddRange(new object[] { "Alpha", "Beta" });
            // The order of this array is the tab order, since TabIndex is set from each control's
            // position: ctBox is 0 and lBoxName is 6.
            Control[] controls = { ctBox, ntBox, cbBox, dgView, dgvSecond, lBox, lBoxName };
            string[] captions = { "CTBox", "NTBox", "CBBox", "DGView", "DGV_Second", "LBox / LBoxName" };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].TabIndex = i;
                form.Controls.Add(controls[i]);
                // There are six captions for seven controls. lBox and lBoxName sit side by side at
                // Top 400, so one label covers both, and this test skips a label for lBoxName at
                // index 6.
                if (i < captions.Length)
                    form.Controls.Add(new Label { Text = captions[i], Left = 10, Top = controls[i].Top, Width = 130 });
            }
            // DGView and DGV_Second clear their columns when they are created, so columns are
            // added once the form is shown.
            form.Shown += delegate
            {
                foreach (DataGridView grid in new DataGridView[] { dgView, dgvSecond })
                {
                    grid.Columns.Add("item", "Item");
                    grid.Columns.Add("qty", "Qty");
                    grid.Columns.Add("rate", "Rate");
                    // EditOnEnter starts editing as soon as a cell gets focus, so typing goes
                    // straight into the cell without a key or click to begin the edit.
                    grid.EditMode = DataGridViewEditMode.EditOnEnter;
                }
            };
            Application.Run(form);
        }
    }
}
