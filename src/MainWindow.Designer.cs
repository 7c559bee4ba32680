namespace BioShakeControlTool
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox GlobalGroupBox;
        private System.Windows.Forms.Button globalTemperatureButton;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label GlobalQuantityLabel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox globalTemperatureTextBox;
        private System.Windows.Forms.Button globalShakeButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button globalElmButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox globalTimeTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox globalSpeedTextBox;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox DebugGroupBox;
        private System.Windows.Forms.CheckBox Timer1EnableCheckBox;
        private System.Windows.Forms.Label DebugQueueSize;
        private System.Windows.Forms.Label GlobalSizeOfQueue;
        private System.Windows.Forms.GroupBox unitGroupBox;
        private System.Windows.Forms.RadioButton unitFahreneinheitRadioButton;
        private System.Windows.Forms.RadioButton unitCelsiusRadioButton;
        private System.Windows.Forms.GroupBox SerialPortGroupBox;
        private System.Windows.Forms.ComboBox SerialPortsComboBox;
        private System.Windows.Forms.Button GlobalSerialPortButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label SingleNoLabel01;
        private System.Windows.Forms.Label SingleDeviceLabel01;
        private System.Windows.Forms.TextBox SingleSpeedTextBox01;
        private System.Windows.Forms.TextBox SingleTimeTextBox01;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button SingleElmButton01;
        private System.Windows.Forms.TextBox SingleTemperatureTextBox01;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label SingleSerialLabel01;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button SingleShakeButton01;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label SingleShakeIstLabel01;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button SingleTemperatureButton01;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label SingleTemperatureIstLabel01;
        private System.Windows.Forms.DataGridView loggingDataGridView;
        private System.Windows.Forms.Button GlobalAboutDialogButton;
        private System.Windows.Forms.GroupBox temperatureUnitGroupBox;
        private System.Windows.Forms.GroupBox timeUnitGroupBox;
        private System.Windows.Forms.RadioButton unitMinutesRadioButton;
        private System.Windows.Forms.RadioButton unitSecondsRadioButton;
        private System.Windows.Forms.Button manualControlButton;
        private System.Windows.Forms.NumericUpDown manualControlNumericUpDown;
        private System.Windows.Forms.CheckBox manualControlCheckBox;
        private System.Windows.Forms.ComboBox manualControlComboBox;
        private System.Windows.Forms.TextBox manualControlTextBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label SingleShakeRemainingTimeLabel;
        private System.Windows.Forms.Button manualControlPrintButton;
        private System.Drawing.Printing.PrintDocument manualControlPrintDocument;
        private System.Windows.Forms.CheckBox loggingOnOffCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button manualControlDeleteAllButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolTip toolTipForManualCommands;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.DebugGroupBox = new System.Windows.Forms.GroupBox();
            this.Timer1EnableCheckBox = new System.Windows.Forms.CheckBox();
            this.DebugQueueSize = new System.Windows.Forms.Label();
            this.GlobalSizeOfQueue = new System.Windows.Forms.Label();
            this.GlobalAboutDialogButton = new System.Windows.Forms.Button();
            this.unitGroupBox = new System.Windows.Forms.GroupBox();
            this.temperatureUnitGroupBox = new System.Windows.Forms.GroupBox();
            this.unitCelsiusRadioButton = new System.Windows.Forms.RadioButton();
            this.unitFahreneinheitRadioButton = new System.Windows.Forms.RadioButton();
            this.timeUnitGroupBox = new System.Windows.Forms.GroupBox();
            this.unitMinutesRadioButton = new System.Windows.Forms.RadioButton();
            this.unitSecondsRadioButton = new System.Windows.Forms.RadioButton();
            this.SerialPortGroupBox = new System.Windows.Forms.GroupBox();
            this.SerialPortsComboBox = new System.Windows.Forms.ComboBox();
            this.GlobalSerialPortButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SingleNoLabel01 = new System.Windows.Forms.Label();
            this.SingleDeviceLabel01 = new System.Windows.Forms.Label();
            this.SingleSpeedTextBox01 = new System.Windows.Forms.TextBox();
            this.SingleTimeTextBox01 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.SingleElmButton01 = new System.Windows.Forms.Button();
            this.SingleTemperatureTextBox01 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.SingleSerialLabel01 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.SingleShakeButton01 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SingleShakeRemainingTimeLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SingleShakeIstLabel01 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SingleTemperatureButton01 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SingleTemperatureIstLabel01 = new System.Windows.Forms.Label();
            this.GlobalGroupBox = new System.Windows.Forms.GroupBox();
            this.globalTemperatureButton = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.GlobalQuantityLabel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.globalTemperatureTextBox = new System.Windows.Forms.TextBox();
            this.globalShakeButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.globalElmButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.globalTimeTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.globalSpeedTextBox = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.manualControlDeleteAllButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.manualControlComboBox = new System.Windows.Forms.ComboBox();
            this.manualControlCheckBox = new System.Windows.Forms.CheckBox();
            this.manualControlNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.manualControlTextBox = new System.Windows.Forms.TextBox();
            this.manualControlButton = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.loggingOnOffCheckBox = new System.Windows.Forms.CheckBox();
            this.manualControlPrintButton = new System.Windows.Forms.Button();
            this.loggingDataGridView = new System.Windows.Forms.DataGridView();
            this.manualControlPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipForManualCommands = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.DebugGroupBox.SuspendLayout();
            this.unitGroupBox.SuspendLayout();
            this.temperatureUnitGroupBox.SuspendLayout();
            this.timeUnitGroupBox.SuspendLayout();
            this.SerialPortGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.GlobalGroupBox.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.manualControlNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loggingDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(13, 13);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1014, 681);
            this.tabControl1.TabIndex = 11;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.DebugGroupBox);
            this.tabPage1.Controls.Add(this.GlobalAboutDialogButton);
            this.tabPage1.Controls.Add(this.unitGroupBox);
            this.tabPage1.Controls.Add(this.SerialPortGroupBox);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Controls.Add(this.GlobalGroupBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1006, 655);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Control Panel";
            // 
            // DebugGroupBox
            // 
            this.DebugGroupBox.Controls.Add(this.Timer1EnableCheckBox);
            this.DebugGroupBox.Controls.Add(this.DebugQueueSize);
            this.DebugGroupBox.Controls.Add(this.GlobalSizeOfQueue);
            this.DebugGroupBox.Location = new System.Drawing.Point(907, 37);
            this.DebugGroupBox.Name = "DebugGroupBox";
            this.DebugGroupBox.Size = new System.Drawing.Size(79, 52);
            this.DebugGroupBox.TabIndex = 14;
            this.DebugGroupBox.TabStop = false;
            this.DebugGroupBox.Text = "Debugging";
            // 
            // Timer1EnableCheckBox
            // 
            this.Timer1EnableCheckBox.AutoSize = true;
            this.Timer1EnableCheckBox.Enabled = false;
            this.Timer1EnableCheckBox.Location = new System.Drawing.Point(51, 34);
            this.Timer1EnableCheckBox.Name = "Timer1EnableCheckBox";
            this.Timer1EnableCheckBox.Size = new System.Drawing.Size(15, 14);
            this.Timer1EnableCheckBox.TabIndex = 10;
            this.Timer1EnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // DebugQueueSize
            // 
            this.DebugQueueSize.AutoSize = true;
            this.DebugQueueSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DebugQueueSize.ForeColor = System.Drawing.Color.Purple;
            this.DebugQueueSize.Location = new System.Drawing.Point(7, 18);
            this.DebugQueueSize.Margin = new System.Windows.Forms.Padding(0);
            this.DebugQueueSize.Name = "DebugQueueSize";
            this.DebugQueueSize.Size = new System.Drawing.Size(59, 13);
            this.DebugQueueSize.TabIndex = 9;
            this.DebugQueueSize.Text = "QueueSize";
            // 
            // GlobalSizeOfQueue
            // 
            this.GlobalSizeOfQueue.AutoSize = true;
            this.GlobalSizeOfQueue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GlobalSizeOfQueue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GlobalSizeOfQueue.Location = new System.Drawing.Point(8, 33);
            this.GlobalSizeOfQueue.Name = "GlobalSizeOfQueue";
            this.GlobalSizeOfQueue.Size = new System.Drawing.Size(10, 13);
            this.GlobalSizeOfQueue.TabIndex = 8;
            this.GlobalSizeOfQueue.Text = "-";
            // 
            // GlobalAboutDialogButton
            // 
            this.GlobalAboutDialogButton.Location = new System.Drawing.Point(906, 11);
            this.GlobalAboutDialogButton.Name = "GlobalAboutDialogButton";
            this.GlobalAboutDialogButton.Size = new System.Drawing.Size(80, 23);
            this.GlobalAboutDialogButton.TabIndex = 13;
            this.GlobalAboutDialogButton.Text = "About";
            this.GlobalAboutDialogButton.UseVisualStyleBackColor = true;
            this.GlobalAboutDialogButton.Click += new System.EventHandler(this.GlobalAboutDialogButton_Click);
            // 
            // unitGroupBox
            // 
            this.unitGroupBox.Controls.Add(this.temperatureUnitGroupBox);
            this.unitGroupBox.Controls.Add(this.timeUnitGroupBox);
            this.unitGroupBox.Location = new System.Drawing.Point(585, 6);
            this.unitGroupBox.Name = "unitGroupBox";
            this.unitGroupBox.Size = new System.Drawing.Size(144, 89);
            this.unitGroupBox.TabIndex = 12;
            this.unitGroupBox.TabStop = false;
            this.unitGroupBox.Text = "Units";
            // 
            // temperatureUnitGroupBox
            // 
            this.temperatureUnitGroupBox.Controls.Add(this.unitCelsiusRadioButton);
            this.temperatureUnitGroupBox.Controls.Add(this.unitFahreneinheitRadioButton);
            this.temperatureUnitGroupBox.Location = new System.Drawing.Point(76, 13);
            this.temperatureUnitGroupBox.Name = "temperatureUnitGroupBox";
            this.temperatureUnitGroupBox.Size = new System.Drawing.Size(62, 70);
            this.temperatureUnitGroupBox.TabIndex = 3;
            this.temperatureUnitGroupBox.TabStop = false;
            this.temperatureUnitGroupBox.Text = "Temp.";
            // 
            // unitCelsiusRadioButton
            // 
            this.unitCelsiusRadioButton.AutoSize = true;
            this.unitCelsiusRadioButton.Location = new System.Drawing.Point(6, 19);
            this.unitCelsiusRadioButton.Name = "unitCelsiusRadioButton";
            this.unitCelsiusRadioButton.Size = new System.Drawing.Size(36, 17);
            this.unitCelsiusRadioButton.TabIndex = 0;
            this.unitCelsiusRadioButton.TabStop = true;
            this.unitCelsiusRadioButton.Text = "°C";
            this.unitCelsiusRadioButton.UseVisualStyleBackColor = true;
            this.unitCelsiusRadioButton.CheckedChanged += new System.EventHandler(this.unitCelsiusRadioButton_CheckedChanged);
            // 
            // unitFahreneinheitRadioButton
            // 
            this.unitFahreneinheitRadioButton.AutoSize = true;
            this.unitFahreneinheitRadioButton.Location = new System.Drawing.Point(6, 43);
            this.unitFahreneinheitRadioButton.Name = "unitFahreneinheitRadioButton";
            this.unitFahreneinheitRadioButton.Size = new System.Drawing.Size(31, 17);
            this.unitFahreneinheitRadioButton.TabIndex = 1;
            this.unitFahreneinheitRadioButton.TabStop = true;
            this.unitFahreneinheitRadioButton.Text = "F";
            this.unitFahreneinheitRadioButton.UseVisualStyleBackColor = true;
            this.unitFahreneinheitRadioButton.CheckedChanged += new System.EventHandler(this.unitFahreneinheitRadioButton_CheckedChanged);
            // 
            // timeUnitGroupBox
            // 
            this.timeUnitGroupBox.Controls.Add(this.unitMinutesRadioButton);
            this.timeUnitGroupBox.Controls.Add(this.unitSecondsRadioButton);
            this.timeUnitGroupBox.Location = new System.Drawing.Point(6, 13);
            this.timeUnitGroupBox.Name = "timeUnitGroupBox";
            this.timeUnitGroupBox.Size = new System.Drawing.Size(62, 70);
            this.timeUnitGroupBox.TabIndex = 2;
            this.timeUnitGroupBox.TabStop = false;
            this.timeUnitGroupBox.Text = "Time";
            // 
            // unitMinutesRadioButton
            // 
            this.unitMinutesRadioButton.AutoSize = true;
            this.unitMinutesRadioButton.Location = new System.Drawing.Point(7, 43);
            this.unitMinutesRadioButton.Name = "unitMinutesRadioButton";
            this.unitMinutesRadioButton.Size = new System.Drawing.Size(41, 17);
            this.unitMinutesRadioButton.TabIndex = 1;
            this.unitMinutesRadioButton.TabStop = true;
            this.unitMinutesRadioButton.Text = "min";
            this.unitMinutesRadioButton.UseVisualStyleBackColor = true;
            this.unitMinutesRadioButton.CheckedChanged += new System.EventHandler(this.unitMinutesRadioButton_CheckedChanged);
            // 
            // unitSecondsRadioButton
            // 
            this.unitSecondsRadioButton.AutoSize = true;
            this.unitSecondsRadioButton.Location = new System.Drawing.Point(7, 19);
            this.unitSecondsRadioButton.Name = "unitSecondsRadioButton";
            this.unitSecondsRadioButton.Size = new System.Drawing.Size(42, 17);
            this.unitSecondsRadioButton.TabIndex = 0;
            this.unitSecondsRadioButton.TabStop = true;
            this.unitSecondsRadioButton.Text = "sec";
            this.unitSecondsRadioButton.UseVisualStyleBackColor = true;
            this.unitSecondsRadioButton.CheckedChanged += new System.EventHandler(this.unitSecondsRadioButton_CheckedChanged);
            // 
            // SerialPortGroupBox
            // 
            this.SerialPortGroupBox.Controls.Add(this.SerialPortsComboBox);
            this.SerialPortGroupBox.Controls.Add(this.GlobalSerialPortButton);
            this.SerialPortGroupBox.Location = new System.Drawing.Point(735, 6);
            this.SerialPortGroupBox.Name = "SerialPortGroupBox";
            this.SerialPortGroupBox.Size = new System.Drawing.Size(162, 89);
            this.SerialPortGroupBox.TabIndex = 11;
            this.SerialPortGroupBox.TabStop = false;
            this.SerialPortGroupBox.Text = "COM port";
            // 
            // SerialPortsComboBox
            // 
            this.SerialPortsComboBox.FormattingEnabled = true;
            this.SerialPortsComboBox.Location = new System.Drawing.Point(17, 26);
            this.SerialPortsComboBox.Name = "SerialPortsComboBox";
            this.SerialPortsComboBox.Size = new System.Drawing.Size(121, 21);
            this.SerialPortsComboBox.TabIndex = 1;
            // 
            // GlobalSerialPortButton
            // 
            this.GlobalSerialPortButton.BackColor = System.Drawing.SystemColors.Control;
            this.GlobalSerialPortButton.Location = new System.Drawing.Point(17, 53);
            this.GlobalSerialPortButton.Name = "GlobalSerialPortButton";
            this.GlobalSerialPortButton.Size = new System.Drawing.Size(75, 23);
            this.GlobalSerialPortButton.TabIndex = 5;
            this.GlobalSerialPortButton.Text = "open";
            this.GlobalSerialPortButton.UseVisualStyleBackColor = false;
            this.GlobalSerialPortButton.Click += new System.EventHandler(this.GlobalSerialPortButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label6.Location = new System.Drawing.Point(7, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Single";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.Controls.Add(this.label16, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label9, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.SingleNoLabel01, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.SingleDeviceLabel01, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.SingleSpeedTextBox01, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.SingleTimeTextBox01, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label13, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.label12, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.label11, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.SingleElmButton01, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.SingleTemperatureTextBox01, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label17, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.SingleSerialLabel01, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 8, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 113);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 535);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(482, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "Temp.";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(400, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Time";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(294, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Speed [rpm]";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(12, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "No.";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(103, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Device";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SingleNoLabel01
            // 
            this.SingleNoLabel01.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SingleNoLabel01.AutoSize = true;
            this.SingleNoLabel01.Location = new System.Drawing.Point(18, 40);
            this.SingleNoLabel01.Name = "SingleNoLabel01";
            this.SingleNoLabel01.Size = new System.Drawing.Size(16, 13);
            this.SingleNoLabel01.TabIndex = 10;
            this.SingleNoLabel01.Text = "-1";
            this.SingleNoLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SingleDeviceLabel01
            // 
            this.SingleDeviceLabel01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SingleDeviceLabel01.AutoSize = true;
            this.SingleDeviceLabel01.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SingleDeviceLabel01.Location = new System.Drawing.Point(55, 40);
            this.SingleDeviceLabel01.Name = "SingleDeviceLabel01";
            this.SingleDeviceLabel01.Size = new System.Drawing.Size(16, 13);
            this.SingleDeviceLabel01.TabIndex = 11;
            this.SingleDeviceLabel01.Text = "---";
            // 
            // SingleSpeedTextBox01
            // 
            this.SingleSpeedTextBox01.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SingleSpeedTextBox01.Location = new System.Drawing.Point(306, 36);
            this.SingleSpeedTextBox01.Name = "SingleSpeedTextBox01";
            this.SingleSpeedTextBox01.Size = new System.Drawing.Size(50, 20);
            this.SingleSpeedTextBox01.TabIndex = 12;
            this.SingleSpeedTextBox01.LostFocus += new System.EventHandler(this.SingleSpeedTextBoxXX_LostFocus);
            // 
            // SingleTimeTextBox01
            // 
            this.SingleTimeTextBox01.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SingleTimeTextBox01.Location = new System.Drawing.Point(392, 36);
            this.SingleTimeTextBox01.Name = "SingleTimeTextBox01";
            this.SingleTimeTextBox01.Size = new System.Drawing.Size(50, 20);
            this.SingleTimeTextBox01.TabIndex = 13;
            this.SingleTimeTextBox01.LostFocus += new System.EventHandler(this.SingleTimeTextBoxXX_LostFocus);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(832, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Temp. <current | control>";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(650, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(145, 26);
            this.label12.TabIndex = 8;
            this.label12.Text = "Shaking <current | time | control>";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(573, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "ELM";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SingleElmButton01
            // 
            this.SingleElmButton01.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SingleElmButton01.Enabled = false;
            this.SingleElmButton01.Location = new System.Drawing.Point(552, 35);
            this.SingleElmButton01.Name = "SingleElmButton01";
            this.SingleElmButton01.Size = new System.Drawing.Size(75, 23);
            this.SingleElmButton01.TabIndex = 14;
            this.SingleElmButton01.Text = "lock | unlock";
            this.SingleElmButton01.UseVisualStyleBackColor = true;
            // 
            // SingleTemperatureTextBox01
            // 
            this.SingleTemperatureTextBox01.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SingleTemperatureTextBox01.Location = new System.Drawing.Point(478, 36);
            this.SingleTemperatureTextBox01.Name = "SingleTemperatureTextBox01";
            this.SingleTemperatureTextBox01.Size = new System.Drawing.Size(50, 20);
            this.SingleTemperatureTextBox01.TabIndex = 17;
            this.SingleTemperatureTextBox01.LostFocus += new System.EventHandler(this.SingleTemperatureTextBoxXX_LostFocus);
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(215, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(61, 13);
            this.label17.TabIndex = 19;
            this.label17.Text = "Serial no.";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SingleSerialLabel01
            // 
            this.SingleSerialLabel01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SingleSerialLabel01.AutoSize = true;
            this.SingleSerialLabel01.Location = new System.Drawing.Point(206, 40);
            this.SingleSerialLabel01.Name = "SingleSerialLabel01";
            this.SingleSerialLabel01.Size = new System.Drawing.Size(57, 13);
            this.SingleSerialLabel01.TabIndex = 20;
            this.SingleSerialLabel01.Text = "xxxxxxxxxx";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel2.Controls.Add(this.SingleShakeButton01);
            this.flowLayoutPanel2.Controls.Add(this.panel3);
            this.flowLayoutPanel2.Controls.Add(this.SingleShakeRemainingTimeLabel);
            this.flowLayoutPanel2.Controls.Add(this.panel1);
            this.flowLayoutPanel2.Controls.Add(this.SingleShakeIstLabel01);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(633, 32);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(180, 29);
            this.flowLayoutPanel2.TabIndex = 21;
            // 
            // SingleShakeButton01
            // 
            this.SingleShakeButton01.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SingleShakeButton01.Enabled = false;
            this.SingleShakeButton01.Location = new System.Drawing.Point(102, 3);
            this.SingleShakeButton01.Name = "SingleShakeButton01";
            this.SingleShakeButton01.Size = new System.Drawing.Size(75, 23);
            this.SingleShakeButton01.TabIndex = 15;
            this.SingleShakeButton01.Text = "start | stop";
            this.SingleShakeButton01.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel3.Location = new System.Drawing.Point(96, 8);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(3, 13);
            this.panel3.TabIndex = 23;
            // 
            // SingleShakeRemainingTimeLabel
            // 
            this.SingleShakeRemainingTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SingleShakeRemainingTimeLabel.AutoSize = true;
            this.SingleShakeRemainingTimeLabel.Location = new System.Drawing.Point(62, 8);
            this.SingleShakeRemainingTimeLabel.Name = "SingleShakeRemainingTimeLabel";
            this.SingleShakeRemainingTimeLabel.Size = new System.Drawing.Size(31, 13);
            this.SingleShakeRemainingTimeLabel.TabIndex = 22;
            this.SingleShakeRemainingTimeLabel.Text = "0000";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel1.Location = new System.Drawing.Point(56, 8);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(3, 13);
            this.panel1.TabIndex = 22;
            // 
            // SingleShakeIstLabel01
            // 
            this.SingleShakeIstLabel01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SingleShakeIstLabel01.AutoSize = true;
            this.SingleShakeIstLabel01.Location = new System.Drawing.Point(22, 8);
            this.SingleShakeIstLabel01.Name = "SingleShakeIstLabel01";
            this.SingleShakeIstLabel01.Size = new System.Drawing.Size(31, 13);
            this.SingleShakeIstLabel01.TabIndex = 21;
            this.SingleShakeIstLabel01.Text = "0000";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.Controls.Add(this.SingleTemperatureButton01);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.SingleTemperatureIstLabel01);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(818, 32);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(180, 29);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // SingleTemperatureButton01
            // 
            this.SingleTemperatureButton01.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.SingleTemperatureButton01.Enabled = false;
            this.SingleTemperatureButton01.Location = new System.Drawing.Point(102, 3);
            this.SingleTemperatureButton01.Name = "SingleTemperatureButton01";
            this.SingleTemperatureButton01.Size = new System.Drawing.Size(75, 23);
            this.SingleTemperatureButton01.TabIndex = 19;
            this.SingleTemperatureButton01.Text = "on | off";
            this.SingleTemperatureButton01.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel2.Location = new System.Drawing.Point(96, 8);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(3, 13);
            this.panel2.TabIndex = 23;
            // 
            // SingleTemperatureIstLabel01
            // 
            this.SingleTemperatureIstLabel01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SingleTemperatureIstLabel01.AutoSize = true;
            this.SingleTemperatureIstLabel01.Location = new System.Drawing.Point(53, 8);
            this.SingleTemperatureIstLabel01.Name = "SingleTemperatureIstLabel01";
            this.SingleTemperatureIstLabel01.Size = new System.Drawing.Size(40, 13);
            this.SingleTemperatureIstLabel01.TabIndex = 20;
            this.SingleTemperatureIstLabel01.Text = "000.00";
            // 
            // GlobalGroupBox
            // 
            this.GlobalGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.GlobalGroupBox.Controls.Add(this.globalTemperatureButton);
            this.GlobalGroupBox.Controls.Add(this.label15);
            this.GlobalGroupBox.Controls.Add(this.GlobalQuantityLabel);
            this.GlobalGroupBox.Controls.Add(this.label14);
            this.GlobalGroupBox.Controls.Add(this.label1);
            this.GlobalGroupBox.Controls.Add(this.globalTemperatureTextBox);
            this.GlobalGroupBox.Controls.Add(this.globalShakeButton);
            this.GlobalGroupBox.Controls.Add(this.label5);
            this.GlobalGroupBox.Controls.Add(this.globalElmButton);
            this.GlobalGroupBox.Controls.Add(this.label4);
            this.GlobalGroupBox.Controls.Add(this.label3);
            this.GlobalGroupBox.Controls.Add(this.globalTimeTextBox);
            this.GlobalGroupBox.Controls.Add(this.label2);
            this.GlobalGroupBox.Controls.Add(this.globalSpeedTextBox);
            this.GlobalGroupBox.Location = new System.Drawing.Point(3, 6);
            this.GlobalGroupBox.Name = "GlobalGroupBox";
            this.GlobalGroupBox.Size = new System.Drawing.Size(576, 89);
            this.GlobalGroupBox.TabIndex = 1;
            this.GlobalGroupBox.TabStop = false;
            this.GlobalGroupBox.Text = "Global";
            // 
            // globalTemperatureButton
            // 
            this.globalTemperatureButton.Enabled = false;
            this.globalTemperatureButton.Location = new System.Drawing.Point(488, 46);
            this.globalTemperatureButton.Name = "globalTemperatureButton";
            this.globalTemperatureButton.Size = new System.Drawing.Size(75, 23);
            this.globalTemperatureButton.TabIndex = 5;
            this.globalTemperatureButton.Text = "on | off";
            this.globalTemperatureButton.UseVisualStyleBackColor = true;
            this.globalTemperatureButton.Click += new System.EventHandler(this.GlobalTemperatureButton_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(485, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 13);
            this.label15.TabIndex = 13;
            this.label15.Text = "Temp.";
            // 
            // GlobalQuantityLabel
            // 
            this.GlobalQuantityLabel.AutoSize = true;
            this.GlobalQuantityLabel.Location = new System.Drawing.Point(8, 50);
            this.GlobalQuantityLabel.Name = "GlobalQuantityLabel";
            this.GlobalQuantityLabel.Size = new System.Drawing.Size(10, 13);
            this.GlobalQuantityLabel.TabIndex = 12;
            this.GlobalQuantityLabel.Text = "-";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(5, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 13);
            this.label14.TabIndex = 11;
            this.label14.Text = "Quantity";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(215, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Temp.";
            // 
            // globalTemperatureTextBox
            // 
            this.globalTemperatureTextBox.Location = new System.Drawing.Point(218, 47);
            this.globalTemperatureTextBox.Name = "globalTemperatureTextBox";
            this.globalTemperatureTextBox.Size = new System.Drawing.Size(50, 20);
            this.globalTemperatureTextBox.TabIndex = 2;
            this.globalTemperatureTextBox.Text = "25";
            this.globalTemperatureTextBox.LostFocus += new System.EventHandler(this.GlobalTemperatureTextBox_LostFocus);
            // 
            // globalShakeButton
            // 
            this.globalShakeButton.Enabled = false;
            this.globalShakeButton.Location = new System.Drawing.Point(396, 46);
            this.globalShakeButton.Name = "globalShakeButton";
            this.globalShakeButton.Size = new System.Drawing.Size(75, 23);
            this.globalShakeButton.TabIndex = 4;
            this.globalShakeButton.Text = "start | stop";
            this.globalShakeButton.UseVisualStyleBackColor = true;
            this.globalShakeButton.Click += new System.EventHandler(this.GlobalShakeButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(393, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Shake";
            // 
            // globalElmButton
            // 
            this.globalElmButton.Enabled = false;
            this.globalElmButton.Location = new System.Drawing.Point(305, 46);
            this.globalElmButton.Name = "globalElmButton";
            this.globalElmButton.Size = new System.Drawing.Size(75, 23);
            this.globalElmButton.TabIndex = 3;
            this.globalElmButton.Text = "lock | unlock";
            this.globalElmButton.UseVisualStyleBackColor = true;
            this.globalElmButton.Click += new System.EventHandler(this.GlobalElmButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(302, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "ELM";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(151, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Time";
            // 
            // globalTimeTextBox
            // 
            this.globalTimeTextBox.Location = new System.Drawing.Point(154, 47);
            this.globalTimeTextBox.Name = "globalTimeTextBox";
            this.globalTimeTextBox.Size = new System.Drawing.Size(50, 20);
            this.globalTimeTextBox.TabIndex = 1;
            this.globalTimeTextBox.Text = "0";
            this.globalTimeTextBox.LostFocus += new System.EventHandler(this.GlobalTimeTextBox_LostFocus);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(72, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Speed [rpm]";
            // 
            // globalSpeedTextBox
            // 
            this.globalSpeedTextBox.Location = new System.Drawing.Point(75, 47);
            this.globalSpeedTextBox.Name = "globalSpeedTextBox";
            this.globalSpeedTextBox.Size = new System.Drawing.Size(50, 20);
            this.globalSpeedTextBox.TabIndex = 0;
            this.globalSpeedTextBox.Text = "500";
            this.globalSpeedTextBox.LostFocus += new System.EventHandler(this.GlobalSpeedTextBox_LostFocus);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.manualControlDeleteAllButton);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.loggingOnOffCheckBox);
            this.tabPage2.Controls.Add(this.manualControlPrintButton);
            this.tabPage2.Controls.Add(this.loggingDataGridView);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1006, 655);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Logging Panel";
            // 
            // manualControlDeleteAllButton
            // 
            this.manualControlDeleteAllButton.Location = new System.Drawing.Point(847, 554);
            this.manualControlDeleteAllButton.Name = "manualControlDeleteAllButton";
            this.manualControlDeleteAllButton.Size = new System.Drawing.Size(75, 23);
            this.manualControlDeleteAllButton.TabIndex = 3;
            this.manualControlDeleteAllButton.Text = "Delete all";
            this.toolTip.SetToolTip(this.manualControlDeleteAllButton, "Delete all item in logging table");
            this.manualControlDeleteAllButton.UseVisualStyleBackColor = true;
            this.manualControlDeleteAllButton.Click += new System.EventHandler(this.manualControlDeleteAllButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.manualControlComboBox);
            this.groupBox1.Controls.Add(this.manualControlCheckBox);
            this.groupBox1.Controls.Add(this.manualControlNumericUpDown);
            this.groupBox1.Controls.Add(this.manualControlTextBox);
            this.groupBox1.Controls.Add(this.manualControlButton);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Location = new System.Drawing.Point(3, 585);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(531, 64);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Manually sending";
            // 
            // manualControlComboBox
            // 
            this.manualControlComboBox.FormattingEnabled = true;
            this.manualControlComboBox.Location = new System.Drawing.Point(5, 35);
            this.manualControlComboBox.Name = "manualControlComboBox";
            this.manualControlComboBox.Size = new System.Drawing.Size(201, 21);
            this.manualControlComboBox.TabIndex = 1;
            this.manualControlComboBox.SelectedIndexChanged += new System.EventHandler(this.manualControlComboBox_SelectedIndexChanged);
            // 
            // manualControlCheckBox
            // 
            this.manualControlCheckBox.AutoSize = true;
            this.manualControlCheckBox.Location = new System.Drawing.Point(318, 37);
            this.manualControlCheckBox.Name = "manualControlCheckBox";
            this.manualControlCheckBox.Size = new System.Drawing.Size(78, 17);
            this.manualControlCheckBox.TabIndex = 4;
            this.manualControlCheckBox.Text = "all Devices";
            this.manualControlCheckBox.UseVisualStyleBackColor = true;
            this.manualControlCheckBox.CheckedChanged += new System.EventHandler(this.manualControlCheckBox_CheckedChanged);
            // 
            // manualControlNumericUpDown
            // 
            this.manualControlNumericUpDown.Location = new System.Drawing.Point(402, 35);
            this.manualControlNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.manualControlNumericUpDown.Name = "manualControlNumericUpDown";
            this.manualControlNumericUpDown.Size = new System.Drawing.Size(40, 20);
            this.manualControlNumericUpDown.TabIndex = 5;
            this.manualControlNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // manualControlTextBox
            // 
            this.manualControlTextBox.Location = new System.Drawing.Point(212, 36);
            this.manualControlTextBox.Name = "manualControlTextBox";
            this.manualControlTextBox.Size = new System.Drawing.Size(100, 20);
            this.manualControlTextBox.TabIndex = 3;
            // 
            // manualControlButton
            // 
            this.manualControlButton.Enabled = false;
            this.manualControlButton.Location = new System.Drawing.Point(448, 35);
            this.manualControlButton.Name = "manualControlButton";
            this.manualControlButton.Size = new System.Drawing.Size(75, 23);
            this.manualControlButton.TabIndex = 6;
            this.manualControlButton.Text = "Send";
            this.manualControlButton.UseVisualStyleBackColor = true;
            this.manualControlButton.Click += new System.EventHandler(this.manualControlButton_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(209, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(34, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "Value";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Commands";
            // 
            // loggingOnOffCheckBox
            // 
            this.loggingOnOffCheckBox.AutoSize = true;
            this.loggingOnOffCheckBox.Location = new System.Drawing.Point(6, 554);
            this.loggingOnOffCheckBox.Name = "loggingOnOffCheckBox";
            this.loggingOnOffCheckBox.Size = new System.Drawing.Size(64, 17);
            this.loggingOnOffCheckBox.TabIndex = 1;
            this.loggingOnOffCheckBox.Text = "Logging";
            this.loggingOnOffCheckBox.UseVisualStyleBackColor = true;
            this.loggingOnOffCheckBox.CheckedChanged += new System.EventHandler(this.loggingOnOffCheckBox_CheckedChanged);
            // 
            // manualControlPrintButton
            // 
            this.manualControlPrintButton.Location = new System.Drawing.Point(928, 554);
            this.manualControlPrintButton.Name = "manualControlPrintButton";
            this.manualControlPrintButton.Size = new System.Drawing.Size(75, 23);
            this.manualControlPrintButton.TabIndex = 4;
            this.manualControlPrintButton.Text = "Print";
            this.toolTip.SetToolTip(this.manualControlPrintButton, "Print the logging table with current printer");
            this.manualControlPrintButton.UseVisualStyleBackColor = true;
            this.manualControlPrintButton.Click += new System.EventHandler(this.manualControlPrintButton_Click);
            // 
            // loggingDataGridView
            // 
            this.loggingDataGridView.AllowUserToAddRows = false;
            this.loggingDataGridView.AllowUserToDeleteRows = false;
            this.loggingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.loggingDataGridView.Location = new System.Drawing.Point(3, 3);
            this.loggingDataGridView.Name = "loggingDataGridView";
            this.loggingDataGridView.ReadOnly = true;
            this.loggingDataGridView.Size = new System.Drawing.Size(1000, 545);
            this.loggingDataGridView.TabIndex = 0;
            // 
            // manualControlPrintDocument
            // 
            this.manualControlPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.manualControlPrintDocument_PrintPage);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1039, 707);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.Text = "BioShake Control Tool";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.DebugGroupBox.ResumeLayout(false);
            this.DebugGroupBox.PerformLayout();
            this.unitGroupBox.ResumeLayout(false);
            this.temperatureUnitGroupBox.ResumeLayout(false);
            this.temperatureUnitGroupBox.PerformLayout();
            this.timeUnitGroupBox.ResumeLayout(false);
            this.timeUnitGroupBox.PerformLayout();
            this.SerialPortGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.GlobalGroupBox.ResumeLayout(false);
            this.GlobalGroupBox.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.manualControlNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loggingDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
