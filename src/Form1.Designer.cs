namespace Project
{
    partial class Form1
    {
        /// <summary>
        ///必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox richTextBoxRx1;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageUART1;
        private System.Windows.Forms.TabPage tabPageUART2;
        private System.Windows.Forms.TabPage tabPageUART3;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button buttonSerialControl;
        private System.Windows.Forms.ComboBox cbxSerialPort;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton radioButtonTxHEX;
        private System.Windows.Forms.RadioButton radioButtonTxASCII;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton radioButtonRxHEX;
        private System.Windows.Forms.RadioButton radioButtonRxASCII;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richTextBoxRx1 = new System.Windows.Forms.RichTextBox();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageDBG = new System.Windows.Forms.TabPage();
            this.comboBoxTx0 = new System.Windows.Forms.ComboBox();
            this.button0Send = new System.Windows.Forms.Button();
            this.richTextBoxTx0 = new System.Windows.Forms.RichTextBox();
            this.richTextBoxRx0 = new System.Windows.Forms.RichTextBox();
            this.tabPageUART1 = new System.Windows.Forms.TabPage();
            this.comboBoxTx1 = new System.Windows.Forms.ComboBox();
            this.button1Send = new System.Windows.Forms.Button();
            this.richTextBoxTx1 = new System.Windows.Forms.RichTextBox();
            this.tabPageUART2 = new System.Windows.Forms.TabPage();
            this.comboBoxTx2 = new System.Windows.Forms.ComboBox();
            this.button2Send = new System.Windows.Forms.Button();
            this.richTextBoxTx2 = new System.Windows.Forms.RichTextBox();
            this.richTextBoxRx2 = new System.Windows.Forms.RichTextBox();
            this.tabPageUART3 = new System.Windows.Forms.TabPage();
            this.comboBoxTx3 = new System.Windows.Forms.ComboBox();
            this.button3Send = new System.Windows.Forms.Button();
            this.richTextBoxTx3 = new System.Windows.Forms.RichTextBox();
            this.richTextBoxRx3 = new System.Windows.Forms.RichTextBox();
            this.tabPageCFG = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxSBUS3 = new System.Windows.Forms.CheckBox();
            this.comboBoxUart3BPS = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBoxSBUS2 = new System.Windows.Forms.CheckBox();
            this.comboBoxUart2BPS = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxUartLPT = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxUartRPT = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxSBUS1 = new System.Windows.Forms.CheckBox();
            this.textBoxUartRIP = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxUart1BPS = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonCFUN = new System.Windows.Forms.Button();
            this.comboBoxTelemFreq = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxDeviceType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxTelemPSWD = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxTelemHostIP = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelIAP = new System.Windows.Forms.Label();
            this.buttonIAP = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.labelDevSN = new System.Windows.Forms.Label();
            this.buttonParamSave = new System.Windows.Forms.Button();
            this.buttonParamRead = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbxSerialPort = new System.Windows.Forms.ComboBox();
            this.buttonSerialControl = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxNewLine = new System.Windows.Forms.CheckBox();
            this.radioButtonRxHEX = new System.Windows.Forms.RadioButton();
            this.radioButtonRxASCII = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButtonTxHEX = new System.Windows.Forms.RadioButton();
            this.radioButtonTxASCII = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.checkBoxUSBNET = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPageDBG.SuspendLayout();
            this.tabPageUART1.SuspendLayout();
            this.tabPageUART2.SuspendLayout();
            this.tabPageUART3.SuspendLayout();
            this.tabPageCFG.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBoxRx1
            // 
            this.richTextBoxRx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxRx1.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxRx1.Location = new System.Drawing.Point(7, 7);
            this.richTextBoxRx1.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxRx1.Name = "richTextBoxRx1";
            this.richTextBoxRx1.Size = new System.Drawing.Size(669, 474);
            this.richTextBoxRx1.TabIndex = 1;
            this.richTextBoxRx1.Text = "";
            this.richTextBoxRx1.DoubleClick += new System.EventHandler(this.richTextBoxRx1_DoubleClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageDBG);
            this.tabControl1.Controls.Add(this.tabPageUART1);
            this.tabControl1.Controls.Add(this.tabPageUART2);
            this.tabControl1.Controls.Add(this.tabPageUART3);
            this.tabControl1.Controls.Add(this.tabPageCFG);
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(233, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(691, 680);
            this.tabControl1.TabIndex = 13;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageDBG
            // 
            this.tabPageDBG.Controls.Add(this.comboBoxTx0);
            this.tabPageDBG.Controls.Add(this.button0Send);
            this.tabPageDBG.Controls.Add(this.richTextBoxTx0);
            this.tabPageDBG.Controls.Add(this.richTextBoxRx0);
            this.tabPageDBG.Location = new System.Drawing.Point(4, 33);
            this.tabPageDBG.Name = "tabPageDBG";
            this.tabPageDBG.Size = new System.Drawing.Size(683, 643);
            this.tabPageDBG.TabIndex = 6;
            this.tabPageDBG.Text = "调试";
            this.tabPageDBG.UseVisualStyleBackColor = true;
            // 
            // comboBoxTx0
            // 
            this.comboBoxTx0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTx0.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTx0.FormattingEnabled = true;
            this.comboBoxTx0.Location = new System.Drawing.Point(7, 605);
            this.comboBoxTx0.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTx0.Name = "comboBoxTx0";
            this.comboBoxTx0.Size = new System.Drawing.Size(570, 30);
            this.comboBoxTx0.TabIndex = 11;
            this.comboBoxTx0.SelectedIndexChanged += new System.EventHandler(this.comboBoxTx0_SelectedIndexChanged);
            // 
            // button0Send
            // 
            this.button0Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button0Send.Location = new System.Drawing.Point(593, 524);
            this.button0Send.Name = "button0Send";
            this.button0Send.Size = new System.Drawing.Size(75, 40);
            this.button0Send.TabIndex = 10;
            this.button0Send.Text = "发送";
            this.button0Send.UseVisualStyleBackColor = true;
            this.button0Send.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // richTextBoxTx0
            // 
            this.richTextBoxTx0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxTx0.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxTx0.Location = new System.Drawing.Point(7, 490);
            this.richTextBoxTx0.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxTx0.Name = "richTextBoxTx0";
            this.richTextBoxTx0.Size = new System.Drawing.Size(570, 108);
            this.richTextBoxTx0.TabIndex = 9;
            this.richTextBoxTx0.Text = "";
            this.richTextBoxTx0.TextChanged += new System.EventHandler(this.richTextBoxTx0_TextChanged);
            // 
            // richTextBoxRx0
            // 
            this.richTextBoxRx0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxRx0.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxRx0.Location = new System.Drawing.Point(7, 8);
            this.richTextBoxRx0.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxRx0.Name = "richTextBoxRx0";
            this.richTextBoxRx0.Size = new System.Drawing.Size(669, 474);
            this.richTextBoxRx0.TabIndex = 8;
            this.richTextBoxRx0.Text = "";
            this.richTextBoxRx0.DoubleClick += new System.EventHandler(this.richTextBoxRx0_DoubleClick);
            // 
            // tabPageUART1
            // 
            this.tabPageUART1.Controls.Add(this.comboBoxTx1);
            this.tabPageUART1.Controls.Add(this.button1Send);
            this.tabPageUART1.Controls.Add(this.richTextBoxTx1);
            this.tabPageUART1.Controls.Add(this.richTextBoxRx1);
            this.tabPageUART1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPageUART1.Location = new System.Drawing.Point(4, 33);
            this.tabPageUART1.Name = "tabPageUART1";
            this.tabPageUART1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUART1.Size = new System.Drawing.Size(683, 643);
            this.tabPageUART1.TabIndex = 0;
            this.tabPageUART1.Text = "UART1";
            this.tabPageUART1.UseVisualStyleBackColor = true;
            // 
            // comboBoxTx1
            // 
            this.comboBoxTx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTx1.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTx1.FormattingEnabled = true;
            this.comboBoxTx1.Location = new System.Drawing.Point(7, 604);
            this.comboBoxTx1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTx1.Name = "comboBoxTx1";
            this.comboBoxTx1.Size = new System.Drawing.Size(570, 30);
            this.comboBoxTx1.TabIndex = 7;
            this.comboBoxTx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTx1_SelectedIndexChanged);
            // 
            // button1Send
            // 
            this.button1Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1Send.Location = new System.Drawing.Point(593, 523);
            this.button1Send.Name = "button1Send";
            this.button1Send.Size = new System.Drawing.Size(75, 40);
            this.button1Send.TabIndex = 5;
            this.button1Send.Text = "发送";
            this.button1Send.UseVisualStyleBackColor = true;
            this.button1Send.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // richTextBoxTx1
            // 
            this.richTextBoxTx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxTx1.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxTx1.Location = new System.Drawing.Point(7, 489);
            this.richTextBoxTx1.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxTx1.Name = "richTextBoxTx1";
            this.richTextBoxTx1.Size = new System.Drawing.Size(570, 108);
            this.richTextBoxTx1.TabIndex = 4;
            this.richTextBoxTx1.Text = "";
            this.richTextBoxTx1.TextChanged += new System.EventHandler(this.richTextBoxTx1_TextChanged);
            // 
            // tabPageUART2
            // 
            this.tabPageUART2.Controls.Add(this.comboBoxTx2);
            this.tabPageUART2.Controls.Add(this.button2Send);
            this.tabPageUART2.Controls.Add(this.richTextBoxTx2);
            this.tabPageUART2.Controls.Add(this.richTextBoxRx2);
            this.tabPageUART2.Location = new System.Drawing.Point(4, 33);
            this.tabPageUART2.Name = "tabPageUART2";
            this.tabPageUART2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUART2.Size = new System.Drawing.Size(683, 643);
            this.tabPageUART2.TabIndex = 1;
            this.tabPageUART2.Text = "UART2";
            this.tabPageUART2.UseVisualStyleBackColor = true;
            // 
            // comboBoxTx2
            // 
            this.comboBoxTx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTx2.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTx2.FormattingEnabled = true;
            this.comboBoxTx2.Location = new System.Drawing.Point(7, 604);
            this.comboBoxTx2.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTx2.Name = "comboBoxTx2";
            this.comboBoxTx2.Size = new System.Drawing.Size(570, 30);
            this.comboBoxTx2.TabIndex = 8;
            this.comboBoxTx2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTx2_SelectedIndexChanged);
            // 
            // button2Send
            // 
            this.button2Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2Send.Location = new System.Drawing.Point(593, 523);
            this.button2Send.Name = "button2Send";
            this.button2Send.Size = new System.Drawing.Size(75, 40);
            this.button2Send.TabIndex = 7;
            this.button2Send.Text = "发送";
            this.button2Send.UseVisualStyleBackColor = true;
            this.button2Send.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // richTextBoxTx2
            // 
            this.richTextBoxTx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxTx2.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxTx2.Location = new System.Drawing.Point(7, 489);
            this.richTextBoxTx2.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxTx2.Name = "richTextBoxTx2";
            this.richTextBoxTx2.Size = new System.Drawing.Size(570, 108);
            this.richTextBoxTx2.TabIndex = 6;
            this.richTextBoxTx2.Text = "";
            this.richTextBoxTx2.TextChanged += new System.EventHandler(this.richTextBoxTx2_TextChanged);
            // 
            // richTextBoxRx2
            // 
            this.richTextBoxRx2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxRx2.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxRx2.Location = new System.Drawing.Point(7, 7);
            this.richTextBoxRx2.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxRx2.Name = "richTextBoxRx2";
            this.richTextBoxRx2.Size = new System.Drawing.Size(669, 474);
            this.richTextBoxRx2.TabIndex = 2;
            this.richTextBoxRx2.Text = "";
            this.richTextBoxRx2.DoubleClick += new System.EventHandler(this.richTextBoxRx2_DoubleClick);
            // 
            // tabPageUART3
            // 
            this.tabPageUART3.Controls.Add(this.comboBoxTx3);
            this.tabPageUART3.Controls.Add(this.button3Send);
            this.tabPageUART3.Controls.Add(this.richTextBoxTx3);
            this.tabPageUART3.Controls.Add(this.richTextBoxRx3);
            this.tabPageUART3.Location = new System.Drawing.Point(4, 33);
            this.tabPageUART3.Name = "tabPageUART3";
            this.tabPageUART3.Size = new System.Drawing.Size(683, 643);
            this.tabPageUART3.TabIndex = 2;
            this.tabPageUART3.Text = "UART3";
            this.tabPageUART3.UseVisualStyleBackColor = true;
            // 
            // comboBoxTx3
            // 
            this.comboBoxTx3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTx3.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTx3.FormattingEnabled = true;
            this.comboBoxTx3.Location = new System.Drawing.Point(7, 604);
            this.comboBoxTx3.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTx3.Name = "comboBoxTx3";
            this.comboBoxTx3.Size = new System.Drawing.Size(570, 30);
            this.comboBoxTx3.TabIndex = 8;
            this.comboBoxTx3.SelectedIndexChanged += new System.EventHandler(this.comboBoxTx3_SelectedIndexChanged);
            // 
            // button3Send
            // 
            this.button3Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button3Send.Location = new System.Drawing.Point(593, 523);
            this.button3Send.Name = "button3Send";
            this.button3Send.Size = new System.Drawing.Size(75, 40);
            this.button3Send.TabIndex = 7;
            this.button3Send.Text = "发送";
            this.button3Send.UseVisualStyleBackColor = true;
            this.button3Send.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // richTextBoxTx3
            // 
            this.richTextBoxTx3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxTx3.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxTx3.Location = new System.Drawing.Point(7, 489);
            this.richTextBoxTx3.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxTx3.Name = "richTextBoxTx3";
            this.richTextBoxTx3.Size = new System.Drawing.Size(570, 108);
            this.richTextBoxTx3.TabIndex = 6;
            this.richTextBoxTx3.Text = "";
            this.richTextBoxTx3.TextChanged += new System.EventHandler(this.richTextBoxTx3_TextChanged);
            // 
            // richTextBoxRx3
            // 
            this.richTextBoxRx3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxRx3.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxRx3.Location = new System.Drawing.Point(7, 7);
            this.richTextBoxRx3.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxRx3.Name = "richTextBoxRx3";
            this.richTextBoxRx3.Size = new System.Drawing.Size(669, 474);
            this.richTextBoxRx3.TabIndex = 2;
            this.richTextBoxRx3.Text = "";
            this.richTextBoxRx3.DoubleClick += new System.EventHandler(this.richTextBoxRx3_DoubleClick);
            // 
            // tabPageCFG
            // 
            this.tabPageCFG.Controls.Add(this.groupBox1);
            this.tabPageCFG.Controls.Add(this.groupBox2);
            this.tabPageCFG.Controls.Add(this.groupBox4);
            this.tabPageCFG.Controls.Add(this.groupBox10);
            this.tabPageCFG.Controls.Add(this.buttonParamSave);
            this.tabPageCFG.Controls.Add(this.buttonParamRead);
            this.tabPageCFG.Location = new System.Drawing.Point(4, 33);
            this.tabPageCFG.Name = "tabPageCFG";
            this.tabPageCFG.Size = new System.Drawing.Size(683, 643);
            this.tabPageCFG.TabIndex = 5;
            this.tabPageCFG.Text = "配置";
            this.tabPageCFG.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxSBUS3);
            this.groupBox1.Controls.Add(this.comboBoxUart3BPS);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.checkBoxSBUS2);
            this.groupBox1.Controls.Add(this.comboBoxUart2BPS);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBoxUartLPT);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBoxUartRPT);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.checkBoxSBUS1);
            this.groupBox1.Controls.Add(this.textBoxUartRIP);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBoxUart1BPS);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(13, 331);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(335, 294);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "串口";
            // 
            // checkBoxSBUS3
            // 
            this.checkBoxSBUS3.AutoSize = true;
            this.checkBoxSBUS3.Location = new System.Drawing.Point(233, 241);
            this.checkBoxSBUS3.Name = "checkBoxSBUS3";
            this.checkBoxSBUS3.Size = new System.Drawing.Size(87, 28);
            this.checkBoxSBUS3.TabIndex = 43;
            this.checkBoxSBUS3.Text = "SBUS3";
            this.checkBoxSBUS3.UseVisualStyleBackColor = true;
            this.checkBoxSBUS3.CheckedChanged += new System.EventHandler(this.checkBoxConfig_CheckedChanged);
            // 
            // comboBoxUart3BPS
            // 
            this.comboBoxUart3BPS.FormattingEnabled = true;
            this.comboBoxUart3BPS.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.comboBoxUart3BPS.Location = new System.Drawing.Point(121, 239);
            this.comboBoxUart3BPS.Name = "comboBoxUart3BPS";
            this.comboBoxUart3BPS.Size = new System.Drawing.Size(102, 32);
            this.comboBoxUart3BPS.TabIndex = 42;
            this.comboBoxUart3BPS.SelectedIndexChanged += new System.EventHandler(this.comboBoxUart3BPS_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(35, 245);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 24);
            this.label7.TabIndex = 41;
            this.label7.Text = "波特率3:";
            // 
            // checkBoxSBUS2
            // 
            this.checkBoxSBUS2.AutoSize = true;
            this.checkBoxSBUS2.Location = new System.Drawing.Point(232, 201);
            this.checkBoxSBUS2.Name = "checkBoxSBUS2";
            this.checkBoxSBUS2.Size = new System.Drawing.Size(87, 28);
            this.checkBoxSBUS2.TabIndex = 40;
            this.checkBoxSBUS2.Text = "SBUS2";
            this.checkBoxSBUS2.UseVisualStyleBackColor = true;
            this.checkBoxSBUS2.CheckedChanged += new System.EventHandler(this.checkBoxConfig_CheckedChanged);
            // 
            // comboBoxUart2BPS
            // 
            this.comboBoxUart2BPS.FormattingEnabled = true;
            this.comboBoxUart2BPS.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.comboBoxUart2BPS.Location = new System.Drawing.Point(120, 199);
            this.comboBoxUart2BPS.Name = "comboBoxUart2BPS";
            this.comboBoxUart2BPS.Size = new System.Drawing.Size(102, 32);
            this.comboBoxUart2BPS.TabIndex = 39;
            this.comboBoxUart2BPS.SelectedIndexChanged += new System.EventHandler(this.comboBoxUart2BPS_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 205);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 24);
            this.label5.TabIndex = 38;
            this.label5.Text = "波特率2:";
            // 
            // textBoxUartLPT
            // 
            this.textBoxUartLPT.Location = new System.Drawing.Point(121, 120);
            this.textBoxUartLPT.Name = "textBoxUartLPT";
            this.textBoxUartLPT.Size = new System.Drawing.Size(103, 31);
            this.textBoxUartLPT.TabIndex = 34;
            this.textBoxUartLPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxUartLPT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUartRIP_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(29, 125);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 24);
            this.label11.TabIndex = 33;
            this.label11.Text = "本地端口:";
            // 
            // textBoxUartRPT
            // 
            this.textBoxUartRPT.Location = new System.Drawing.Point(121, 81);
            this.textBoxUartRPT.Name = "textBoxUartRPT";
            this.textBoxUartRPT.Size = new System.Drawing.Size(103, 31);
            this.textBoxUartRPT.TabIndex = 37;
            this.textBoxUartRPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxUartRPT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUartRIP_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(29, 85);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(86, 24);
            this.label12.TabIndex = 36;
            this.label12.Text = "远程端口:";
            // 
            // checkBoxSBUS1
            // 
            this.checkBoxSBUS1.AutoSize = true;
            this.checkBoxSBUS1.Location = new System.Drawing.Point(233, 161);
            this.checkBoxSBUS1.Name = "checkBoxSBUS1";
            this.checkBoxSBUS1.Size = new System.Drawing.Size(87, 28);
            this.checkBoxSBUS1.TabIndex = 32;
            this.checkBoxSBUS1.Text = "SBUS1";
            this.checkBoxSBUS1.UseVisualStyleBackColor = true;
            this.checkBoxSBUS1.CheckedChanged += new System.EventHandler(this.checkBoxConfig_CheckedChanged);
            // 
            // textBoxUartRIP
            // 
            this.textBoxUartRIP.Location = new System.Drawing.Point(120, 42);
            this.textBoxUartRIP.Name = "textBoxUartRIP";
            this.textBoxUartRIP.Size = new System.Drawing.Size(161, 31);
            this.textBoxUartRIP.TabIndex = 30;
            this.textBoxUartRIP.Text = "255.255.255.255";
            this.textBoxUartRIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxUartRIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUartRIP_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 24);
            this.label2.TabIndex = 29;
            this.label2.Text = "远程地址:";
            // 
            // comboBoxUart1BPS
            // 
            this.comboBoxUart1BPS.FormattingEnabled = true;
            this.comboBoxUart1BPS.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.comboBoxUart1BPS.Location = new System.Drawing.Point(121, 159);
            this.comboBoxUart1BPS.Name = "comboBoxUart1BPS";
            this.comboBoxUart1BPS.Size = new System.Drawing.Size(102, 32);
            this.comboBoxUart1BPS.TabIndex = 28;
            this.comboBoxUart1BPS.SelectedIndexChanged += new System.EventHandler(this.comboBoxUart1BPS_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(35, 165);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 24);
            this.label8.TabIndex = 16;
            this.label8.Text = "波特率1:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxUSBNET);
            this.groupBox2.Controls.Add(this.buttonCFUN);
            this.groupBox2.Controls.Add(this.comboBoxTelemFreq);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.comboBoxDeviceType);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.textBoxTelemPSWD);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBoxTelemHostIP);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(13, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(335, 308);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "基础配置";
            // 
            // buttonCFUN
            // 
            this.buttonCFUN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCFUN.BackColor = System.Drawing.Color.DarkRed;
            this.buttonCFUN.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCFUN.ForeColor = System.Drawing.Color.White;
            this.buttonCFUN.Location = new System.Drawing.Point(173, 235);
            this.buttonCFUN.Name = "buttonCFUN";
            this.buttonCFUN.Size = new System.Drawing.Size(108, 42);
            this.buttonCFUN.TabIndex = 34;
            this.buttonCFUN.Text = "功放已关";
            this.buttonCFUN.UseVisualStyleBackColor = false;
            this.buttonCFUN.Click += new System.EventHandler(this.buttonCFUN_Click);
            // 
            // comboBoxTelemFreq
            // 
            this.comboBoxTelemFreq.FormattingEnabled = true;
            this.comboBoxTelemFreq.Items.AddRange(new object[] {
            "600M",
            "1.4G",
            "自动"});
            this.comboBoxTelemFreq.Location = new System.Drawing.Point(120, 79);
            this.comboBoxTelemFreq.Name = "comboBoxTelemFreq";
            this.comboBoxTelemFreq.Size = new System.Drawing.Size(102, 32);
            this.comboBoxTelemFreq.TabIndex = 33;
            this.comboBoxTelemFreq.SelectedIndexChanged += new System.EventHandler(this.comboBoxTelemFreq_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(28, 83);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 24);
            this.label9.TabIndex = 32;
            this.label9.Text = "通信频段:";
            // 
            // comboBoxDeviceType
            // 
            this.comboBoxDeviceType.FormattingEnabled = true;
            this.comboBoxDeviceType.Items.AddRange(new object[] {
            "自动节点",
            "主控节点",
            "接入节点"});
            this.comboBoxDeviceType.Location = new System.Drawing.Point(120, 40);
            this.comboBoxDeviceType.Name = "comboBoxDeviceType";
            this.comboBoxDeviceType.Size = new System.Drawing.Size(102, 32);
            this.comboBoxDeviceType.TabIndex = 31;
            this.comboBoxDeviceType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(28, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 24);
            this.label6.TabIndex = 30;
            this.label6.Text = "设备类型:";
            // 
            // textBoxTelemPSWD
            // 
            this.textBoxTelemPSWD.Location = new System.Drawing.Point(120, 119);
            this.textBoxTelemPSWD.Name = "textBoxTelemPSWD";
            this.textBoxTelemPSWD.Size = new System.Drawing.Size(161, 31);
            this.textBoxTelemPSWD.TabIndex = 29;
            this.textBoxTelemPSWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxTelemPSWD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTelemPSWD_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 24);
            this.label3.TabIndex = 28;
            this.label3.Text = "通信密码:";
            // 
            // textBoxTelemHostIP
            // 
            this.textBoxTelemHostIP.Location = new System.Drawing.Point(120, 158);
            this.textBoxTelemHostIP.Name = "textBoxTelemHostIP";
            this.textBoxTelemHostIP.Size = new System.Drawing.Size(161, 31);
            this.textBoxTelemHostIP.TabIndex = 25;
            this.textBoxTelemHostIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxTelemHostIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTelemHostIP_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 24;
            this.label4.Text = "本机地址:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelIAP);
            this.groupBox4.Controls.Add(this.buttonIAP);
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(474, 104);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(173, 167);
            this.groupBox4.TabIndex = 25;
            this.groupBox4.TabStop = false;
            // 
            // labelIAP
            // 
            this.labelIAP.AutoSize = true;
            this.labelIAP.Location = new System.Drawing.Point(40, 64);
            this.labelIAP.Name = "labelIAP";
            this.labelIAP.Size = new System.Drawing.Size(100, 24);
            this.labelIAP.TabIndex = 25;
            this.labelIAP.Text = "升级未启动";
            this.labelIAP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonIAP
            // 
            this.buttonIAP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonIAP.Location = new System.Drawing.Point(35, 115);
            this.buttonIAP.Name = "buttonIAP";
            this.buttonIAP.Size = new System.Drawing.Size(108, 40);
            this.buttonIAP.TabIndex = 24;
            this.buttonIAP.Text = "固件升级";
            this.buttonIAP.UseVisualStyleBackColor = true;
            this.buttonIAP.Click += new System.EventHandler(this.buttonIAP_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.labelDevSN);
            this.groupBox10.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox10.Location = new System.Drawing.Point(474, 17);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(173, 81);
            this.groupBox10.TabIndex = 23;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "序列号";
            // 
            // labelDevSN
            // 
            this.labelDevSN.AutoSize = true;
            this.labelDevSN.Location = new System.Drawing.Point(41, 41);
            this.labelDevSN.Name = "labelDevSN";
            this.labelDevSN.Size = new System.Drawing.Size(90, 24);
            this.labelDevSN.TabIndex = 19;
            this.labelDevSN.Text = "FFFFFFFF";
            // 
            // buttonParamSave
            // 
            this.buttonParamSave.Location = new System.Drawing.Point(509, 529);
            this.buttonParamSave.Name = "buttonParamSave";
            this.buttonParamSave.Size = new System.Drawing.Size(108, 40);
            this.buttonParamSave.TabIndex = 21;
            this.buttonParamSave.Text = "参数保存";
            this.buttonParamSave.UseVisualStyleBackColor = true;
            this.buttonParamSave.Click += new System.EventHandler(this.buttonParamSave_Click);
            // 
            // buttonParamRead
            // 
            this.buttonParamRead.Location = new System.Drawing.Point(509, 467);
            this.buttonParamRead.Name = "buttonParamRead";
            this.buttonParamRead.Size = new System.Drawing.Size(108, 40);
            this.buttonParamRead.TabIndex = 20;
            this.buttonParamRead.Text = "参数读取";
            this.buttonParamRead.UseVisualStyleBackColor = true;
            this.buttonParamRead.Click += new System.EventHandler(this.buttonParamRead_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbxSerialPort);
            this.groupBox6.Controls.Add(this.buttonSerialControl);
            this.groupBox6.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox6.Location = new System.Drawing.Point(12, 5);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(215, 151);
            this.groupBox6.TabIndex = 17;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "端口";
            // 
            // cbxSerialPort
            // 
            this.cbxSerialPort.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxSerialPort.FormattingEnabled = true;
            this.cbxSerialPort.Location = new System.Drawing.Point(8, 35);
            this.cbxSerialPort.Margin = new System.Windows.Forms.Padding(4);
            this.cbxSerialPort.Name = "cbxSerialPort";
            this.cbxSerialPort.Size = new System.Drawing.Size(200, 31);
            this.cbxSerialPort.TabIndex = 6;
            // 
            // buttonSerialControl
            // 
            this.buttonSerialControl.BackColor = System.Drawing.Color.DarkRed;
            this.buttonSerialControl.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSerialControl.ForeColor = System.Drawing.Color.Transparent;
            this.buttonSerialControl.Location = new System.Drawing.Point(127, 90);
            this.buttonSerialControl.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSerialControl.Name = "buttonSerialControl";
            this.buttonSerialControl.Size = new System.Drawing.Size(80, 40);
            this.buttonSerialControl.TabIndex = 4;
            this.buttonSerialControl.Text = "打开";
            this.buttonSerialControl.UseVisualStyleBackColor = false;
            this.buttonSerialControl.Click += new System.EventHandler(this.buttonSerialControl_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxNewLine);
            this.groupBox7.Controls.Add(this.radioButtonRxHEX);
            this.groupBox7.Controls.Add(this.radioButtonRxASCII);
            this.groupBox7.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox7.Location = new System.Drawing.Point(12, 169);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(215, 139);
            this.groupBox7.TabIndex = 15;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "接收";
            // 
            // checkBoxNewLine
            // 
            this.checkBoxNewLine.AutoSize = true;
            this.checkBoxNewLine.Location = new System.Drawing.Point(19, 88);
            this.checkBoxNewLine.Name = "checkBoxNewLine";
            this.checkBoxNewLine.Size = new System.Drawing.Size(104, 28);
            this.checkBoxNewLine.TabIndex = 16;
            this.checkBoxNewLine.Text = "自动换行";
            this.checkBoxNewLine.UseVisualStyleBackColor = true;
            // 
            // radioButtonRxHEX
            // 
            this.radioButtonRxHEX.AutoSize = true;
            this.radioButtonRxHEX.Location = new System.Drawing.Point(127, 36);
            this.radioButtonRxHEX.Name = "radioButtonRxHEX";
            this.radioButtonRxHEX.Size = new System.Drawing.Size(64, 28);
            this.radioButtonRxHEX.TabIndex = 1;
            this.radioButtonRxHEX.Text = "Hex";
            this.radioButtonRxHEX.UseVisualStyleBackColor = true;
            // 
            // radioButtonRxASCII
            // 
            this.radioButtonRxASCII.AutoSize = true;
            this.radioButtonRxASCII.Checked = true;
            this.radioButtonRxASCII.Location = new System.Drawing.Point(19, 36);
            this.radioButtonRxASCII.Name = "radioButtonRxASCII";
            this.radioButtonRxASCII.Size = new System.Drawing.Size(76, 28);
            this.radioButtonRxASCII.TabIndex = 0;
            this.radioButtonRxASCII.TabStop = true;
            this.radioButtonRxASCII.Text = "ASCII";
            this.radioButtonRxASCII.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButtonTxHEX);
            this.groupBox8.Controls.Add(this.radioButtonTxASCII);
            this.groupBox8.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox8.Location = new System.Drawing.Point(12, 320);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(215, 90);
            this.groupBox8.TabIndex = 16;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "发送";
            // 
            // radioButtonTxHEX
            // 
            this.radioButtonTxHEX.AutoSize = true;
            this.radioButtonTxHEX.Location = new System.Drawing.Point(127, 36);
            this.radioButtonTxHEX.Name = "radioButtonTxHEX";
            this.radioButtonTxHEX.Size = new System.Drawing.Size(64, 28);
            this.radioButtonTxHEX.TabIndex = 1;
            this.radioButtonTxHEX.TabStop = true;
            this.radioButtonTxHEX.Text = "Hex";
            this.radioButtonTxHEX.UseVisualStyleBackColor = true;
            // 
            // radioButtonTxASCII
            // 
            this.radioButtonTxASCII.AutoSize = true;
            this.radioButtonTxASCII.Checked = true;
            this.radioButtonTxASCII.Location = new System.Drawing.Point(19, 36);
            this.radioButtonTxASCII.Name = "radioButtonTxASCII";
            this.radioButtonTxASCII.Size = new System.Drawing.Size(76, 28);
            this.radioButtonTxASCII.TabIndex = 0;
            this.radioButtonTxASCII.TabStop = true;
            this.radioButtonTxASCII.Text = "ASCII";
            this.radioButtonTxASCII.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // checkBoxUSBNET
            // 
            this.checkBoxUSBNET.AutoSize = true;
            this.checkBoxUSBNET.Location = new System.Drawing.Point(38, 243);
            this.checkBoxUSBNET.Name = "checkBoxUSBNET";
            this.checkBoxUSBNET.Size = new System.Drawing.Size(102, 28);
            this.checkBoxUSBNET.TabIndex = 35;
            this.checkBoxUSBNET.Text = "USB网卡";
            this.checkBoxUSBNET.UseVisualStyleBackColor = true;
            this.checkBoxUSBNET.CheckedChanged += new System.EventHandler(this.checkBoxConfig_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(929, 696);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form1";
            this.Text = "MeshManager-V1.2";
            this.tabControl1.ResumeLayout(false);
            this.tabPageDBG.ResumeLayout(false);
            this.tabPageUART1.ResumeLayout(false);
            this.tabPageUART2.ResumeLayout(false);
            this.tabPageUART3.ResumeLayout(false);
            this.tabPageCFG.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPageCFG;
        private System.Windows.Forms.RichTextBox richTextBoxRx2;
        private System.Windows.Forms.RichTextBox richTextBoxRx3;
        private System.Windows.Forms.CheckBox checkBoxNewLine;
        private System.Windows.Forms.RichTextBox richTextBoxTx1;
        private System.Windows.Forms.Button button1Send;
        private System.Windows.Forms.Button button2Send;
        private System.Windows.Forms.RichTextBox richTextBoxTx2;
        private System.Windows.Forms.Button button3Send;
        private System.Windows.Forms.RichTextBox richTextBoxTx3;
        private System.Windows.Forms.Button buttonParamSave;
        private System.Windows.Forms.Button buttonParamRead;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label labelDevSN;
        private System.Windows.Forms.Button buttonIAP;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelIAP;
        private System.Windows.Forms.ComboBox comboBoxTx1;
        private System.Windows.Forms.ComboBox comboBoxTx2;
        private System.Windows.Forms.ComboBox comboBoxTx3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxUartRPT;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxUartLPT;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBoxSBUS1;
        private System.Windows.Forms.TextBox textBoxUartRIP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxUart1BPS;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonCFUN;
        private System.Windows.Forms.ComboBox comboBoxTelemFreq;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBoxDeviceType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxTelemPSWD;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxTelemHostIP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxSBUS3;
        private System.Windows.Forms.ComboBox comboBoxUart3BPS;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBoxSBUS2;
        private System.Windows.Forms.ComboBox comboBoxUart2BPS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPageDBG;
        private System.Windows.Forms.ComboBox comboBoxTx0;
        private System.Windows.Forms.Button button0Send;
        private System.Windows.Forms.RichTextBox richTextBoxTx0;
        private System.Windows.Forms.RichTextBox richTextBoxRx0;
        private System.Windows.Forms.CheckBox checkBoxUSBNET;
    }
}
