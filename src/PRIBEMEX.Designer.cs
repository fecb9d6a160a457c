namespace Monitor
{
    partial class PRIBEMEX
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDataBits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbStopBit = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.btnSwitchSP = new System.Windows.Forms.Button();
            this.Status = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Open_file = new System.Windows.Forms.Button();
            this.Send_File = new System.Windows.Forms.Button();
            this.Stop_Send_file = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label13 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_receive = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.r_hex = new System.Windows.Forms.RadioButton();
            this.r_ascii = new System.Windows.Forms.RadioButton();
            this.r_dex = new System.Windows.Forms.RadioButton();
            this.r_unicode = new System.Windows.Forms.RadioButton();
            this.r_utf8 = new System.Windows.Forms.RadioButton();
            this.s_hex = new System.Windows.Forms.RadioButton();
            this.s_ascii = new System.Windows.Forms.RadioButton();
            this.s_dex = new System.Windows.Forms.RadioButton();
            this.s_unicode = new System.Windows.Forms.RadioButton();
            this.s_utf8 = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_send = new System.Windows.Forms.TextBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.button_Send_one = new System.Windows.Forms.Button();
            this.Clear_one_send = new System.Windows.Forms.Button();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxS0 = new System.Windows.Forms.CheckBox();
            this.Send0 = new System.Windows.Forms.TextBox();
            this.labelS0 = new System.Windows.Forms.Label();
            this.checkBoxS1 = new System.Windows.Forms.CheckBox();
            this.Send1 = new System.Windows.Forms.TextBox();
            this.labelS1 = new System.Windows.Forms.Label();
            this.checkBoxS2 = new System.Windows.Forms.CheckBox();
            this.Send2 = new System.Windows.Forms.TextBox();
            this.labelS2 = new System.Windows.Forms.Label();
            this.checkBoxS3 = new System.Windows.Forms.CheckBox();
            this.Send3 = new System.Windows.Forms.TextBox();
            this.labelS3 = new System.Windows.Forms.Label();
            this.checkBoxS4 = new System.Windows.Forms.CheckBox();
            this.Send4 = new System.Windows.Forms.TextBox();
            this.labelS4 = new System.Windows.Forms.Label();
            this.checkBoxS5 = new System.Windows.Forms.CheckBox();
            this.Send5 = new System.Windows.Forms.TextBox();
            this.labelS5 = new System.Windows.Forms.Label();
            this.checkBoxS6 = new System.Windows.Forms.CheckBox();
            this.Send6 = new System.Windows.Forms.TextBox();
            this.labelS6 = new System.Windows.Forms.Label();
            this.checkBoxS7 = new System.Windows.Forms.CheckBox();
            this.Send7 = new System.Windows.Forms.TextBox();
            this.labelS7 = new System.Windows.Forms.Label();
            this.checkBoxS8 = new System.Windows.Forms.CheckBox();
            this.Send8 = new System.Windows.Forms.TextBox();
            this.labelS8 = new System.Windows.Forms.Label();
            this.checkBoxS9 = new System.Windows.Forms.CheckBox();
            this.Send9 = new System.Windows.Forms.TextBox();
            this.labelS9 = new System.Windows.Forms.Label();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.button_MS = new System.Windows.Forms.Button();
            this.button_CM = new System.Windows.Forms.Button();
            this.Graph_V = new ZGraph();
            this.Graph_I = new ZGraph();
            this.label10 = new System.Windows.Forms.Label();
            this.Data_FreshTime = new System.Windows.Forms.TextBox();
            this.button_Start = new System.Windows.Forms.Button();
            this.Stop = new System.Windows.Forms.Button();
            this.button_clear_show = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timerDraw = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox7);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "串口调试";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.Graph_V);
            this.tabPage2.Controls.Add(this.Graph_I);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.Data_FreshTime);
            this.tabPage2.Controls.Add(this.button_Start);
            this.tabPage2.Controls.Add(this.Stop);
            this.tabPage2.Controls.Add(this.button_clear_show);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "波形显示";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.textBox1);
            this.tabPage3.Controls.Add(this.button2);
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.textBox5);
            this.tabPage3.Controls.Add(this.button4);
            this.tabPage3.Controls.Add(this.button3);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.textBox6);
            this.tabPage3.Controls.Add(this.button6);
            this.tabPage3.Controls.Add(this.button5);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "日志解码";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbPort);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbBaudRate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbDataBits);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbStopBit);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbParity);
            this.groupBox1.Controls.Add(this.btnSwitchSP);
            this.groupBox1.Controls.Add(this.Status);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 215);
            this.groupBox1.Text = "串口设置";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.Text = "端口";
            // 
            // cmbPort
            // 
            this.cmbPort.Location = new System.Drawing.Point(75, 22);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(130, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.Text = "波特率";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbBaudRate.Location = new System.Drawing.Point(75, 49);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(130, 20);
            this.cmbBaudRate.Text = "115200";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 15);
            this.label3.Text = "数据位";
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cmbDataBits.Location = new System.Drawing.Point(75, 76);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.Size = new System.Drawing.Size(130, 20);
            this.cmbDataBits.Text = "8";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 15);
            this.label4.Text = "停止位";
            // 
            // cmbStopBit
            // 
            this.cmbStopBit.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cmbStopBit.Location = new System.Drawing.Point(75, 103);
            this.cmbStopBit.Name = "cmbStopBit";
            this.cmbStopBit.Size = new System.Drawing.Size(130, 20);
            this.cmbStopBit.Text = "1";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 15);
            this.label5.Text = "校验位";
            // 
            // cmbParity
            // 
            this.cmbParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.cmbParity.Location = new System.Drawing.Point(75, 130);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(130, 20);
            this.cmbParity.Text = "None";
            // 
            // btnSwitchSP
            // 
            this.btnSwitchSP.BackColor = System.Drawing.Color.ForestGreen;
            this.btnSwitchSP.Location = new System.Drawing.Point(10, 160);
            this.btnSwitchSP.Name = "btnSwitchSP";
            this.btnSwitchSP.Size = new System.Drawing.Size(195, 28);
            this.btnSwitchSP.Text = "打开串口";
            this.btnSwitchSP.Click += new System.EventHandler(this.btnSwitchSP_Click);
            // 
            // Status
            // 
            this.Status.Location = new System.Drawing.Point(10, 193);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(195, 15);
            this.Status.Text = "串口已关闭";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox17);
            this.groupBox2.Controls.Add(this.checkBox18);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.Open_file);
            this.groupBox2.Controls.Add(this.Send_File);
            this.groupBox2.Controls.Add(this.Stop_Send_file);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Location = new System.Drawing.Point(6, 227);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 170);
            this.groupBox2.Text = "文件发送";
            // 
            // checkBox17
            // 
            this.checkBox17.Location = new System.Drawing.Point(10, 20);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(105, 19);
            this.checkBox17.Text = "文件发送模式";
            this.checkBox17.CheckedChanged += new System.EventHandler(this.checkBox17_CheckedChanged);
            // 
            // checkBox18
            // 
            this.checkBox18.Location = new System.Drawing.Point(125, 20);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(80, 19);
            this.checkBox18.Text = "仅接收";
            this.checkBox18.CheckedChanged += new System.EventHandler(this.checkBox18_CheckedChanged);
            // 
            // textBox2
            // 
            this.textBox2.ReadOnly = true;
            this.textBox2.Location = new System.Drawing.Point(10, 47);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(195, 20);
            // 
            // Open_file
            // 
            this.Open_file.Location = new System.Drawing.Point(10, 75);
            this.Open_file.Name = "Open_file";
            this.Open_file.Size = new System.Drawing.Size(62, 25);
            this.Open_file.Text = "打开文件";
            this.Open_file.Click += new System.EventHandler(this.Open_file_Click);
            // 
            // Send_File
            // 
            this.Send_File.Location = new System.Drawing.Point(77, 75);
            this.Send_File.Name = "Send_File";
            this.Send_File.Size = new System.Drawing.Size(62, 25);
            this.Send_File.Text = "发送文件";
            this.Send_File.Click += new System.EventHandler(this.Send_File_Click);
            // 
            // Stop_Send_file
            // 
            this.Stop_Send_file.Location = new System.Drawing.Point(144, 75);
            this.Stop_Send_file.Name = "Stop_Send_file";
            this.Stop_Send_file.Size = new System.Drawing.Size(62, 25);
            this.Stop_Send_file.Text = "停止发送";
            this.Stop_Send_file.Click += new System.EventHandler(this.Stop_Send_file_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 110);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(150, 20);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(165, 113);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 15);
            this.label13.Text = "0%";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 140);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(195, 15);
            this.label26.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox_receive);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(232, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(440, 300);
            this.groupBox3.Text = "接收区";
            // 
            // textBox_receive
            // 
            this.textBox_receive.Multiline = true;
            this.textBox_receive.ReadOnly = true;
            this.textBox_receive.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_receive.Location = new System.Drawing.Point(10, 20);
            this.textBox_receive.Name = "textBox_receive";
            this.textBox_receive.Size = new System.Drawing.Size(300, 270);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.r_hex);
            this.groupBox4.Controls.Add(this.r_ascii);
            this.groupBox4.Controls.Add(this.r_dex);
            this.groupBox4.Controls.Add(this.r_unicode);
            this.groupBox4.Controls.Add(this.r_utf8);
            this.groupBox4.Location = new System.Drawing.Point(320, 15);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(110, 150);
            this.groupBox4.Text = "接收格式";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox6);
            this.groupBox5.Controls.Add(this.textBox_send);
            this.groupBox5.Controls.Add(this.checkBox2);
            this.groupBox5.Controls.Add(this.button_Send_one);
            this.groupBox5.Controls.Add(this.Clear_one_send);
            this.groupBox5.Controls.Add(this.checkBox3);
            this.groupBox5.Controls.Add(this.numericUpDown1);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Location = new System.Drawing.Point(232, 312);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(440, 300);
            this.groupBox5.Text = "发送区";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.s_hex);
            this.groupBox6.Controls.Add(this.s_ascii);
            this.groupBox6.Controls.Add(this.s_dex);
            this.groupBox6.Controls.Add(this.s_unicode);
            this.groupBox6.Controls.Add(this.s_utf8);
            this.groupBox6.Location = new System.Drawing.Point(320, 15);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(110, 150);
            this.groupBox6.Text = "发送格式";
            // 
            // r_hex
            // 
            this.r_hex.Location = new System.Drawing.Point(10, 20);
            this.r_hex.Name = "r_hex";
            this.r_hex.Size = new System.Drawing.Size(90, 19);
            this.r_hex.Text = "HEX";
            // 
            // r_ascii
            // 
            this.r_ascii.Checked = true;
            this.r_ascii.Location = new System.Drawing.Point(10, 45);
            this.r_ascii.Name = "r_ascii";
            this.r_ascii.Size = new System.Drawing.Size(90, 19);
            this.r_ascii.Text = "ASCII";
            // 
            // r_dex
            // 
            this.r_dex.Location = new System.Drawing.Point(10, 70);
            this.r_dex.Name = "r_dex";
            this.r_dex.Size = new System.Drawing.Size(90, 19);
            this.r_dex.Text = "DEC";
            // 
            // r_unicode
            // 
            this.r_unicode.Location = new System.Drawing.Point(10, 95);
            this.r_unicode.Name = "r_unicode";
            this.r_unicode.Size = new System.Drawing.Size(90, 19);
            this.r_unicode.Text = "Unicode";
            // 
            // r_utf8
            // 
            this.r_utf8.Location = new System.Drawing.Point(10, 120);
            this.r_utf8.Name = "r_utf8";
            this.r_utf8.Size = new System.Drawing.Size(90, 19);
            this.r_utf8.Text = "UTF-8";
            // 
            // s_hex
            // 
            this.s_hex.Location = new System.Drawing.Point(10, 20);
            this.s_hex.Name = "s_hex";
            this.s_hex.Size = new System.Drawing.Size(90, 19);
            this.s_hex.Text = "HEX";
            // 
            // s_ascii
            // 
            this.s_ascii.Checked = true;
            this.s_ascii.Location = new System.Drawing.Point(10, 45);
            this.s_ascii.Name = "s_ascii";
            this.s_ascii.Size = new System.Drawing.Size(90, 19);
            this.s_ascii.Text = "ASCII";
            // 
            // s_dex
            // 
            this.s_dex.Location = new System.Drawing.Point(10, 70);
            this.s_dex.Name = "s_dex";
            this.s_dex.Size = new System.Drawing.Size(90, 19);
            this.s_dex.Text = "DEC";
            // 
            // s_unicode
            // 
            this.s_unicode.Location = new System.Drawing.Point(10, 95);
            this.s_unicode.Name = "s_unicode";
            this.s_unicode.Size = new System.Drawing.Size(90, 19);
            this.s_unicode.Text = "Unicode";
            // 
            // s_utf8
            // 
            this.s_utf8.Location = new System.Drawing.Point(10, 120);
            this.s_utf8.Name = "s_utf8";
            this.s_utf8.Size = new System.Drawing.Size(90, 19);
            this.s_utf8.Text = "UTF-8";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(320, 180);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(100, 19);
            this.checkBox1.Text = "自动换行";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(320, 210);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 15);
            this.label7.Text = "RX: 0 Bytes";
            // 
            // textBox_send
            // 
            this.textBox_send.Multiline = true;
            this.textBox_send.Location = new System.Drawing.Point(10, 20);
            this.textBox_send.Name = "textBox_send";
            this.textBox_send.Size = new System.Drawing.Size(300, 150);
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(320, 180);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(100, 19);
            this.checkBox2.Text = "发送新行";
            // 
            // button_Send_one
            // 
            this.button_Send_one.Location = new System.Drawing.Point(10, 180);
            this.button_Send_one.Name = "button_Send_one";
            this.button_Send_one.Size = new System.Drawing.Size(90, 28);
            this.button_Send_one.Text = "发送";
            this.button_Send_one.Click += new System.EventHandler(this.button_Send_one_Click);
            // 
            // Clear_one_send
            // 
            this.Clear_one_send.Location = new System.Drawing.Point(110, 180);
            this.Clear_one_send.Name = "Clear_one_send";
            this.Clear_one_send.Size = new System.Drawing.Size(90, 28);
            this.Clear_one_send.Text = "清空发送";
            this.Clear_one_send.Click += new System.EventHandler(this.Clear_one_send_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(10, 222);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(85, 19);
            this.checkBox3.Text = "定时发送";
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(100, 220);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(185, 223);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 15);
            this.label9.Text = "ms";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(320, 210);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 15);
            this.label8.Text = "TX: 0 Bytes";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxS0);
            this.groupBox7.Controls.Add(this.Send0);
            this.groupBox7.Controls.Add(this.labelS0);
            this.groupBox7.Controls.Add(this.checkBoxS1);
            this.groupBox7.Controls.Add(this.Send1);
            this.groupBox7.Controls.Add(this.labelS1);
            this.groupBox7.Controls.Add(this.checkBoxS2);
            this.groupBox7.Controls.Add(this.Send2);
            this.groupBox7.Controls.Add(this.labelS2);
            this.groupBox7.Controls.Add(this.checkBoxS3);
            this.groupBox7.Controls.Add(this.Send3);
            this.groupBox7.Controls.Add(this.labelS3);
            this.groupBox7.Controls.Add(this.checkBoxS4);
            this.groupBox7.Controls.Add(this.Send4);
            this.groupBox7.Controls.Add(this.labelS4);
            this.groupBox7.Controls.Add(this.checkBoxS5);
            this.groupBox7.Controls.Add(this.Send5);
            this.groupBox7.Controls.Add(this.labelS5);
            this.groupBox7.Controls.Add(this.checkBoxS6);
            this.groupBox7.Controls.Add(this.Send6);
            this.groupBox7.Controls.Add(this.labelS6);
            this.groupBox7.Controls.Add(this.checkBoxS7);
            this.groupBox7.Controls.Add(this.Send7);
            this.groupBox7.Controls.Add(this.labelS7);
            this.groupBox7.Controls.Add(this.checkBoxS8);
            this.groupBox7.Controls.Add(this.Send8);
            this.groupBox7.Controls.Add(this.labelS8);
            this.groupBox7.Controls.Add(this.checkBoxS9);
            this.groupBox7.Controls.Add(this.Send9);
            this.groupBox7.Controls.Add(this.labelS9);
            this.groupBox7.Controls.Add(this.checkBox14);
            this.groupBox7.Controls.Add(this.checkBox15);
            this.groupBox7.Controls.Add(this.button_MS);
            this.groupBox7.Controls.Add(this.button_CM);
            this.groupBox7.Location = new System.Drawing.Point(678, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(300, 335);
            this.groupBox7.Text = "多条发送";
            // 
            // checkBoxS0
            // 
            this.checkBoxS0.Location = new System.Drawing.Point(10, 23);
            this.checkBoxS0.Name = "checkBoxS0";
            this.checkBoxS0.Size = new System.Drawing.Size(15, 14);
            this.checkBoxS0.Text = "";
            // 
            // Send0
            // 
            this.Send0.Location = new System.Drawing.Point(30, 20);
            this.Send0.Name = "Send0";
            this.Send0.Size = new System.Drawing.Size(200, 20);
            // 
            // labelS0
            // 
            this.labelS0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelS0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelS0.Location = new System.Drawing.Point(240, 20);
            this.labelS0.Name = "labelS0";
            this.labelS0.Size = new System.Drawing.Size(45, 20);
            this.labelS0.Text = "S0";
            this.labelS0.Click += new System.EventHandler(this.labelS0_Click);
            // 
            // checkBoxS1
            // 
            this.checkBoxS1.Location = new System.Drawing.Point(10, 51);
            this.checkBoxS1.Name = "checkBoxS1";
            this.checkBoxS1.Size = new System.Drawing.Size(15, 14);
            this.checkBoxS1.Text = "";
            // 
            // Send1
            // 
            this.Send1.Location = new System.Drawing.Point(30, 48);
            this.Send1.Name = "Send1";
            this.Send1.Size = new System.Drawing.Size(200, 20);
            // 
            // labelS1
            // 
            this.labelS1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelS1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelS1.Location = new System.Drawing.Point(240, 48);
            this.labelS1.Name = "labelS1";
            this.labelS1.Size = new System.Drawing.Size(45, 20);
            this.labelS1.Text = "S1";
            this.labelS1.Click += new System.EventHandler(this.labelS1_Click);
            // 
            // checkBoxS2
            // 
            this.checkBoxS2.Location = new System.Drawing.Point(10, 79);
            this.checkBoxS2.Name = "checkBoxS2";
            this.checkBoxS2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxS2.Text = "";
            // 
            // Send2
            // 
            this.Send2.Location = new System.Drawing.Point(30, 76);
            this.Send2.Name = "Send2";
            this.Send2.Size = new System.Drawing.Size(200, 20);
            // 
            // labelS2
            // 
            this.labelS2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelS2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelS2.Location = new System.Drawing.Point(240, 76);
            this.labelS2.Name = "labelS2";
            this.labelS2.Size = new System.Drawing.Size(45, 20);
            this.labelS2.Text = "S2";
            this.labelS2.Click += new System.EventHandler(this.labelS2_Click);
            // 
            // checkBoxS3
            // 
            this.checkBoxS3.Location = new System.Drawing.Point(10, 107);
            this.checkBoxS3.Name = "checkBoxS3";
            this.checkBoxS3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxS3.Text = "";
            // 
            // Send3
            // 
            this.Send3.Location = new System.Drawing.Point(30, 104);
            this.Send3.Name = "Send3";
            this.Send3.Size = new System.Drawing.Size(200, 20);
            // 
            // labelS3
            // 
            this.labelS3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelS3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelS3.Location = new System.Drawing.Point(240, 104);
            this.labelS3.Name = "labelS3";
            this.labelS3.Size = new System.Drawing.Size(45, 20);
            this.labelS3.Text = "S3";
            this.labelS3.Click += new System.EventHandler(this.labelS3_Click);
            // 
            // checkBoxS4
            // 
            this.checkBoxS4.Location = new System.Drawing.Point(10, 135);
            this.checkBoxS4.Name = "checkBoxS4";
            this.checkBoxS4.Size = new System.Drawing.Size(15, 14);
            this.checkBoxS4.Text = "";
            // 
            // Send4
            // 
            this.Send4.Location = new System.Drawing.Point(30, 132);
            this.Send4.Name = "Send4";
            this.Send4.Size = new System.Drawing.Size(200, 20);
            // 
            // labelS4
            // 
            this.labelS4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelS4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelS4.Location = new System.Drawing.Point(240, 132);
            this.labelS4.Name = "labelS4";
            this.labelS4.Size = new System.Drawing.Size(45, 20);
            this.labelS4.Text = "S4";
            this.labelS4.Click += new System.EventHandler(this.labelS4_Click);
            // 
            // checkBoxS5
            // 
            this.checkBoxS5.Location = new System.Drawing.Point(10, 163);
            this.checkBoxS5.Name = "checkBoxS5";
            this.checkBoxS5.Size = new System.Drawing.Size(15, 14);
            this.checkBoxS5.Text = "";
            // 
            // Send5
            // 
            this.Send5.Location = new System.Drawing.Point(30, 160);
            this.Send5.Name = "Send5";
            this.Send5.Size = new System.Drawing.Size(200, 20);
            // 
            // labelS5
            // 
            this.labelS5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelS5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelS5.Location = new System.Drawing.Point(240, 160);
            this.labelS5.Name = "labelS5";
            this.labelS5.Size = new System.Drawing.Size(45, 20);
            this.labelS5.Text = "S5";
            this.labelS5.Click += new System.EventHandler(this.labelS5_Click);
            // 
            // checkBoxS6
            // 
            this.checkBoxS6.Location = new System.Drawing.Point(10, 191);
            this.checkBoxS6.Name = "checkBoxS6";
            this.checkBoxS6.Size = new System.Drawing.Size(15, 14);
            this.checkBoxS6.Text = "";
            // 
            // Send6
            // 
            this.Send6.Location = new System.Drawing.Point(30, 188);
            this.Send6.Name = "Send6";
            this.Send6.Size = new System.Drawing.Size(200, 20);
            // 
            // labelS6
            // 
            this.labelS6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelS6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelS6.Location = new System.Drawing.Point(240, 188);
            this.labelS6.Name = "labelS6";
            this.labelS6.Size = new System.Drawing.Size(45, 20);
            this.labelS6.Text = "S6";
            this.labelS6.Click += new System.EventHandler(this.labelS6_Click);
            // 
            // checkBoxS7
            // 
            this.checkBoxS7.Location = new System.Drawing.Point(10, 219);
            this.checkBoxS7.Name = "checkBoxS7";
            this.checkBoxS7.Size = new System.Drawing.Size(15, 14);
            this.checkBoxS7.Text = "";
            // 
            // Send7
            // 
            this.Send7.Location = new System.Drawing.Point(30, 216);
            this.Send7.Name = "Send7";
            this.Send7.Size = new System.Drawing.Size(200, 20);
            // 
            // labelS7
            // 
            this.labelS7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelS7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelS7.Location = new System.Drawing.Point(240, 216);
            this.labelS7.Name = "labelS7";
            this.labelS7.Size = new System.Drawing.Size(45, 20);
            this.labelS7.Text = "S7";
            this.labelS7.Click += new System.EventHandler(this.labelS7_Click);
            // 
            // checkBoxS8
            // 
            this.checkBoxS8.Location = new System.Drawing.Point(10, 247);
            this.checkBoxS8.Name = "checkBoxS8";
            this.checkBoxS8.Size = new System.Drawing.Size(15, 14);
            this.checkBoxS8.Text = "";
            // 
            // Send8
            // 
            this.Send8.Location = new System.Drawing.Point(30, 244);
            this.Send8.Name = "Send8";
            this.Send8.Size = new System.Drawing.Size(200, 20);
            // 
            // labelS8
            // 
            this.labelS8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelS8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelS8.Location = new System.Drawing.Point(240, 244);
            this.labelS8.Name = "labelS8";
            this.labelS8.Size = new System.Drawing.Size(45, 20);
            this.labelS8.Text = "S8";
            this.labelS8.Click += new System.EventHandler(this.labelS8_Click);
            // 
            // checkBoxS9
            // 
            this.checkBoxS9.Location = new System.Drawing.Point(10, 275);
            this.checkBoxS9.Name = "checkBoxS9";
            this.checkBoxS9.Size = new System.Drawing.Size(15, 14);
            this.checkBoxS9.Text = "";
            // 
            // Send9
            // 
            this.Send9.Location = new System.Drawing.Point(30, 272);
            this.Send9.Name = "Send9";
            this.Send9.Size = new System.Drawing.Size(200, 20);
            // 
            // labelS9
            // 
            this.labelS9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelS9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelS9.Location = new System.Drawing.Point(240, 272);
            this.labelS9.Name = "labelS9";
            this.labelS9.Size = new System.Drawing.Size(45, 20);
            this.labelS9.Text = "S9";
            this.labelS9.Click += new System.EventHandler(this.labelS9_Click);
            // 
            // checkBox14
            // 
            this.checkBox14.Location = new System.Drawing.Point(10, 302);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(80, 19);
            this.checkBox14.Text = "发送新行";
            // 
            // checkBox15
            // 
            this.checkBox15.Location = new System.Drawing.Point(92, 302);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(80, 19);
            this.checkBox15.Text = "HEX发送";
            // 
            // button_MS
            // 
            this.button_MS.Location = new System.Drawing.Point(175, 298);
            this.button_MS.Name = "button_MS";
            this.button_MS.Size = new System.Drawing.Size(65, 25);
            this.button_MS.Text = "多条发送";
            this.button_MS.Click += new System.EventHandler(this.button_MS_Click);
            // 
            // button_CM
            // 
            this.button_CM.Location = new System.Drawing.Point(245, 298);
            this.button_CM.Name = "button_CM";
            this.button_CM.Size = new System.Drawing.Size(45, 25);
            this.button_CM.Text = "清空";
            this.button_CM.Click += new System.EventHandler(this.button_CM_Click);
            // 
            // Graph_V
            // 
            this.Graph_V.Location = new System.Drawing.Point(6, 6);
            this.Graph_V.Name = "Graph_V";
            this.Graph_V.Size = new System.Drawing.Size(970, 280);
            // 
            // Graph_I
            // 
            this.Graph_I.Location = new System.Drawing.Point(6, 292);
            this.Graph_I.Name = "Graph_I";
            this.Graph_I.Size = new System.Drawing.Size(970, 280);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 585);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 15);
            this.label10.Text = "刷新时间(ms)";
            // 
            // Data_FreshTime
            // 
            this.Data_FreshTime.Location = new System.Drawing.Point(100, 582);
            this.Data_FreshTime.Name = "Data_FreshTime";
            this.Data_FreshTime.Size = new System.Drawing.Size(60, 20);
            this.Data_FreshTime.Text = "200";
            // 
            // button_Start
            // 
            this.button_Start.Location = new System.Drawing.Point(180, 578);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(200, 28);
            this.button_Start.Text = "串口解算";
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // Stop
            // 
            this.Stop.Location = new System.Drawing.Point(390, 578);
            this.Stop.Name = "Stop";
            this.Stop.Size = new System.Drawing.Size(80, 28);
            this.Stop.Text = "停止";
            this.Stop.Click += new System.EventHandler(this.Stop_Click);
            // 
            // button_clear_show
            // 
            this.button_clear_show.Location = new System.Drawing.Point(480, 578);
            this.button_clear_show.Name = "button_clear_show";
            this.button_clear_show.Size = new System.Drawing.Size(80, 28);
            this.button_clear_show.Text = "清除显示";
            this.button_clear_show.Click += new System.EventHandler(this.button_clear_show_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 15);
            this.label11.Text = "UBX日志";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(90, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(500, 20);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(600, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 25);
            this.button2.Text = "打开文件";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(690, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 25);
            this.button1.Text = "UBX解码";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 63);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 15);
            this.label12.Text = "调试日志";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(90, 60);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(500, 20);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(600, 58);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(80, 25);
            this.button4.Text = "打开文件";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(690, 58);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 25);
            this.button3.Text = "调试解码";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 103);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 15);
            this.label14.Text = "解码日志";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(90, 100);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(500, 20);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(600, 98);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(80, 25);
            this.button6.Text = "打开日志";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(690, 98);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(80, 25);
            this.button5.Text = "时间分析";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timerDraw
            // 
            this.timerDraw.Interval = 200;
            this.timerDraw.Tick += new System.EventHandler(this.timerDraw_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 50;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // PRIBEMEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl1);
            this.Name = "PRIBEMEX";
            this.Text = "PRIBEMEX";
            this.Load += new System.EventHandler(this.PRIBEMEX_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbDataBits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbStopBit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Button btnSwitchSP;
        private System.Windows.Forms.Label Status;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button Open_file;
        private System.Windows.Forms.Button Send_File;
        private System.Windows.Forms.Button Stop_Send_file;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_receive;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton r_hex;
        private System.Windows.Forms.RadioButton r_ascii;
        private System.Windows.Forms.RadioButton r_dex;
        private System.Windows.Forms.RadioButton r_unicode;
        private System.Windows.Forms.RadioButton r_utf8;
        private System.Windows.Forms.RadioButton s_hex;
        private System.Windows.Forms.RadioButton s_ascii;
        private System.Windows.Forms.RadioButton s_dex;
        private System.Windows.Forms.RadioButton s_unicode;
        private System.Windows.Forms.RadioButton s_utf8;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_send;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Button button_Send_one;
        private System.Windows.Forms.Button Clear_one_send;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox checkBoxS0;
        private System.Windows.Forms.TextBox Send0;
        private System.Windows.Forms.Label labelS0;
        private System.Windows.Forms.CheckBox checkBoxS1;
        private System.Windows.Forms.TextBox Send1;
        private System.Windows.Forms.Label labelS1;
        private System.Windows.Forms.CheckBox checkBoxS2;
        private System.Windows.Forms.TextBox Send2;
        private System.Windows.Forms.Label labelS2;
        private System.Windows.Forms.CheckBox checkBoxS3;
        private System.Windows.Forms.TextBox Send3;
        private System.Windows.Forms.Label labelS3;
        private System.Windows.Forms.CheckBox checkBoxS4;
        private System.Windows.Forms.TextBox Send4;
        private System.Windows.Forms.Label labelS4;
        private System.Windows.Forms.CheckBox checkBoxS5;
        private System.Windows.Forms.TextBox Send5;
        private System.Windows.Forms.Label labelS5;
        private System.Windows.Forms.CheckBox checkBoxS6;
        private System.Windows.Forms.TextBox Send6;
        private System.Windows.Forms.Label labelS6;
        private System.Windows.Forms.CheckBox checkBoxS7;
        private System.Windows.Forms.TextBox Send7;
        private System.Windows.Forms.Label labelS7;
        private System.Windows.Forms.CheckBox checkBoxS8;
        private System.Windows.Forms.TextBox Send8;
        private System.Windows.Forms.Label labelS8;
        private System.Windows.Forms.CheckBox checkBoxS9;
        private System.Windows.Forms.TextBox Send9;
        private System.Windows.Forms.Label labelS9;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.Button button_MS;
        private System.Windows.Forms.Button button_CM;
        private ZGraph Graph_V;
        private ZGraph Graph_I;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox Data_FreshTime;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Button Stop;
        private System.Windows.Forms.Button button_clear_show;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timerDraw;
        private System.Windows.Forms.Timer timer3;
        private System.IO.Ports.SerialPort serialPort;
    }
}
