using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using TELNOLOR;

namespace TELNOLOR.Tests
{
    /// <summary>
    /// A fresh company database made from the shipped schema, with a few masters, for one test;
    /// the settings fields are put back as they were when the test ends.
    /// </summary>
    public class Company : IDisposable
    {
        static readonly FieldInfo[] Settings = typeof(TELNOLOR_MDIParent).GetFields(BindingFlags.Public | BindingFlags.Static);
        readonly object[] saved = Settings.Select(f => f.GetValue(null)).ToArray();
        readonly string file = Path.Combine(Path.GetTempPath(), "telnolor-" + Guid.NewGuid().ToString("N") + ".mdb");

        public Company()
        {
            TELNOLOR_MDIParent.SA_Company_DBPath = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file;
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            Sql("INSERT INTO account_info VALUES (10, 'Ram Traders'); INSERT INTO account_info VALUES (11, 'Sales A/c');" +
                "INSERT INTO account_info VALUES (12, 'Purchase A/c'); INSERT INTO account_info VALUES (13, 'Fast Transport');" +
                "INSERT INTO item_head VALUES (1, 'MS Pipe', 10, 5, 2, 1, 1); INSERT INTO item_head VALUES (2, 'Old Head', 0, 0, 0, 0, 0);" +
                "INSERT INTO item_info VALUES (1, 'Pipe 1 inch', 1, 100, 90, 1); INSERT INTO item_info VALUES (2, 'Pipe 2 inch', 1, 200, 180, 1);" +
                "INSERT INTO item_info VALUES (3, 'Pipe 3 inch', 1, 300, 280, 0);");
        }

        public void Sql(string sql)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + file))
            {
                con.Open();
                new SqliteCommand(sql, con).ExecuteNonQuery();
            }
        }

        public DataTable Query(string sql)
        {
            DataTable table = new DataTable();
            using (SqliteConnection con = new SqliteConnection("Data Source=" + file))
            {
                new SqliteDataAdapter(sql, con).Fill(table);
            }
            return table;
        }

        public object Scalar(string sql)
        {
            return Query(sql).Rows[0][0];
        }

        public virtual void Dispose()
        {
            for (int i = 0; i < Settings.Length; i++)
                Settings[i].SetValue(null, saved[i]);
            File.Delete(file);
        }
    }

    /// <summary>
    /// Answers the message boxes that come up while it lives, in order, as a user would click,
    /// and keeps their texts.
    /// </summary>
    public class MessageBoxAnswers : IDisposable
    {
        readonly Queue<DialogResult> answers;
        readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Texts = new List<string>();

        public MessageBoxAnswers(params DialogResult[] answers)
        {
            this.answers = new Queue<DialogResult>(answers);
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                    {
                        Texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.DialogResult = this.answers.Count > 0 ? this.answers.Dequeue() : DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>Drives the bill screen as the main window's menu opens it.</summary>
    public class BillScreen
    {
        public readonly TELNOLOR_MDIParent Main = new TELNOLOR_MDIParent();
        public readonly PurBill_AddMod Form;

        /// <summary>Opens the screen from the main window's menu, as a user does.</summary>
        public BillScreen(string menuText)
        {
            Main.Show();
            ToolStripMenuItem bill = (ToolStripMenuItem)Main.MainMenuStrip.Items[0];
            bill.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text.Replace("&", "") == menuText).PerformClick();
            Form = (PurBill_AddMod)Main.MdiChildren.Single();
            Application.DoEvents();
        }

        /// <summary>A direct open: the caller sets the bill type and id before Show.</summary>
        public BillScreen(string billType, string id)
        {
            Main.Show();
            Form = new PurBill_AddMod();
            Form.MdiParent = Main;
            Form.ctBox4.Text = billType;
            Form.ntBox2.Text = id;
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(PurBill_AddMod).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
        }

        public Control this[string name]
        {
            get { return Get<Control>(name); }
        }

        public DataGridView Grid
        {
            get { return Get<DataGridView>("dgView1"); }
        }

        /// <summary>Focus passes into a box and out again, as Tab does.</summary>
        public void Type(string box, string text)
        {
            Control control = this[box];
            control.Focus();
            Application.DoEvents();
            control.Text = text;
            Get<Control>("ctBox2").Focus();
            Application.DoEvents();
        }

        /// <summary>Enters a grid cell, puts a value in it and leaves it for the next one.</summary>
        public void Cell(int row, int column, object value)
        {
            Grid.CurrentCell = Grid[column, row];
            Application.DoEvents();
            if (value != null)
            {
                // Typed into the cell's editor, as a user does; the grid commits it on leaving.
                ComboBox combo = Grid.EditingControl as ComboBox;
                if (combo != null)
                    combo.SelectedItem = value;
                else if (Grid.EditingControl != null)
                    Grid.EditingControl.Text = value.ToString();
                else
                    Grid[column, row].Value = value;
            }
            Grid.CurrentCell = Grid[29, row];
            Application.DoEvents();
        }

        /// <summary>A new item row, filled as a user goes through it.</summary>
        public void AddItem(string grade, string item, string pcs, string qty, string gst)
        {
            int row = Grid.Rows.Add();
            Cell(row, 1, grade);
            Cell(row, 3, item);
            Cell(row, 15, pcs);
            Cell(row, 16, qty);
            Cell(row, 17, null);
            Cell(row, 21, null);
            Cell(row, 26, gst);
        }

        public List<string> Save(params DialogResult[] answers)
        {
            using (MessageBoxAnswers boxes = new MessageBoxAnswers(answers))
            {
                Get<Button>("button1").PerformClick();
                Application.DoEvents();
                return boxes.Texts;
            }
        }

        public void Close()
        {
            Main.Close();
            Main.Dispose();
        }
    }
}
