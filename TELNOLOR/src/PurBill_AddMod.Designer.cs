using System;
using System.Data;
using System.Windows.Forms;
using PelneVia;

namespace TELNOLOR
{
    public partial class PurBill_AddMod: System.Windows.Forms.Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.dtPicker1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.ntBox1 = new PelneVia.NTBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbBox1 = new PelneVia.CBBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbBox3 = new PelneVia.CBBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ctBox1 = new PelneVia.CTBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dtPicker2 = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.ntBox4 = new PelneVia.NTBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBox4 = new PelneVia.CBBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ctBox3 = new PelneVia.CTBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ctBox5 = new PelneVia.CTBox();
            this.label28 = new System.Windows.Forms.Label();
            this.ctBox4 = new PelneVia.CTBox();
            this.ntBox2 = new PelneVia.NTBox();
            this.ntBox3 = new PelneVia.NTBox();
            this.ntBox11 = new PelneVia.NTBox();
            this.ntBox13 = new PelneVia.NTBox();
            this.dgView1 = new PelneVia.DGView();
            this.label12 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.ctBox2 = new PelneVia.CTBox();
            this.label23 = new System.Windows.Forms.Label();
            this.ntBox5 = new PelneVia.NTBox();
            this.label24 = new System.Windows.Forms.Label();
            this.ntBox17 = new PelneVia.NTBox();
            this.ntBox6 = new PelneVia.NTBox();
            this.label26 = new System.Windows.Forms.Label();
            this.ntBox12 = new PelneVia.NTBox();
            this.ntBox7 = new PelneVia.NTBox();
            this.label27 = new System.Windows.Forms.Label();
            this.ntBox8 = new PelneVia.NTBox();
            this.label30 = new System.Windows.Forms.Label();
            this.ntBox9 = new PelneVia.NTBox();
            this.label31 = new System.Windows.Forms.Label();
            this.ntBox10 = new PelneVia.NTBox();
            this.label36 = new System.Windows.Forms.Label();
            this.ntBox15 = new PelneVia.NTBox();
            this.ntBox16 = new PelneVia.NTBox();
            this.label33 = new System.Windows.Forms.Label();
            this.ntBox14 = new PelneVia.NTBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.dgView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 22);
            this.label2.TabStop = false;
            this.label2.Text = "Date";
            // 
            // dtPicker1
            // 
            this.dtPicker1.Location = new System.Drawing.Point(70, 10);
            this.dtPicker1.Name = "dtPicker1";
            this.dtPicker1.Size = new System.Drawing.Size(130, 26);
            this.dtPicker1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(215, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 22);
            this.label1.TabStop = false;
            this.label1.Text = "Bill No.";
            // 
            // ntBox1
            // 
            this.ntBox1.Location = new System.Drawing.Point(315, 10);
            this.ntBox1.Name = "ntBox1";
            this.ntBox1.Size = new System.Drawing.Size(80, 26);
            this.ntBox1.TabIndex = 1;
            this.ntBox1.Enter += new System.EventHandler(this.ntBox1_Enter);
            this.ntBox1.Leave += new System.EventHandler(this.ntBox1_Leave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(410, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 22);
            this.label4.TabStop = false;
            this.label4.Text = "Party";
            // 
            // cbBox1
            // 
            this.cbBox1.Location = new System.Drawing.Point(470, 10);
            this.cbBox1.Name = "cbBox1";
            this.cbBox1.Size = new System.Drawing.Size(300, 26);
            this.cbBox1.TabIndex = 2;
            this.cbBox1.TextChanged += new System.EventHandler(this.Account_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(785, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 22);
            this.label5.TabStop = false;
            this.label5.Text = "Nature";
            // 
            // cbBox3
            // 
            this.cbBox3.Location = new System.Drawing.Point(845, 10);
            this.cbBox3.Name = "cbBox3";
            this.cbBox3.Size = new System.Drawing.Size(120, 26);
            this.cbBox3.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 22);
            this.label6.TabStop = false;
            this.label6.Text = "Party Bill No.";
            // 
            // ctBox1
            // 
            this.ctBox1.Location = new System.Drawing.Point(120, 45);
            this.ctBox1.Name = "ctBox1";
            this.ctBox1.Size = new System.Drawing.Size(120, 26);
            this.ctBox1.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(255, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 22);
            this.label7.TabStop = false;
            this.label7.Text = "Bill Date";
            // 
            // dtPicker2
            // 
            this.dtPicker2.Location = new System.Drawing.Point(325, 45);
            this.dtPicker2.Name = "dtPicker2";
            this.dtPicker2.Size = new System.Drawing.Size(130, 26);
            this.dtPicker2.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(470, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 22);
            this.label8.TabStop = false;
            this.label8.Text = "Bill Amount";
            // 
            // ntBox4
            // 
            this.ntBox4.Location = new System.Drawing.Point(565, 45);
            this.ntBox4.Name = "ntBox4";
            this.ntBox4.Size = new System.Drawing.Size(110, 26);
            this.ntBox4.TabIndex = 6;
            this.ntBox4.TextChanged += new System.EventHandler(this.Charges_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(690, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 22);
            this.label3.TabStop = false;
            this.label3.Text = "Account";
            // 
            // cbBox4
            // 
            this.cbBox4.Location = new System.Drawing.Point(780, 45);
            this.cbBox4.Name = "cbBox4";
            this.cbBox4.Size = new System.Drawing.Size(260, 26);
            this.cbBox4.TabIndex = 7;
            this.cbBox4.TextChanged += new System.EventHandler(this.Account_TextChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 22);
            this.label9.TabStop = false;
            this.label9.Text = "Vehicle";
            // 
            // ctBox3
            // 
            this.ctBox3.Location = new System.Drawing.Point(70, 80);
            this.ctBox3.Name = "ctBox3";
            this.ctBox3.Size = new System.Drawing.Size(130, 26);
            this.ctBox3.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(215, 82);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 22);
            this.label10.TabStop = false;
            this.label10.Text = "Transporter";
            // 
            // ctBox5
            // 
            this.ctBox5.Location = new System.Drawing.Point(310, 80);
            this.ctBox5.Name = "ctBox5";
            this.ctBox5.Size = new System.Drawing.Size(250, 26);
            this.ctBox5.TabIndex = 9;
            this.ctBox5.TextChanged += new System.EventHandler(this.ctBox5_TextChanged);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(575, 82);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(460, 22);
            this.label28.TabStop = false;
            this.label28.Text = "";
            // 
            // ctBox4
            // 
            this.ctBox4.Location = new System.Drawing.Point(1050, 10);
            this.ctBox4.Name = "ctBox4";
            this.ctBox4.Size = new System.Drawing.Size(60, 26);
            this.ctBox4.TabStop = false;
            // 
            // ntBox2
            // 
            this.ntBox2.Location = new System.Drawing.Point(1050, 45);
            this.ntBox2.Name = "ntBox2";
            this.ntBox2.Size = new System.Drawing.Size(60, 26);
            this.ntBox2.TabStop = false;
            // 
            // ntBox3
            // 
            this.ntBox3.Location = new System.Drawing.Point(1115, 45);
            this.ntBox3.Name = "ntBox3";
            this.ntBox3.Size = new System.Drawing.Size(60, 26);
            this.ntBox3.TabStop = false;
            // 
            // ntBox11
            // 
            this.ntBox11.Location = new System.Drawing.Point(1115, 10);
            this.ntBox11.Name = "ntBox11";
            this.ntBox11.Size = new System.Drawing.Size(60, 26);
            this.ntBox11.TabStop = false;
            // 
            // ntBox13
            // 
            this.ntBox13.Location = new System.Drawing.Point(1115, 80);
            this.ntBox13.Name = "ntBox13";
            this.ntBox13.Size = new System.Drawing.Size(60, 26);
            this.ntBox13.TabStop = false;
            // 
            // dgView1
            // 
            this.dgView1.Location = new System.Drawing.Point(10, 115);
            this.dgView1.Name = "dgView1";
            this.dgView1.Size = new System.Drawing.Size(1240, 300);
            this.dgView1.TabIndex = 10;
            this.dgView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgView1_CellEnter);
            this.dgView1.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgView1_ColumnAdded);
            this.dgView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgView1_RowEnter);
            this.dgView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgView1_CellValidating);
            this.dgView1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgView1_CellValidated);
            this.dgView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgView1_KeyDown);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 422);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 22);
            this.label12.TabStop = false;
            this.label12.Text = "Pcs / Qty";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(85, 422);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 22);
            this.label15.TabStop = false;
            this.label15.Text = "0";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(150, 422);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 22);
            this.label14.TabStop = false;
            this.label14.Text = "0.000";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(250, 422);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 22);
            this.label29.TabStop = false;
            this.label29.Text = "Bundel";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(310, 422);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 22);
            this.label32.TabStop = false;
            this.label32.Text = "0";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(380, 422);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 22);
            this.label11.TabStop = false;
            this.label11.Text = "Pipe";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(425, 422);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 22);
            this.label13.TabStop = false;
            this.label13.Text = "0";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(500, 422);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 22);
            this.label21.TabStop = false;
            this.label21.Text = "Taxable";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(565, 422);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 22);
            this.label16.TabStop = false;
            this.label16.Text = "0.00";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(690, 422);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 22);
            this.label19.TabStop = false;
            this.label19.Text = "GST";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(735, 422);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 22);
            this.label17.TabStop = false;
            this.label17.Text = "0.00";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(850, 422);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 22);
            this.label20.TabStop = false;
            this.label20.Text = "Total";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(900, 422);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 22);
            this.label18.TabStop = false;
            this.label18.Text = "0.00";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 457);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 22);
            this.label22.TabStop = false;
            this.label22.Text = "Remarks";
            // 
            // ctBox2
            // 
            this.ctBox2.Location = new System.Drawing.Point(85, 455);
            this.ctBox2.Name = "ctBox2";
            this.ctBox2.Size = new System.Drawing.Size(450, 26);
            this.ctBox2.TabIndex = 11;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(560, 457);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(95, 22);
            this.label23.TabStop = false;
            this.label23.Text = "Rebate";
            // 
            // ntBox5
            // 
            this.ntBox5.Location = new System.Drawing.Point(655, 455);
            this.ntBox5.Name = "ntBox5";
            this.ntBox5.Size = new System.Drawing.Size(100, 26);
            this.ntBox5.TabIndex = 12;
            this.ntBox5.TextChanged += new System.EventHandler(this.Charges_TextChanged);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(780, 457);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 22);
            this.label24.TabStop = false;
            this.label24.Text = "Freight @";
            // 
            // ntBox17
            // 
            this.ntBox17.Location = new System.Drawing.Point(860, 455);
            this.ntBox17.Name = "ntBox17";
            this.ntBox17.Size = new System.Drawing.Size(70, 26);
            this.ntBox17.TabIndex = 13;
            // 
            // ntBox6
            // 
            this.ntBox6.Location = new System.Drawing.Point(935, 455);
            this.ntBox6.Name = "ntBox6";
            this.ntBox6.Size = new System.Drawing.Size(100, 26);
            this.ntBox6.TabIndex = 14;
            this.ntBox6.TextChanged += new System.EventHandler(this.Charges_TextChanged);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 492);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(75, 22);
            this.label26.TabStop = false;
            this.label26.Text = "Labour @";
            // 
            // ntBox12
            // 
            this.ntBox12.Location = new System.Drawing.Point(85, 490);
            this.ntBox12.Name = "ntBox12";
            this.ntBox12.Size = new System.Drawing.Size(70, 26);
            this.ntBox12.TabIndex = 15;
            // 
            // ntBox7
            // 
            this.ntBox7.Location = new System.Drawing.Point(160, 490);
            this.ntBox7.Name = "ntBox7";
            this.ntBox7.Size = new System.Drawing.Size(100, 26);
            this.ntBox7.TabIndex = 16;
            this.ntBox7.TextChanged += new System.EventHandler(this.Charges_TextChanged);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(275, 492);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(95, 22);
            this.label27.TabStop = false;
            this.label27.Text = "Commission";
            // 
            // ntBox8
            // 
            this.ntBox8.Location = new System.Drawing.Point(370, 490);
            this.ntBox8.Name = "ntBox8";
            this.ntBox8.Size = new System.Drawing.Size(100, 26);
            this.ntBox8.TabIndex = 17;
            this.ntBox8.TextChanged += new System.EventHandler(this.Charges_TextChanged);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(560, 492);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(95, 22);
            this.label30.TabStop = false;
            this.label30.Text = "Add";
            // 
            // ntBox9
            // 
            this.ntBox9.Location = new System.Drawing.Point(655, 490);
            this.ntBox9.Name = "ntBox9";
            this.ntBox9.Size = new System.Drawing.Size(100, 26);
            this.ntBox9.TabIndex = 18;
            this.ntBox9.TextChanged += new System.EventHandler(this.Charges_TextChanged);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(780, 492);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 22);
            this.label31.TabStop = false;
            this.label31.Text = "Less";
            // 
            // ntBox10
            // 
            this.ntBox10.Location = new System.Drawing.Point(935, 490);
            this.ntBox10.Name = "ntBox10";
            this.ntBox10.Size = new System.Drawing.Size(100, 26);
            this.ntBox10.TabIndex = 19;
            this.ntBox10.TextChanged += new System.EventHandler(this.Charges_TextChanged);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(10, 527);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(75, 22);
            this.label36.TabStop = false;
            this.label36.Text = "Cutting @";
            // 
            // ntBox15
            // 
            this.ntBox15.Location = new System.Drawing.Point(85, 525);
            this.ntBox15.Name = "ntBox15";
            this.ntBox15.Size = new System.Drawing.Size(70, 26);
            this.ntBox15.TabIndex = 20;
            // 
            // ntBox16
            // 
            this.ntBox16.Location = new System.Drawing.Point(160, 525);
            this.ntBox16.Name = "ntBox16";
            this.ntBox16.Size = new System.Drawing.Size(100, 26);
            this.ntBox16.TabIndex = 21;
            this.ntBox16.TextChanged += new System.EventHandler(this.Charges_TextChanged);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(275, 527);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(95, 22);
            this.label33.TabStop = false;
            this.label33.Text = "Coin Adj.";
            // 
            // ntBox14
            // 
            this.ntBox14.Location = new System.Drawing.Point(370, 525);
            this.ntBox14.Name = "ntBox14";
            this.ntBox14.Size = new System.Drawing.Size(100, 26);
            this.ntBox14.TabIndex = 22;
            this.ntBox14.TextChanged += new System.EventHandler(this.Charges_TextChanged);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(560, 527);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(95, 22);
            this.label34.TabStop = false;
            this.label34.Text = "Grand Total";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(655, 525);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(150, 26);
            this.label25.TabStop = false;
            this.label25.Text = "0.00";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(935, 522);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 32);
            this.button1.TabIndex = 23;
            this.button1.Text = "&Save";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(1050, 80);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(60, 26);
            this.panel3.TabStop = false;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Location = new System.Drawing.Point(1180, 10);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(60, 26);
            this.reportViewer1.TabStop = false;
            // 
            // PurBill_AddMod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1260, 565);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.ntBox14);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.ntBox16);
            this.Controls.Add(this.ntBox15);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.ntBox10);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.ntBox9);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.ntBox8);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.ntBox7);
            this.Controls.Add(this.ntBox12);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.ntBox6);
            this.Controls.Add(this.ntBox17);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.ntBox5);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.ctBox2);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.dgView1);
            this.Controls.Add(this.ntBox13);
            this.Controls.Add(this.ntBox11);
            this.Controls.Add(this.ntBox3);
            this.Controls.Add(this.ntBox2);
            this.Controls.Add(this.ctBox4);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.ctBox5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ctBox3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbBox4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ntBox4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dtPicker2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ctBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ntBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtPicker1);
            this.Controls.Add(this.label2);
            this.Name = "PurBill_AddMod";
            this.Text = "Bill";
            this.Load += new System.EventHandler(this.PurBill_AddMod_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtPicker1;
        private System.Windows.Forms.Label label1;
        private PelneVia.NTBox ntBox1;
        private System.Windows.Forms.Label label4;
        private PelneVia.CBBox cbBox1;
        private System.Windows.Forms.Label label5;
        private PelneVia.CBBox cbBox3;
        private System.Windows.Forms.Label label6;
        private PelneVia.CTBox ctBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtPicker2;
        private System.Windows.Forms.Label label8;
        private PelneVia.NTBox ntBox4;
        private System.Windows.Forms.Label label3;
        private PelneVia.CBBox cbBox4;
        private System.Windows.Forms.Label label9;
        private PelneVia.CTBox ctBox3;
        private System.Windows.Forms.Label label10;
        private PelneVia.CTBox ctBox5;
        private System.Windows.Forms.Label label28;
        public PelneVia.CTBox ctBox4;
        public PelneVia.NTBox ntBox2;
        private PelneVia.NTBox ntBox3;
        private PelneVia.NTBox ntBox11;
        private PelneVia.NTBox ntBox13;
        private PelneVia.DGView dgView1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private PelneVia.CTBox ctBox2;
        private System.Windows.Forms.Label label23;
        private PelneVia.NTBox ntBox5;
        private System.Windows.Forms.Label label24;
        private PelneVia.NTBox ntBox17;
        private PelneVia.NTBox ntBox6;
        private System.Windows.Forms.Label label26;
        private PelneVia.NTBox ntBox12;
        private PelneVia.NTBox ntBox7;
        private System.Windows.Forms.Label label27;
        private PelneVia.NTBox ntBox8;
        private System.Windows.Forms.Label label30;
        private PelneVia.NTBox ntBox9;
        private System.Windows.Forms.Label label31;
        private PelneVia.NTBox ntBox10;
        private System.Windows.Forms.Label label36;
        private PelneVia.NTBox ntBox15;
        private PelneVia.NTBox ntBox16;
        private System.Windows.Forms.Label label33;
        private PelneVia.NTBox ntBox14;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel3;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;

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
                    case 1: // Grade
                        break;
                    case 2: // IH Code
                        break;
                    case 3: // Size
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
                                tObj.DO_Item_HCode = dgView1.Rows[dgView1.CurrentRow.Index].Cells[2].Value + string.Empty;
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
                                tObj.DO_Item_HCode = dgView1.Rows[dgView1.CurrentRow.Index].Cells[2].Value + string.Empty;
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
                    case 4: // Item Code
                        break;
                    case 5: // hidden
                        break;
                    case 6: // hidden
                        break;
                    case 7: // hidden
                        break;
                    case 8: // hidden
                        break;
                    case 9: // Thickness
                        break;
                    case 10: // Length
                        break;
                    case 11: // Bundel
                        label32.Text = (Convert.ToDouble(label32.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[11].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                        break;
                    case 12: // Pipe
                        label13.Text = (Convert.ToDouble(label13.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[12].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit);
                        break;
                    case 13: // hidden
                        break;
                    case 14: // Run/Qty.
                        break;
                    case 15: // Pcs
                        label15.Text = (Convert.ToInt32(label15.Text) - Convert.ToInt32(dgView1.CurrentRow.Cells[15].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_0Digit); // Total Pcs
                        break;
                    case 16: // Quantity
                        label14.Text = (Convert.ToDouble(label14.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[16].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_3Digit); // Total Quantity
                        break;
                    case 17: // L-Rate
                        break;
                    case 18: // Add %
                        break;
                    case 19: // Less %
                        break;
                    case 20: // Rate
                        break;
                    case 21: // Unit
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
                    case 22: // hidden
                        break;
                    case 23: // Taxable
                        label16.Text = (Convert.ToDouble(label16.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[23].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit); // Total Taxable
                        label18.Text = (Convert.ToDouble(label18.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[23].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit); // Total Amount
                        break;
                    case 24: // Sale Account Head
                        break;
                    case 25: // SaleCode
                        break;
                    case 26: // R/GST
                        break;
                    case 27: // GST
                        label17.Text = (Convert.ToDouble(label17.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit); // Total Tax
                        label18.Text = (Convert.ToDouble(label18.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[27].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit); // Total Amount
                        break;
                    case 28: // Total
                        label18.Text = (Convert.ToDouble(label18.Text) - Convert.ToDouble(dgView1.CurrentRow.Cells[28].Value.ToString())).ToString(TELNOLOR_MDIParent.SA_StringRoundof_2Digit); // Total Amount
                        break;
                    case 29: // Remarks
                        break;
                    default:
                        break;
                }

                if ((dgView1.CurrentRow.Cells[4].Value + string.Empty).Length == 0)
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
