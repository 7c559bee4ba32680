/*
 * Main window of a tool that drives a serial daisy chain of shaker devices. It addresses all
 * devices with "@0", or one device with its own address character. Opening a port starts a dialog
 * thread and an init thread. The init thread opens the port, counts the devices, builds one table
 * row per device, and then starts a polling timer and the SerialCommunicationWorker thread. After
 * that, clicks, edits and timer ticks only build PriorityQueueData requests and enqueue them on
 * the queue the worker was given. Closing runs the same init path in reverse: it stops polling and
 * the worker, drains the queue, resets the devices and removes the rows.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace BioShakeControlTool {
	
	public partial class MainWindow : Form {
		private delegate string GetTextCallback();
		
		/// <summary>
		/// Passed unchanged to the worker; nothing else in this form reads it.
		/// </summary>
		private bool disableEditPropertyForTextFields;
		/// <summary>
		/// Used only in the constructor, to list the port names offered in SerialPortsComboBox.
		/// </summary>
		private BSSerialPort serialPorts;
		/// <summary>
		/// Null whenever no port is open. waitInit reads this to choose between the open path and
		/// the close path. openSerialPort sets it back to null on failure, so a later click tries
		/// to open again.
		/// </summary>
		private SerialPort serial;
		
		/// <summary>
		/// Maps each device number (an int starting at 1) to its SingleTableItemData, which holds
		/// that row's controls and which functions the device answered for. It is filled during
		/// discovery and cleared on close. The same object is handed to the worker at construction.
		/// </summary>
		private System.Collections.Hashtable singleTableElements;
		
		/// <summary>
		/// Prefixes for the names of generated per-device controls. The click and LostFocus
		/// handlers strip the prefix and parse the rest as the device number, so "SingleElmButton3"
		/// belongs to device 3. The code that creates the controls and the handlers must use the
		/// same prefix.
		/// </summary>
		private const string SingleShakeIstLabelName = "SingleShakeIstLabel";
		private const string SingleElmButtonName = "SingleElmButton";
		private const string SingleShakeButtonName = "SingleShakeButton";
		private const string SingleTempButtonName = "SingleTempButton";
		private const string SingleTempTextBoxName = "SingleTemperatureTextBox";
		private const string SingleSpeedTextBoxName = "SingleSpeedTextBox";
		
		/// <summary>
		/// Shown instead of a caption (long form) or in a label or text box (short form) when a
		/// device answered "u -" for that function.
		/// </summary>
		public const string STRING_UNSUPPORTED = "unsupported";
		public const string STRING_UNSUPPORTED_SHORT = "nc";
		
		public const string DaisyChainCommand_Global_Shake_ActualSpeed = "@0getShakeActualSpeed";
		public const string DaisyChainCommand_Global_Shake_State = "@0getShakeState";
		public const string DaisyChainCommand_Global_Shake_RemainingTime = "@0getShakeRemainingTime";
		public const string DaisyChainCommand_Global_Shake_Start = "@0son";
		public const string DaisyChainCommand_Global_Shake_StartWithRuntime = "@0sonwr";
		public const string DaisyChainCommand_Global_Shake_Stop = "@0soff";
		public const string DaisyChainCommand_Global_Shake_Set = "@0ssts";
		
		public const string DaisyChainCommand_Global_Temp_ActualTemp = "@0getTempActual";
		public const string DaisyChainCommand_Global_Temp_Set = "@0stt";
		public const string DaisyChainCommand_Global_Temp_On = "@0ton";
		public const string DaisyChainCommand_Global_Temp_Off = "@0toff";
		
		public const string DaisyChainCommand_Global_Elm_State = "@0getElmState";
		public const string DaisyChainCommand_Global_Elm_Lock = "@0setElmLockPos";
		public const string DaisyChainCommand_Global_Elm_Unlock = "@0setElmUnlockPos";
		/// <summary>
		/// Button captions. The handlers compare a button's current Text with these to decide which
		/// command to send, so the caption doubles as the button's state.
		/// </summary>
		public const string GUI_Lock = "lock";
		public const string GUI_Unlock = "unlock";
		public const string GUI_Start = "start";
		public const string GUI_Stop = "stop";
		public const string GUI_On = "on";
		public const string GUI_Off = "off";
		
		/// <summary>
		/// Shared with the worker thread. Every Enqueue here, and the drain on close, takes Monitor
		/// on this object.
		/// </summary>
		private PriorityQueue<PriorityQueueData> communicationQueue;
		/// <summary>
		/// Created in the constructor while serial is still null; waitInit hands it the opened port
		/// later through setSerial.
		/// </summary>
		private SerialCommunicationWorker scWorker;
		/// <summary>
		/// Created on the first successful open, then aborted and set to null on close or when the
		/// window closes.
		/// </summary>
		private Thread scwThread;
		/// <summary>
		/// Created and cleared on the UI thread by showInitDialog. The init thread polls it to
		/// learn when the dialog is on screen and where to send status text.
		/// </summary>
		private InitDialog initDialog;
		
		private Thread dialogInitThread;
		private Thread workerInitThread;
		
		/// <summary>
		/// Supplies the command objects listed in the manual-sending combo box.
		/// </summary>
		private BioShakeDeviceCommandList bioShakeDeviceCommandList;
		/// <summary>
		/// Bound to LoggingDataItem and shown by the logging grid. The worker receives it too, and
		/// "Delete all" clears it.
		/// </summary>
		private System.Windows.Forms.BindingSource loggingBindingSource;
		
		/// <summary>
		/// comPort selects that entry in the port list if it is one of the listed names; null
		/// selects the first listed port.
		/// </summary>
		public MainWindow(string comPort, bool disableEditPropertyForTextFields) {
			this.disableEditPropertyForTextFields = disableEditPropertyForTextFields;
			
			serialPorts = new BSSerialPort();
			singleTableElements = new System.Collections.Hashtable();
			bioShakeDeviceCommandList = new BioShakeDeviceCommandList();
			loggingBindingSource = new BindingSource();
			
			// The queue and the Hashtable must exist before the worker is created, because the
			// worker gets them at construction. The worker also gets serial, which is still null
			// at that point.
			communicationQueue = new PriorityQueue<PriorityQueueData>();
			
			// Init GUI
			InitializeComponent();
			
			// Init SerialCommunicationWorker (Worker Thread)
			scWorker = new SerialCommunicationWorker(this, communicationQueue, singleTableElements, loggingDataGridView, loggingBindingSource, this.disableEditPropertyForTextFields, serial);
			
			// Removes the sample row 1 that InitializeComponent puts in the table. Only the header
			// row stays, and discovery later adds one row per device below it.
			removeRow(tableLayoutPanel1, 1);
			// Setting Checked raises the CheckedChanged handlers. For seconds this runs
			// checkTimeUnit, which multiplies the initial "0" by 60 (still 0) and copies it to the
			// still empty table.
			unitCelsiusRadioButton.Checked = true;
			unitSecondsRadioButton.Checked = true;
			// Starts in all-devices mode; manualControlCheckBox_CheckedChanged then disables the
			// device spinner.
			manualControlCheckBox.Checked = true;
			// The combo box shows each command by its Name; manualControlButton_Click appends the
			// shown text to the request.
			manualControlComboBox.DataSource = bioShakeDeviceCommandList.getList();
			manualControlComboBox.DisplayMember = "Name";
			
			// The columns are declared by hand, each bound through DataPropertyName to a
			// LoggingDataItem property. The widths 140 + 200 + 615 take 955 of the grid's 1000
			// pixels.
			loggingDataGridView.AutoGenerateColumns = false;
		    DataGridViewColumn loggingTimestampColumn = new DataGridViewTextBoxColumn();
		    loggingTimestampColumn.Name = "Timestamp";
		    loggingTimestampColumn.Width = 140;
		    loggingTimestampColumn.DataPropertyName = "TimestampAsString";
		    loggingDataGridView.Columns.Add(loggingTimestampColumn);
		    DataGridViewColumn loggingRequestColumn = new DataGridViewTextBoxColumn();
		    loggingRequestColumn.Name = "Request";
		    loggingRequestColumn.Width = 200;
		    loggingRequestColumn.DataPropertyName = "Request";
		    loggingDataGridView.Columns.Add(loggingRequestColumn);
		    DataGridViewColumn loggingResponseColumn = new DataGridViewTextBoxColumn();
		    loggingResponseColumn.Name = "Response";
		    loggingResponseColumn.Width = 615;
		    loggingResponseColumn.DataPropertyName = "Response";
		    loggingDataGridView.Columns.Add(loggingResponseColumn);
			loggingDataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(230, 240, 250);
			loggingBindingSource.DataSource = typeof(LoggingDataItem);
			loggingDataGridView.DataSource = loggingBindingSource;
			
			// Both boxes are hidden from the user. The debug labels are still written by
			// Timer1Enable and setGlobalSizeOfQueueText.
			temperatureUnitGroupBox.Visible = false;
			DebugGroupBox.Visible = false;
			
			ArrayList serialPortAsList = serialPorts.getSerialPortAsArrayList();
			// Each listed port name becomes a combo entry. With no port at all, the tool prints a
			// message and asks the application to exit.
			if(serialPortAsList.Count > 0) {
				foreach(string serialPortName in serialPortAsList) {
					SerialPortsComboBox.Items.Add(serialPortName);
				}
				if(comPort == null) {
					SerialPortsComboBox.SelectedIndex = 0;
				}
				else {
					// If comPort is not among the listed names, nothing is selected, and the open
					// button then reports "No serial port selected".
					SerialPortsComboBox.SelectedItem = comPort;
				}
			}
			else {
				Console.WriteLine("No serial port found");
				Application.Exit();
			}
			
			// Stops the worker thread and polling when the window closes.
			this.Closing += new System.ComponentModel.CancelEventHandler(ClosingForm);
		}
		
		/// <summary>
		/// Opens the named port at 9600 baud, 8 data bits, no parity, one stop bit and no
		/// handshake, and returns whether it is open. It runs on the init thread. A port that is
		/// already open is kept and reported as success.
		/// </summary>
		private bool openSerialPort(string port) {
			
			if(serial != null && serial.IsOpen) return true;
			
			serial = new SerialPort();
			serial.PortName = port;
			serial.BaudRate = 9600;
			serial.Parity = Parity.None;
			serial.DataBits = 8;
			serial.StopBits = StopBits.One;
			serial.Handshake = Handshake.None;
			
			// Ignoring the exception lets the port open anyway with whatever DiscardNull default
			// the runtime has.
			try {
				serial.DiscardNull = false;
			} catch (NotImplementedException e) {
				// Mono error: System.IO.Ports.SerialPort.set_DiscardNull does not work
			}
			
			// On failure the message and the control changes are marshalled to the UI thread, and
			// false sends waitInit straight to closing the dialog.
			try {
				serial.Open();
			} catch (Exception e) {
				// On failure serial is nulled again: waitInit only opens while serial is null.
				serial = null;
				// This runs on the init thread, so the message and the buttons go through the UI
				// thread.
				SerialCommunicationWorker.InvokeIfRequired(this, delegate {
					MessageBox.Show(this, "Can not open the serial port: " + port);
					
					// GUI 
					globalElmButton.Enabled = false;
					SerialPortsComboBox.Enabled = true;
				});
				return false;
			    // GUI_END
			}
			
			// Each read waits at most 1000 ms. In initDaisyChain, a timeout on the first query
			// becomes the -1 result.
			serial.ReadTimeout = 1000;
			return true;
		}
		
		/// <summary>
		/// Works out how many devices answer on the chain and returns that count. It returns -1
		/// when the first read times out or when the greeting matches neither known format. It uses
		/// the port directly, so it must finish before the worker thread starts using serial. Each
		/// recognised format ends by switching temperature control off on all devices.
		/// </summary>
		private int initDaisyChain() {
			int shakerQuantity = -1;
			
			// waitInit has already waited for the dialog, so this loop normally ends at once. It
			// keeps the status calls below from reaching a null dialog.
			while(initDialog == null) {
				Thread.Sleep(100);
			}
			
			SerialCommunicationWorker.InvokeIfRequired(initDialog, delegate {
			    initDialog.setStatusText01("Which shaker mode...");
			});
			
			// Sending "v" and then clearing the input buffer drops whatever the devices had
			// queued. The next read then returns the first device's answer to "@1getDescription".
			BSSerialPort.sendData(serial, "v");
			SerialCommunicationWorker.clearingInputCommunicationBuffer(serial);			
			
			BSSerialPort.sendData(serial, "@1getDescription");
			
			string greeting = null;
			try {
				greeting = BSSerialPort.readData(serial);
			} catch(TimeoutException ex) {
				return -1;
			}
			
			// e.g. firmware 0.9 means there is no response with usage of echoOutput command --> ,, u -> 240f 09 BSM
			if(greeting.IndexOf("u ->") >= 0) {
				SerialCommunicationWorker.InvokeIfRequired(initDialog, delegate {
				    initDialog.setStatusText01("Clearing communication buffers (step 1) ...");
				});
				
				// Two more "v"-and-clear rounds empty the buffers before the mode switch.
				BSSerialPort.sendData(serial, "v");
				SerialCommunicationWorker.clearingInputCommunicationBuffer(serial);
				
				SerialCommunicationWorker.InvokeIfRequired(initDialog, delegate {
				    initDialog.setStatusText01("Clearing communication buffers (step 2) ...");
				});
				
				BSSerialPort.sendData(serial, "v");
				SerialCommunicationWorker.clearingInputCommunicationBuffer(serial);
				
				// The reply starts with the echoed command and ends with the device count. The
				// echo is cut off and the rest parsed, so "setDaisyChainMode3" gives 3. The
				// one-second pause comes before that read.
				BSSerialPort.sendData(serial, "setDaisyChainMode");
				System.Threading.Thread.Sleep(1000);
				string response = BSSerialPort.readData(serial);
				response = response.Substring("setDaisyChainMode".Length, response.Length - "setDaisyChainMode".Length);
				shakerQuantity = Convert.ToInt32(response);
				
				// Reading the reply to temperature off keeps it from staying in the buffer for the
				// next query.
				BSSerialPort.sendData(serial, DaisyChainCommand_Global_Temp_Off);
				BSSerialPort.readData(serial);
			}
			// older firmware use another response --> ,0 nE BSM; ,3801 nE BSM
			else if(greeting.StartsWith(",")) {
				char[] delimiterChar = {','};
				
				// Asks all devices for their description and counts the comma-separated tokens
				// that do not start with "@0". A reply split into three tokens, of which only the
				// first starts with "@0", gives 2.
				BSSerialPort.sendData(serial, "@0getDescription");
				string responseAsString = BSSerialPort.readDataWithTimeout(serial);
				shakerQuantity = 0;
				string[] responseAsTokens = responseAsString.Split(delimiterChar);
				foreach(string word in responseAsTokens) {
					string trimWord = word.Trim();
					trimWord = trimWord.Replace(Environment.NewLine, string.Empty);
					
					if(!(trimWord.StartsWith("@0"))) {
						shakerQuantity++;
					}
				}
				
				BSSerialPort.sendData(serial, DaisyChainCommand_Global_Temp_Off);
				BSSerialPort.readData(serial);
			}
			else {
				// Any other greeting is shown as an error and the application is told to exit.
				// shakerQuantity stays -1, so waitInit then also reports that it cannot
				// communicate.
				SerialCommunicationWorker.InvokeIfRequired(this, delegate {
				    MessageBox.Show(this, "Unsupported response (" + greeting + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				});
				Application.Exit();
			}
			
			return shakerQuantity;
		}
		
		/// <summary>
		/// Runs on the init thread for devices 1 to shakerQuantity. For each device it asks about
		/// shake, ELM and temperature support and reads the description and serial number. It then
		/// creates that row's controls and stores them in singleTableElements. Finally it rebuilds
		/// the table in device order. Changes to controls already on the form go through
		/// InvokeIfRequired. Replies are read from serial directly, so this must finish before the
		/// worker starts.
		/// </summary>
		private void initializeDaisyChainComponent(int shakerQuantity) {
			SerialCommunicationWorker.InvokeIfRequired(GlobalQuantityLabel, delegate {
				GlobalQuantityLabel.Text = shakerQuantity.ToString();
			});
			SerialCommunicationWorker.InvokeIfRequired(manualControlNumericUpDown, delegate {
				// Caps the manual device spinner at the device count, so manual requests can only
				// address devices that were found.
				manualControlNumericUpDown.Maximum = shakerQuantity;
			});
			for(int i = 1; i <= shakerQuantity; i++) {
				SingleTableItemData singleTableItemData = new SingleTableItemData();
				
				singleTableItemData.SupportedShakeFunction = false;
				singleTableItemData.SupportedElmFunction = false;
				singleTableItemData.SupportedTempFunction = false;
				
				// Defaults for unsupported functions. They are read only when the function is
				// supported, and by then they have been overwritten by the parsed reply.
				int elmState = 9;
				int shakeState = -1;
				
				char address = NumberAddressConverter.numberToAddress(i);
				SerialCommunicationWorker.InvokeIfRequired(initDialog, delegate {
				    initDialog.setStatusText02("(" + i + " - " + shakerQuantity + ")");
				});
				BSSerialPort.sendData(serial, "@" + address + "getShakeState");
				string msg = BSSerialPort.readData(serial);
				// The reply loses its first character before it is checked. A reply containing "u
				// -" marks the function as unsupported; anything else is parsed as the state
				// number.
				msg = msg.Substring(1, msg.Length - 1);
				
				if(msg.IndexOf("u -") >= 0) {
					singleTableItemData.SupportedShakeFunction = false;
				}
				else {
					singleTableItemData.SupportedShakeFunction = true;
					shakeState = Convert.ToInt32(msg);
				}
				
				BSSerialPort.sendData(serial, "@" + address + "getElmState");
				string msg2 = BSSerialPort.readData(serial);
				msg2 = msg2.Substring(1, msg2.Length - 1);
				
				if(msg2.IndexOf("u -") >= 0) {
					singleTableItemData.SupportedElmFunction = false;
				}
				else {
					singleTableItemData.SupportedElmFunction = true;
					elmState = Convert.ToInt32(msg2);
				}
				
				// Only whether getTempTarget answers matters; the value itself is not kept.
				BSSerialPort.sendData(serial, "@" + address + "getTempTarget");
				string msg3 = BSSerialPort.readData(serial);
				msg3 = msg3.Substring(1, msg3.Length - 1);
				
				if(msg3.IndexOf("u -") >= 0) {
					singleTableItemData.SupportedTempFunction = false;
				}
				else {
					singleTableItemData.SupportedTempFunction = true;
				}
				
				singleTableItemData.NoLabel = new System.Windows.Forms.Label();
				singleTableItemData.NoLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
				singleTableItemData.NoLabel.AutoSize = true;
				singleTableItemData.NoLabel.Location = new System.Drawing.Point(5, 37);
				singleTableItemData.NoLabel.Name = "SingleNoLabel" + i;
				singleTableItemData.NoLabel.Size = new global::System.Drawing.Size(41, 13);
				singleTableItemData.NoLabel.TabIndex = 10;
				singleTableItemData.NoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				singleTableItemData.NoLabel.Text = i.ToString();
				
				singleTableItemData.DescriptionLabel = new System.Windows.Forms.Label();
				singleTableItemData.DescriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
				singleTableItemData.DescriptionLabel.AutoSize = true;
				singleTableItemData.DescriptionLabel.Location = new System.Drawing.Point(55, 37);
				singleTableItemData.DescriptionLabel.Name = "SingleDeviceLabel" + i;
				singleTableItemData.DescriptionLabel.Size = new System.Drawing.Size(41, 13);
				singleTableItemData.DescriptionLabel.TabIndex = 11;
				
				BSSerialPort.sendData(serial, "@" + address + "getDescription");
				string msg4 = BSSerialPort.readData(serial);
				msg4 = msg4.Substring(1, msg4.Length - 1);
				
				// A description that begins with "Q.MTP-" is shown without that prefix.
				if(msg4.IndexOf("Q.MTP-") == 0) {
					msg4 = msg4.Substring("Q.MTP-".Length, msg4.Length - "Q.MTP-".Length);
				}
				singleTableItemData.DescriptionLabel.Text = msg4;
				
				singleTableItemData.SerialLabel = new System.Windows.Forms.Label();
				singleTableItemData.SerialLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
				singleTableItemData.SerialLabel.AutoSize = true;
				singleTableItemData.SerialLabel.Location = new System.Drawing.Point(156, 37);
				singleTableItemData.SerialLabel.Name = "SingleSerialLabel" + i;
				singleTableItemData.SerialLabel.Size = new System.Drawing.Size(41, 13);
				singleTableItemData.SerialLabel.TabIndex = 20;
				
				BSSerialPort.sendData(serial, "@" + address + "getSerial");
				string msg5 = BSSerialPort.readData(serial);
				msg5 = msg5.Substring(1, msg5.Length - 1);
				singleTableItemData.SerialLabel.Text = msg5;
				
				singleTableItemData.SpeedTextBox = new System.Windows.Forms.TextBox();
				singleTableItemData.SpeedTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
				singleTableItemData.SpeedTextBox.Location = new System.Drawing.Point(256, 41);
				// The device number is appended to the name so that SingleSpeedTextBoxXX_LostFocus
				// can find the device again.
				singleTableItemData.SpeedTextBox.Name = SingleSpeedTextBoxName + i;
				singleTableItemData.SpeedTextBox.Size = new System.Drawing.Size(50, 20);
				singleTableItemData.SpeedTextBox.TabIndex = 12;
				singleTableItemData.SpeedTextBox.LostFocus += new System.EventHandler(this.SingleSpeedTextBoxXX_LostFocus);
				// Shake-capable devices start with the global speed; the others get "0" and a
				// disabled box.
				if(singleTableItemData.SupportedShakeFunction) {
					singleTableItemData.SpeedTextBox.Text = globalSpeedTextBox.Text;
				}
				else {
					singleTableItemData.SpeedTextBox.Text = "0";
					singleTableItemData.SpeedTextBox.Enabled = false;
				}
				
				singleTableItemData.TimeTextBox = new System.Windows.Forms.TextBox();
				singleTableItemData.TimeTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
				singleTableItemData.TimeTextBox.Location = new System.Drawing.Point(342, 41);
				singleTableItemData.TimeTextBox.Name = "SingleTimeTextBox" + i;
				singleTableItemData.TimeTextBox.Size = new System.Drawing.Size(50, 20);
				singleTableItemData.TimeTextBox.TabIndex = 13;
				singleTableItemData.TimeTextBox.LostFocus += new System.EventHandler(this.SingleTimeTextBoxXX_LostFocus);
				// Every row starts with the global time, whatever the device supports.
				singleTableItemData.TimeTextBox.Text = globalTimeTextBox.Text;
				
				singleTableItemData.TempTextBox = new System.Windows.Forms.TextBox();
				singleTableItemData.TempTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
				singleTableItemData.TempTextBox.Location = new System.Drawing.Point(428, 41);
				singleTableItemData.TempTextBox.Name = SingleTempTextBoxName + i;
				singleTableItemData.TempTextBox.Size = new System.Drawing.Size(50, 20);
				singleTableItemData.TempTextBox.TabIndex = 17;
				singleTableItemData.TempTextBox.LostFocus += new System.EventHandler(this.SingleTemperatureTextBoxXX_LostFocus);
				if(singleTableItemData.SupportedTempFunction) {
					singleTableItemData.TempTextBox.Text = globalTemperatureTextBox.Text;
					singleTableItemData.TempTextBox.Enabled = true;
				}
				else {
					singleTableItemData.TempTextBox.Text = STRING_UNSUPPORTED_SHORT;
					singleTableItemData.TempTextBox.Enabled = false;
				}
				
				singleTableItemData.ElmButton = new System.Windows.Forms.Button();
				singleTableItemData.ElmButton.Anchor = System.Windows.Forms.AnchorStyles.None;
				singleTableItemData.ElmButton.Location = new System.Drawing.Point(502, 39);
				singleTableItemData.ElmButton.Name = SingleElmButtonName + i;
				singleTableItemData.ElmButton.Size = new System.Drawing.Size(75, 23);
				singleTableItemData.ElmButton.TabIndex = 14;
				singleTableItemData.ElmButton.Text = "lock | unlock";
				singleTableItemData.ElmButton.UseVisualStyleBackColor = true;
				singleTableItemData.ElmButton.Click += new System.EventHandler(this.SingleElmButtonXX_Click);
				if(singleTableItemData.SupportedElmFunction) {
					singleTableItemData.ElmButton.Enabled = true;
					// ELM state 1 shows "unlock" in the normal colour and state 3 shows "lock" in
					// orange-red. Any other state shows "Error" and disables the button.
					// SingleElmButtonXX_Click reads this caption to choose the command.
					switch(elmState) {
						case 1:
							singleTableItemData.ElmButton.Text = GUI_Unlock;
							singleTableItemData.ElmButton.BackColor = SystemColors.Control;
							break;
						case 3:
							singleTableItemData.ElmButton.Text = GUI_Lock;
							singleTableItemData.ElmButton.BackColor = Color.OrangeRed;
							break;
						case 2:
						default:
							singleTableItemData.ElmButton.Text = "Error";
		  					singleTableItemData.ElmButton.BackColor = Color.OrangeRed;
							singleTableItemData.ElmButton.Enabled = false;
							break;
					}
				}
				else {
					singleTableItemData.ElmButton.Text = STRING_UNSUPPORTED;
					singleTableItemData.ElmButton.Enabled = false;
				}
				
				singleTableItemData.ShakeActualSpeedLabel = new System.Windows.Forms.Label();
				singleTableItemData.ShakeActualSpeedLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
				singleTableItemData.ShakeActualSpeedLabel.AutoSize = true;
				singleTableItemData.ShakeActualSpeedLabel.Location = new System.Drawing.Point(3, 8);
				singleTableItemData.ShakeActualSpeedLabel.Name = SingleShakeIstLabelName + i;
				singleTableItemData.ShakeActualSpeedLabel.Size = new System.Drawing.Size(10, 13);
				singleTableItemData.ShakeActualSpeedLabel.TabIndex = 21;
				
				if(singleTableItemData.SupportedShakeFunction) {
					singleTableItemData.ShakeActualSpeedLabel.Text = "-";
					singleTableItemData.ShakeActualSpeedLabel.Enabled = true;
				}
				else {
					singleTableItemData.ShakeActualSpeedLabel.Text = STRING_UNSUPPORTED_SHORT;
					singleTableItemData.ShakeActualSpeedLabel.Enabled = false;
				}
				
				SerialCommunicationWorker.InvokeIfRequired(SingleShakeIstLabel01, delegate {
				    SingleShakeIstLabel01.Text = "-";
				});
				
				singleTableItemData.ShakeRemainingTimeLabel = new System.Windows.Forms.Label();
				singleTableItemData.ShakeRemainingTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
				singleTableItemData.ShakeRemainingTimeLabel.AutoSize = true;
				singleTableItemData.ShakeRemainingTimeLabel.Location = new System.Drawing.Point(62, 8);
				singleTableItemData.ShakeRemainingTimeLabel.Name = "SingleShakeRemainingTimeLabel";
				singleTableItemData.ShakeRemainingTimeLabel.Size = new System.Drawing.Size(31, 13);
				singleTableItemData.ShakeRemainingTimeLabel.TabIndex = 22;
				if(singleTableItemData.SupportedShakeFunction) {
					singleTableItemData.ShakeRemainingTimeLabel.Text = "-";
					singleTableItemData.ShakeRemainingTimeLabel.Enabled = true;
				}
				else {
					singleTableItemData.ShakeRemainingTimeLabel.Text = STRING_UNSUPPORTED_SHORT;
					singleTableItemData.ShakeRemainingTimeLabel.Enabled = false;
				}
				
				singleTableItemData.ShakeButton = new System.Windows.Forms.Button();
				singleTableItemData.ShakeButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
				singleTableItemData.ShakeButton.Location = new System.Drawing.Point(62, 3);
				singleTableItemData.ShakeButton.Name = SingleShakeButtonName + i;
				singleTableItemData.ShakeButton.Size = new System.Drawing.Size(75, 23);
				singleTableItemData.ShakeButton.TabIndex = 15;
				singleTableItemData.ShakeButton.Text = "start | stop";
				singleTableItemData.ShakeButton.UseVisualStyleBackColor = true;
				singleTableItemData.ShakeButton.Click += new System.EventHandler(this.SingleShakeButtonXX_Click);
				if(singleTableItemData.SupportedShakeFunction) {
					singleTableItemData.ShakeButton.Enabled = true;
					// Shake state 3 shows "start"; every other state shows "stop" in orange-red.
					switch(shakeState) {
						case 3:
							singleTableItemData.ShakeButton.Text = GUI_Start;
							singleTableItemData.ShakeButton.BackColor = SystemColors.Control;
							break;
						default:
							singleTableItemData.ShakeButton.Text = GUI_Stop;
							singleTableItemData.ShakeButton.BackColor = Color.OrangeRed;
							break;
					}
				}
				else {
					singleTableItemData.ShakeButton.Text = STRING_UNSUPPORTED;
					singleTableItemData.ShakeButton.Enabled = false;
				}
				
				singleTableItemData.TempActualLabel = new System.Windows.Forms.Label();
				singleTableItemData.TempActualLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
				singleTableItemData.TempActualLabel.AutoSize = true;
				singleTableItemData.TempActualLabel.Location = new System.Drawing.Point(5, 37);
				singleTableItemData.TempActualLabel.Name = "SingleNoLabel" + i;
				singleTableItemData.TempActualLabel.Size = new System.Drawing.Size(41, 13);
				singleTableItemData.TempActualLabel.TabIndex = 10;
				singleTableItemData.TempActualLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				if(singleTableItemData.SupportedTempFunction) {
					singleTableItemData.TempActualLabel.Text = "-";
					singleTableItemData.TempActualLabel.Enabled = true;
				}
				else {
					singleTableItemData.TempActualLabel.Text = STRING_UNSUPPORTED_SHORT;
					singleTableItemData.TempActualLabel.Enabled = false;
				}
				
				singleTableItemData.TempButton = new System.Windows.Forms.Button();
				singleTableItemData.TempButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
				singleTableItemData.TempButton.Location = new System.Drawing.Point(72, 3);
				singleTableItemData.TempButton.Name = SingleTempButtonName + i;
				singleTableItemData.TempButton.Size = new System.Drawing.Size(75, 23);
				singleTableItemData.TempButton.TabIndex = 19;
				singleTableItemData.TempButton.Text = "start | stop";
				singleTableItemData.TempButton.UseVisualStyleBackColor = true;
				singleTableItemData.TempButton.Click += new System.EventHandler(this.SingleTempButtonXX_Click);
				// Temperature buttons always start at "on"; the device's heating state is not
				// queried here.
				if(singleTableItemData.SupportedTempFunction) {
					singleTableItemData.TempButton.Text = GUI_On;
					singleTableItemData.TempButton.Enabled = true;
				}
				else {
					singleTableItemData.TempButton.Text = STRING_UNSUPPORTED;
					singleTableItemData.TempButton.Enabled = false;
				}
				
				// Hashtable.Add throws on a duplicate key, so singleTableElements must be empty
				// before discovery. The close path clears it.
				singleTableElements.Add(i, singleTableItemData);
			}
			
			SerialCommunicationWorker.InvokeIfRequired(initDialog, delegate {
			    initDialog.setStatusText02("");
			});
			
			// Layout is suspended on the table and its parent while rows are replaced, and resumed
			// once at the end.
			SerialCommunicationWorker.InvokeIfRequired(tableLayoutPanel1, delegate {
			    tableLayoutPanel1.Parent.SuspendLayout();
				tableLayoutPanel1.SuspendLayout();
			});
			
			// Removes every row between the header and the last row, working bottom-up so the
			// indexes still to be removed do not shift. With RowCount 5 it removes rows 3, 2 and
			// 1.
			if(tableLayoutPanel1.RowCount > 2) {
				for(int i=tableLayoutPanel1.RowCount-2; i>=1; i--) {
			   		removeRow(tableLayoutPanel1, i);
				}
			}
			
			int row = 1;
			// Hashtable order is not defined, so the keys are sorted: device 1 goes to row 1,
			// device 2 to row 2, and so on.
			foreach (int key in singleTableElements.Keys.Cast<int>().OrderBy(x => x)) {
				SerialCommunicationWorker.InvokeIfRequired(tableLayoutPanel1, delegate {
				    tableLayoutPanel1.Controls.Add(((SingleTableItemData) singleTableElements[key]).NoLabel, 0, row);
					tableLayoutPanel1.Controls.Add(((SingleTableItemData) singleTableElements[key]).DescriptionLabel, 1, row);
					tableLayoutPanel1.Controls.Add(((SingleTableItemData) singleTableElements[key]).SerialLabel, 2, row);
					tableLayoutPanel1.Controls.Add(((SingleTableItemData) singleTableElements[key]).SpeedTextBox, 3, row);
					tableLayoutPanel1.Controls.Add(((SingleTableItemData) singleTableElements[key]).TimeTextBox, 4, row);
					tableLayoutPanel1.Controls.Add(((SingleTableItemData) singleTableElements[key]).TempTextBox, 5, row);
					tableLayoutPanel1.Controls.Add(((SingleTableItemData) singleTableElements[key]).ElmButton, 6, row);
				});
				
				// Column 7 gets a right-to-left flow panel. From the right it holds the shake
				// button, a 3-pixel spacer, the remaining-time label, another spacer and the
				// actual-speed label.
				System.Windows.Forms.Panel panel1 = new System.Windows.Forms.Panel();
				panel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
				panel1.Location = new System.Drawing.Point(0, 8);
				panel1.Margin = new System.Windows.Forms.Padding(0);
				panel1.Name = "panel1";
				panel1.Size = new System.Drawing.Size(3, 13);
				panel1.TabIndex = 22;
				
				System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
				flowLayoutPanel2.SuspendLayout();
				flowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
				flowLayoutPanel2.Controls.Add(((SingleTableItemData) singleTableElements[key]).ShakeButton);
				flowLayoutPanel2.Controls.Add(panel1);
				flowLayoutPanel2.Controls.Add(((SingleTableItemData) singleTableElements[key]).ShakeRemainingTimeLabel);
				// A control is added once only, so the second spacer is a panel of its own.
				System.Windows.Forms.Panel panel3 = new System.Windows.Forms.Panel();
				panel3.Margin = new System.Windows.Forms.Padding(0);
				panel3.Size = new System.Drawing.Size(3, 13);
				flowLayoutPanel2.Controls.Add(panel3);
				flowLayoutPanel2.Controls.Add(((SingleTableItemData) singleTableElements[key]).ShakeActualSpeedLabel);
				flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
				flowLayoutPanel2.Location = new System.Drawing.Point(586, 35);
				flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
				flowLayoutPanel2.Name = "flowLayoutPanel2";
				flowLayoutPanel2.Size = new System.Drawing.Size(180, 29);
				flowLayoutPanel2.TabIndex = 21;
				
				// The panel is filled first and added to the table afterwards; its layout is
				// resumed only once it sits in its cell.
				SerialCommunicationWorker.InvokeIfRequired(tableLayoutPanel1, delegate {
				    tableLayoutPanel1.Controls.Add(flowLayoutPanel2, 7, row);
				});
				SerialCommunicationWorker.InvokeIfRequired(flowLayoutPanel2, delegate {
				    flowLayoutPanel2.ResumeLayout(false);
				    flowLayoutPanel2.PerformLayout();
				});
				
				System.Windows.Forms.Panel panel2 = new System.Windows.Forms.Panel();
				panel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
				panel2.Location = new System.Drawing.Point(0, 8);
				panel2.Margin = new System.Windows.Forms.Padding(0);
				panel2.Name = "panel1";
				panel2.Size = new System.Drawing.Size(3, 13);
				panel2.TabIndex = 22;
				
				// Column 8 uses the same layout for temperature: on/off button, spacer, then the
				// actual-temperature label.
				System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
				flowLayoutPanel1.SuspendLayout();
				flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
				flowLayoutPanel1.Controls.Add(((SingleTableItemData) singleTableElements[key]).TempButton);
				flowLayoutPanel1.Controls.Add(panel2);
				flowLayoutPanel1.Controls.Add(((SingleTableItemData) singleTableElements[key]).TempActualLabel);
				flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
				flowLayoutPanel1.Location = new System.Drawing.Point(756, 35);
				flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
				flowLayoutPanel1.Name = "flowLayoutPanel1";
				flowLayoutPanel1.Size = new System.Drawing.Size(180, 29);
				flowLayoutPanel1.TabIndex = 18;
				
				SerialCommunicationWorker.InvokeIfRequired(tableLayoutPanel1, delegate {
				    tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 8, row);
				});
				SerialCommunicationWorker.InvokeIfRequired(flowLayoutPanel1, delegate {
				    flowLayoutPanel1.ResumeLayout(false);
				    flowLayoutPanel1.PerformLayout();
				});
				
				// Each device adds one row style and raises RowCount by one, which is what
				// removeRow takes away again on close.
				SerialCommunicationWorker.InvokeIfRequired(tableLayoutPanel1, delegate {
				    tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
				    tableLayoutPanel1.RowCount++;
				});
				
				row++;
			}
			
			SerialCommunicationWorker.InvokeIfRequired(tableLayoutPanel1, delegate {
				tableLayoutPanel1.Parent.ResumeLayout();
				tableLayoutPanel1.ResumeLayout();
			});
		}
		
		/// <summary>
		/// Deletes one row of a TableLayoutPanel. It removes the row's controls, moves every
		/// control below up by one row, then drops the row style and decrements RowCount. Each
		/// change goes through InvokeIfRequired, so the init thread can call this.
		/// </summary>
		private void removeRow(TableLayoutPanel panel, int rowIndex) {
			for(int i = 0; i < panel.ColumnCount; ++i)
			{
				Control control = panel.GetControlFromPosition(i, rowIndex);
				SerialCommunicationWorker.InvokeIfRequired(panel, delegate {
				    panel.Controls.Remove(control);
				});
			}
			
			for(int i = rowIndex+1; i < panel.RowCount; ++i)
			{
				for(int j = 0; j < panel.ColumnCount; ++j)
				{
					Control control = panel.GetControlFromPosition(j, i);
					if(control != null) {
						SerialCommunicationWorker.InvokeIfRequired(panel, delegate {
						    panel.SetRow(control, i - 1);
						});
					}
				}
			}
			
			// A row without its own style has nothing to remove. The out-of-range exception is
			// ignored, and RowCount still shrinks.
			SerialCommunicationWorker.InvokeIfRequired(panel, delegate {
				try {
					panel.RowStyles.RemoveAt(rowIndex);
				} catch(ArgumentOutOfRangeException ex) {
					// No row available...
				}
			});
			SerialCommunicationWorker.InvokeIfRequired(panel, delegate {
				panel.RowCount--;
			});
		}
		
		/// <summary>
		/// On window close, aborts the worker thread if one exists and stops the polling timer.
		/// </summary>
		private void ClosingForm(object sender, CancelEventArgs evt) {
			if(scwThread != null) {
				scwThread.Abort();
				scwThread = null;
			}
			Timer1Enable = false;
		}
		
		/// <summary>
		/// Starts two threads: one shows the modal progress dialog, the other runs waitInit. The
		/// same click opens or closes the port, and waitInit decides which from whether serial is
		/// null. The selected port name is the init thread's start argument.
		/// </summary>
		private void GlobalSerialPortButton_Click(object sender, EventArgs e) {
			if(SerialPortsComboBox.SelectedItem == null) {
				MessageBox.Show(this, "No serial port selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			
			ThreadStart initDialogDelegate = new ThreadStart(showInitDialog);
			dialogInitThread = new Thread(initDialogDelegate);
			dialogInitThread.Name = "Dialog Thread: Init";
			dialogInitThread.Start();
			
			ParameterizedThreadStart initDelegate = new ParameterizedThreadStart(waitInit);
			workerInitThread = new Thread(initDelegate);
			workerInitThread.Name = "Worker Thread: Init";
			workerInitThread.Start(SerialPortsComboBox.SelectedItem.ToString());
		}
		
		/// <summary>
		/// Shows the About dialog modally and disposes it once it is closed.
		/// </summary>
		private void GlobalAboutDialogButton_Click(object sender, EventArgs e) {
			AboutDialog about = new AboutDialog(this, "");
		    about.ShowDialog(this);
		    about.Dispose();
		}
		
		/// <summary>
		/// Shared Click handler of the per-device ELM buttons. The number after the name prefix
		/// picks the device, and the caption picks lock or unlock. The row's ELM and shake buttons
		/// are disabled right away. The request carries the control states to set back.
		/// </summary>
		private void SingleElmButtonXX_Click(object sender, EventArgs e) {
			if(sender is Button) {
				Button clickedButton = (Button) sender;
				if(clickedButton.Name.StartsWith(SingleElmButtonName)) {
					int no = Convert.ToInt16(clickedButton.Name.Substring(SingleElmButtonName.Length, clickedButton.Name.Length - SingleElmButtonName.Length));
					char letter = NumberAddressConverter.numberToAddress(no);
					
					string buttonText = clickedButton.Text;
					if(buttonText.Equals(GUI_Lock)) {
						SingleTableItemData singleTableItemData = ((SingleTableItemData) singleTableElements[no]);
						
						// Sending a single Elm lock command to specific shaker 
						
						string request = "@" + letter + "setElmLockPos";

						// GUI01 and GUI02 give the caption, colour and enabled state for the row's
						// buttons. For a lock, the ELM button reads "unlock" and the shake button
						// is enabled again.
						PriorityQueueData priorityQueueData01 = new PriorityQueueData();
						priorityQueueData01.Priority = 1;
						priorityQueueData01.Request = request;
						
						// GUI
						priorityQueueData01.GUI01.control = singleTableItemData.ElmButton;
						priorityQueueData01.GUI01.text = GUI_Unlock;
						priorityQueueData01.GUI01.backgroundcolor = SystemColors.Control;
						priorityQueueData01.GUI01.enabled = true;
						priorityQueueData01.GUI02.control = singleTableItemData.ShakeButton;
						priorityQueueData01.GUI02.enabled = true;
						
						Monitor.Enter(communicationQueue);
						communicationQueue.Enqueue(priorityQueueData01);
						Monitor.Exit(communicationQueue);
						
						// disabling lock and shake buttons --> possible risk of overwritting element*_Click responses
						// by timer1_Tick.
						
						// GUI
						singleTableItemData.ShakeButton.Enabled = false;
						singleTableItemData.ElmButton.Enabled = false;
						// GUI_END
					}
					else if(buttonText.Equals(GUI_Unlock)) {
						SingleTableItemData singleTableItemData = ((SingleTableItemData) singleTableElements[no]);
						
						// Sending a single Elm unlock command to specific shaker 
						
						string request = "@" + letter + "setElmUnlockPos";
						
						// Only the ELM button is listed here, so this request does not re-enable
						// the shake button after unlocking.
						PriorityQueueData priorityQueueData01 = new PriorityQueueData();
						priorityQueueData01.Priority = 1;
						priorityQueueData01.Request = request;

						// GUI
						priorityQueueData01.GUI01.control = singleTableItemData.ElmButton;
						priorityQueueData01.GUI01.text = GUI_Lock;
						priorityQueueData01.GUI01.backgroundcolor = Color.OrangeRed;
						priorityQueueData01.GUI01.enabled = true;
						
						Monitor.Enter(communicationQueue);
						communicationQueue.Enqueue(priorityQueueData01);
						Monitor.Exit(communicationQueue);
						
						// disabling lock and shake buttons --> possible risk of overwritting element*_Click responses
						// by timer1_Tick.
						
						// GUI
						singleTableItemData.ShakeButton.Enabled = false;
						singleTableItemData.ElmButton.Enabled = false;
						// GUI_END
					}
					else {
						// A caption that is neither "lock" nor "unlock", such as "Error", sends
						// nothing; it writes the device number and caption to the console.
						Console.WriteLine(no);
						Console.WriteLine(buttonText);
					}
				}
			}
		}
		
		/// <summary>
		/// Shared Click handler of the per-device shake buttons. "start" sends the row's speed and
		/// then a start; "stop" sends a stop. The number after the name prefix selects the device.
		/// </summary>
		private void SingleShakeButtonXX_Click(object sender, EventArgs e) {
			if(sender is Button) {
				Button clickedButton = (Button) sender;
				if(clickedButton.Name.StartsWith(SingleShakeButtonName)) {
					int no = Convert.ToInt16(clickedButton.Name.Substring(SingleShakeButtonName.Length, clickedButton.Name.Length - SingleShakeButtonName.Length));
					char letter = NumberAddressConverter.numberToAddress(no);
					
					string buttonText = clickedButton.Text;
					if(buttonText.Equals(GUI_Start)) {
						int shakeTime = 0;
						SingleTableItemData singleTableItemData = ((SingleTableItemData) singleTableElements[no]);

						// An empty time counts as 0, and unparsable text is reset to 0 in the box.
						// A time of 0 starts shaking with no runtime.
						string singleShakeTimeString = singleTableItemData.TimeTextBox.Text;
						if(singleShakeTimeString != null && !(singleShakeTimeString.Equals(string.Empty))) {
							try {
								shakeTime = Convert.ToInt32(singleShakeTimeString);
							}
				   			catch(FormatException ex) {
								shakeTime = 0;
								singleTableItemData.TimeTextBox.Text = shakeTime.ToString();
							}
						}
						
						// Sending two single commands to specific shaker (shake speed and shake start)!
						
						string requestShakeSpeed = "@" + letter + "ssts" + singleTableItemData.SpeedTextBox.Text;
						
						string requestShakeStart;
						if(shakeTime == 0) {
							requestShakeStart = "@" + letter + "son";
						} else {
							shakeTime = convertTimeToSeconds(shakeTime);
							requestShakeStart = "@" + letter + "sonwr" + shakeTime;
						}
						
						// The speed set gets priority 1 and the start gets priority 2. Both carry
						// GUI01 values that set the button to "stop" in orange-red.
						PriorityQueueData priorityQueueData01 = new PriorityQueueData();
						PriorityQueueData priorityQueueData02 = new PriorityQueueData();
						priorityQueueData01.Priority = 1;
						priorityQueueData01.Request = requestShakeSpeed;
						priorityQueueData02.Priority = 2;
						priorityQueueData02.Request = requestShakeStart;

						// GUI
						priorityQueueData01.GUI01.control = singleTableItemData.ShakeButton;
						priorityQueueData01.GUI01.text = GUI_Stop;
						priorityQueueData01.GUI01.backgroundcolor = Color.OrangeRed;
						priorityQueueData01.GUI01.enabled = true;
						priorityQueueData02.GUI01.control = singleTableItemData.ShakeButton;
						priorityQueueData02.GUI01.text = GUI_Stop;
						priorityQueueData02.GUI01.backgroundcolor = Color.OrangeRed;
						priorityQueueData02.GUI01.enabled = true;
						
						Monitor.Enter(communicationQueue);
						communicationQueue.Enqueue(priorityQueueData01);
						communicationQueue.Enqueue(priorityQueueData02);
						Monitor.Exit(communicationQueue);
						
						// disabling lock and shake buttons --> possible risk of overwritting element*_Click responses
						// by timer1_Tick.
						
						// GUI
						singleTableItemData.ShakeButton.Enabled = false;
						singleTableItemData.ElmButton.Enabled = false;
						// GUI_END
					}
					else if(buttonText.Equals(GUI_Stop)) {
						SingleTableItemData singleTableItemData = ((SingleTableItemData) singleTableElements[no]);
						
						// Sending a single shake stop command to specific shaker  
						
						string command = "@" + letter + "soff";

						PriorityQueueData priorityQueueData01 = new PriorityQueueData();
						priorityQueueData01.Priority = 1;
						priorityQueueData01.Request = command;

						// GUI
						priorityQueueData01.GUI01.control = singleTableItemData.ShakeButton;
						priorityQueueData01.GUI01.text = GUI_Start;
						priorityQueueData01.GUI01.backgroundcolor = SystemColors.Control;
						priorityQueueData01.GUI01.enabled = true;
						// After a stop, GUI02 enables the row's ELM button again.
						priorityQueueData01.GUI02.control = singleTableItemData.ElmButton;
						priorityQueueData01.GUI02.enabled = true;
						
						Monitor.Enter(communicationQueue);
						communicationQueue.Enqueue(priorityQueueData01);
						Monitor.Exit(communicationQueue);
						
						// disabling lock and shake buttons --> possible risk of overwritting element*_Click responses
						// by timer1_Tick.
						
						// GUI
						singleTableItemData.ShakeButton.Enabled = false;
						singleTableItemData.ElmButton.Enabled = false;
						// GUI_END
					}
					else {
						Console.WriteLine(no);
						Console.WriteLine(buttonText);
					}
				}
			}
		}
		
		/// <summary>
		/// Shared Click handler of the per-device temperature buttons. "on" sends the target
		/// temperature and then temperature on; "off" sends temperature off.
		/// </summary>
		private void SingleTempButtonXX_Click(object sender, EventArgs e) {
			if(sender is Button) {
				Button clickedButton = (Button) sender;
				if(clickedButton.Name.StartsWith(SingleTempButtonName)) {
					int no = Convert.ToInt16(clickedButton.Name.Substring(SingleTempButtonName.Length, clickedButton.Name.Length - SingleTempButtonName.Length));
					char letter = NumberAddressConverter.numberToAddress(no);
					
					string buttonText = clickedButton.Text;
					if(buttonText.Equals(GUI_On)) {
						double tempValue = 0;
						int temperature = 0;
						SingleTableItemData singleTableItemData = ((SingleTableItemData) singleTableElements[no]);

						string singleTempString = singleTableItemData.TempTextBox.Text;
						if(singleTempString != null && !(singleTempString.Equals(string.Empty))) {
							try {
								tempValue = Convert.ToDouble(singleTempString);
								// The value is clamped to 0..99, multiplied by 10 and truncated,
								// so "37.55" becomes 375 and the request ends in "stt375".
								// Unparsable text leaves 0 and resets the box.
								if(tempValue < 0) {
									tempValue = 0;
									singleTableItemData.TempTextBox.Text = tempValue.ToString();
								}
								if(tempValue > 99) {
									tempValue = 99;
									singleTableItemData.TempTextBox.Text = tempValue.ToString();
								}
					    	
								tempValue = tempValue * 10;
								temperature = (int) tempValue;
							}
				   			catch(FormatException ex) {
								tempValue = 0;
								singleTableItemData.TempTextBox.Text = tempValue.ToString();
							}
						}
						
						// Sending two single commands to specific shaker (temperature set and temperature on)!
						
						string requestTempSet = "@" + letter + "stt" + temperature.ToString();
						string requestTempOn = "@" + letter + "ton";
						
						PriorityQueueData priorityQueueData01 = new PriorityQueueData();
						PriorityQueueData priorityQueueData02 = new PriorityQueueData();
						priorityQueueData01.Priority = 1;
						priorityQueueData01.Request = requestTempSet;
						priorityQueueData02.Priority = 2;
						priorityQueueData02.Request = requestTempOn;

						// GUI
						priorityQueueData01.GUI01.control = singleTableItemData.TempButton;
						priorityQueueData01.GUI01.text = GUI_Off;
						priorityQueueData01.GUI01.backgroundcolor = Color.OrangeRed;
						priorityQueueData01.GUI01.enabled = true;
						
						Monitor.Enter(communicationQueue);
						communicationQueue.Enqueue(priorityQueueData01);
						communicationQueue.Enqueue(priorityQueueData02);
						Monitor.Exit(communicationQueue);
						
						// disabling temperature buttons --> possible risk of overwritting element*_Click responses
						// by timer1_Tick.
						
						// GUI
						singleTableItemData.TempButton.Enabled = false;
						// GUI_END
					}
					else if(buttonText.Equals(GUI_Off)) {
						SingleTableItemData singleTableItemData = ((SingleTableItemData) singleTableElements[no]);
						
						// Sending a single temperature off command to specific shaker  
						
						string command = "@" + letter + "toff";

						PriorityQueueData priorityQueueData01 = new PriorityQueueData();
						priorityQueueData01.Priority = 1;
						priorityQueueData01.Request = command;

						// GUI
						priorityQueueData01.GUI01.control = singleTableItemData.TempButton;
						priorityQueueData01.GUI01.text = GUI_On;
						priorityQueueData01.GUI01.backgroundcolor = SystemColors.Control;
						priorityQueueData01.GUI01.enabled = true;
						
						Monitor.Enter(communicationQueue);
						communicationQueue.Enqueue(priorityQueueData01);
						Monitor.Exit(communicationQueue);
						
						// disabling temperature buttons --> possible risk of overwritting element*_Click responses
						// by timer1_Tick.
						
						// GUI
						singleTableItemData.TempButton.Enabled = false;
						// GUI_END
					}
					else {
						Console.WriteLine(no);
						Console.WriteLine(buttonText);
					}
				}
			}
		}
		
		/// <summary>
		/// Fired by timer1 while a port is open. It queues the five global status queries at
		/// priority 9; user commands use priorities 1 and 2.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			PriorityQueueData priorityQueueData01 = new PriorityQueueData();
			PriorityQueueData priorityQueueData02 = new PriorityQueueData();
			PriorityQueueData priorityQueueData03 = new PriorityQueueData();
			PriorityQueueData priorityQueueData04 = new PriorityQueueData();
			PriorityQueueData priorityQueueData05 = new PriorityQueueData();
			priorityQueueData01.Priority = 9;
			priorityQueueData01.Request = DaisyChainCommand_Global_Shake_ActualSpeed;
			priorityQueueData02.Priority = 9;
			priorityQueueData02.Request = DaisyChainCommand_Global_Shake_State;
			priorityQueueData03.Priority = 9;
			priorityQueueData03.Request = DaisyChainCommand_Global_Shake_RemainingTime;
			priorityQueueData04.Priority = 9;
			priorityQueueData04.Request = DaisyChainCommand_Global_Elm_State;
			priorityQueueData05.Priority = 9;
			priorityQueueData05.Request = DaisyChainCommand_Global_Temp_ActualTemp;
			
			// All five requests go in under a single lock.
			Monitor.Enter(communicationQueue);
			communicationQueue.Enqueue(priorityQueueData01);
			communicationQueue.Enqueue(priorityQueueData02);
			communicationQueue.Enqueue(priorityQueueData03);
			communicationQueue.Enqueue(priorityQueueData04);
			communicationQueue.Enqueue(priorityQueueData05);
			Monitor.Exit(communicationQueue);
		}
		
		/// <summary>
		/// Sends a global lock or unlock, chosen by the button's caption, and flips the caption of
		/// each enabled, ELM-capable row to match. Timer2Enable then disables the whole window
		/// until timer2 fires, 5000 ms by its InitializeComponent setting.
		/// </summary>
		private void GlobalElmButton_Click(object sender, EventArgs e) {
			PriorityQueueData priorityQueueData01 = new PriorityQueueData();
			priorityQueueData01.Priority = 1;
			
			if(globalElmButton.Text.Equals(GUI_Unlock)) {
				// Sending a global unlock command to all shaker 
				priorityQueueData01.Request = DaisyChainCommand_Global_Elm_Unlock;
				
				// GUI
				foreach (DictionaryEntry singleTableElement in singleTableElements) {
					if(((SingleTableItemData) singleTableElement.Value).SupportedElmFunction && ((SingleTableItemData) singleTableElement.Value).ElmButton.Enabled) {
					    ((SingleTableItemData) singleTableElement.Value).ElmButton.Text = GUI_Lock;
					}
				}
				// GUI_END
				
			}
			else {
				// Sending a global lock command to all shaker
				priorityQueueData01.Request = DaisyChainCommand_Global_Elm_Lock;
				
				// GUI
				foreach (DictionaryEntry singleTableElement in singleTableElements) {
					if(((SingleTableItemData) singleTableElement.Value).SupportedElmFunction && ((SingleTableItemData) singleTableElement.Value).ElmButton.Enabled) {
					    ((SingleTableItemData) singleTableElement.Value).ElmButton.Text = GUI_Unlock;
					}
				}
				// GUI_END
			}
			
			Monitor.Enter(communicationQueue);
			communicationQueue.Enqueue(priorityQueueData01);
			Monitor.Exit(communicationQueue);
			
			// disabling lock and shake buttons --> reset at timer1_Tick.
			Timer2Enable = true;
			// GUI_END
		}
		
		private void GlobalShakeButton_Click(object sender, EventArgs e) {
			PriorityQueueData priorityQueueData01 = new PriorityQueueData();
			PriorityQueueData priorityQueueData02 = new PriorityQueueData();
			priorityQueueData01.Priority = 1;
			priorityQueueData02.Priority = 2;
			
			if(globalShakeButton.Text.Equals(GUI_Start)) {
				// Sending two commands to all shaker (shake speed and shake start)!
				
				int shakeTime = 0;
				
				string shakeTimeString = globalTimeTextBox.Text;
				// Same time rule as the per-device button: empty or unparsable means 0 and a start
				// without runtime; any other value is converted to seconds.
				if(shakeTimeString != null && !(shakeTimeString.Equals(string.Empty))) {
					try {
						shakeTime = Convert.ToInt32(shakeTimeString);
					}
		   			catch(FormatException ex) {
						shakeTime = 0;
						globalTimeTextBox.Text = shakeTime.ToString();
					}
				}
				
				priorityQueueData01.Request = DaisyChainCommand_Global_Shake_Set + globalSpeedTextBox.Text;
				if(shakeTime == 0) {
					priorityQueueData02.Request = DaisyChainCommand_Global_Shake_Start;
				}
				else {
					shakeTime = convertTimeToSeconds(shakeTime);
					priorityQueueData02.Request = DaisyChainCommand_Global_Shake_StartWithRuntime + shakeTime.ToString();
				}

				// GUI
				foreach (DictionaryEntry singleTableElement in singleTableElements) {
					if(((SingleTableItemData) singleTableElement.Value).SupportedShakeFunction) {
						if(((SingleTableItemData) singleTableElement.Value).ShakeButton.Enabled) {
						    ((SingleTableItemData) singleTableElement.Value).ShakeButton.Text = GUI_Stop;
					    }
				    }
			    }
			    // GUI_END
				
			}
			else if(globalShakeButton.Text.Equals(GUI_Stop)) {
				// Sending a global shake stop command to all shaker  
				priorityQueueData01.Request = DaisyChainCommand_Global_Shake_Stop;
				// A stop needs no second request; the null check below skips it.
				priorityQueueData02 = null;

				// GUI
				foreach (DictionaryEntry singleTableElement in singleTableElements) {
					if(((SingleTableItemData) singleTableElement.Value).SupportedShakeFunction && ((SingleTableItemData) singleTableElement.Value).ShakeButton.Enabled) {
						((SingleTableItemData) singleTableElement.Value).ShakeButton.Text = GUI_Start;
					}
			    }
			    // GUI_END
			}
			
			Monitor.Enter(communicationQueue);
			communicationQueue.Enqueue(priorityQueueData01);
			if(priorityQueueData02 != null) {
			    communicationQueue.Enqueue(priorityQueueData02);
			}
			Monitor.Exit(communicationQueue);
			
			// disabling lock and shake buttons --> reset at timer1_Tick.
			Timer2Enable = true;
			// GUI_END
		}
		
		private void GlobalTemperatureButton_Click(object sender, EventArgs e) {
			PriorityQueueData priorityQueueData01 = new PriorityQueueData();
			PriorityQueueData priorityQueueData02 = new PriorityQueueData();
			priorityQueueData01.Priority = 1;
			priorityQueueData02.Priority = 2;
			
			if(globalTemperatureButton.Text.Equals(GUI_On)) {
				double temp = 0;
				int temperature = 0;
				
				string tempString = globalTemperatureTextBox.Text;
				if(tempString != null && !(tempString.Equals(string.Empty))) {
					try {
						temp = Convert.ToDouble(tempString);
						if(temp < 0) {
							temp = 0;
							globalTemperatureTextBox.Text = temp.ToString();
						}
						if(temp > 99) {
							temp = 99;
							globalTemperatureTextBox.Text = temp.ToString();
						}
				    	
						temp = temp * 10;
						temperature = (int) temp;
					}
		   			catch(FormatException ex) {
						temp = 0;
						globalTemperatureTextBox.Text = temp.ToString();
					}
				}
				
				// Sending two commands to all shaker (temperature set and temperature on)!
				
				priorityQueueData01.Request = DaisyChainCommand_Global_Temp_Set + temperature.ToString();
				priorityQueueData02.Request = DaisyChainCommand_Global_Temp_On;

				// GUI
				foreach (DictionaryEntry singleTableElement in singleTableElements) {
					if(((SingleTableItemData) singleTableElement.Value).SupportedTempFunction) {
						if(((SingleTableItemData) singleTableElement.Value).TempButton.Enabled) {
							((SingleTableItemData) singleTableElement.Value).TempButton.Text = GUI_Off;
							((SingleTableItemData) singleTableElement.Value).TempButton.BackColor = Color.OrangeRed;
						}
				    }
			    }
			    // GUI_END
			    
			}
			else if(globalTemperatureButton.Text.Equals(GUI_Off)) {
				// Sending a global temperature off command to all shaker  
				priorityQueueData01.Request = DaisyChainCommand_Global_Temp_Off;
				priorityQueueData02 = null;
				
				// GUI
				foreach (DictionaryEntry singleTableElement in singleTableElements) {
					if(((SingleTableItemData) singleTableElement.Value).SupportedTempFunction && ((SingleTableItemData) singleTableElement.Value).TempButton.Enabled) {
						((SingleTableItemData) singleTableElement.Value).TempButton.Text = GUI_On;
						((SingleTableItemData) singleTableElement.Value).TempButton.BackColor = SystemColors.Control;
					}
			    }
			    // GUI_END
			}
			
			Monitor.Enter(communicationQueue);
			communicationQueue.Enqueue(priorityQueueData01);
			if(priorityQueueData02 != null) {
			    communicationQueue.Enqueue(priorityQueueData02);
			}
			Monitor.Exit(communicationQueue);
			
			// disabling lock and shake buttons --> reset at timer1_Tick.
			Timer2Enable = true;
			// GUI_END
		}
		
		/// <summary>
		/// When a per-device speed box loses focus, the value is clamped to 200..5000 and sent to
		/// that device at once. "150" is sent as "ssts200" and the box shows 200. Unparsable text
		/// is reset to 0, and 0 is sent. An empty box sends nothing.
		/// </summary>
		private void SingleSpeedTextBoxXX_LostFocus(object sender, EventArgs e) {
			PriorityQueueData priorityQueueData01 = new PriorityQueueData();
			priorityQueueData01.Priority = 1;
			
			if(sender is TextBox) {
				TextBox textbox = (TextBox) sender;
				if(textbox.Name.StartsWith(SingleSpeedTextBoxName)) {
					int no = Convert.ToInt16(textbox.Name.Substring(SingleSpeedTextBoxName.Length, textbox.Name.Length - SingleSpeedTextBoxName.Length));
					char letter = NumberAddressConverter.numberToAddress(no);
					
					if(textbox.Text != null && !(textbox.Text.Equals(string.Empty)) && !(textbox.Equals(STRING_UNSUPPORTED_SHORT))) {
						int singleShakeSpeed = 0;
						
						string singleShakeSpeedString = textbox.Text;
						if(singleShakeSpeedString != null && !(singleShakeSpeedString.Equals(string.Empty))) {
							try {
								singleShakeSpeed = Convert.ToInt32(singleShakeSpeedString);
								if(singleShakeSpeed < 200) {
									singleShakeSpeed = 200;
									textbox.Text = singleShakeSpeed.ToString();
								}
								if(singleShakeSpeed > 5000) {
									singleShakeSpeed = 5000;
									textbox.Text = singleShakeSpeed.ToString();
								}
							}
				   			catch(FormatException ex) {
								singleShakeSpeed = 0;
								textbox.Text = singleShakeSpeed.ToString();
							}
						}
						
						priorityQueueData01.Request = "@" + letter + "ssts" + singleShakeSpeed.ToString();
						
						Monitor.Enter(communicationQueue);
						communicationQueue.Enqueue(priorityQueueData01);
						Monitor.Exit(communicationQueue);
					}
				}
			}
		}
		
		/// <summary>
		/// Only normalises the time text; nothing is sent, since the time is read when shaking
		/// starts.
		/// </summary>
		private void SingleTimeTextBoxXX_LostFocus(object sender, EventArgs e) {
			if(sender is TextBox) {
				parsingTimeValueForm((TextBox) sender);
			}
		}
		
		/// <summary>
		/// Sends the per-device target temperature when the box loses focus. Unparsable text counts
		/// as 0, the value is clamped to 0..99 and sent in tenths, so "120" is shown as 99 and sent
		/// as "stt990".
		/// </summary>
		private void SingleTemperatureTextBoxXX_LostFocus(object sender, EventArgs e) {
			PriorityQueueData priorityQueueData01 = new PriorityQueueData();
			priorityQueueData01.Priority = 1;
			double tempValue = 0;
			
			if(sender is TextBox) {
				TextBox textbox = (TextBox) sender;
				if(textbox.Name.StartsWith(SingleTempTextBoxName)) {
					int no = Convert.ToInt16(textbox.Name.Substring(SingleTempTextBoxName.Length, textbox.Name.Length - SingleTempTextBoxName.Length));
					char letter = NumberAddressConverter.numberToAddress(no);
			    	
			    	if(textbox.Text != null && !(textbox.Text.Equals(string.Empty)) && !(textbox.Equals(STRING_UNSUPPORTED_SHORT))) {
			    		try {
							tempValue = Convert.ToDouble(textbox.Text);
			    		}
						catch(FormatException ex) {
							tempValue = 0;
						}
			    		
				    	if(tempValue < 0) {
							tempValue = 0;
							textbox.Text = tempValue.ToString();
						}
				    	if(tempValue > 99) {
							tempValue = 99;
							textbox.Text = tempValue.ToString();
						}
				    	tempValue = tempValue * 10;
						int temperature = (int) tempValue;
						priorityQueueData01.Request = "@" + letter + "stt" + temperature.ToString();
						
						Monitor.Enter(communicationQueue);
						communicationQueue.Enqueue(priorityQueueData01);
						Monitor.Exit(communicationQueue);
			    	}
				}
			}
		}
		
		/// <summary>
		/// These setters marshal onto the UI thread, so the worker, which was given this form at
		/// construction, can call them from its own thread.
		/// </summary>
		public void setGlobalShakeButtonText(string text) {
			SerialCommunicationWorker.InvokeIfRequired(globalShakeButton, delegate {
				globalShakeButton.Text = text;
			});
		}
		
		/// <summary>
		/// Exposes the global text boxes so other classes can read the current global values.
		/// </summary>
		public TextBox GlobalShakeSpeedTextfield {
			get {
				return globalSpeedTextBox;
			}
		}
		
		public TextBox GlobalShakeTimeTextfield {
			get {
				return globalTimeTextBox;
			}
		}
		
		public void setGlobalElmButtonText(string text) {
			SerialCommunicationWorker.InvokeIfRequired(globalElmButton, delegate {
				globalElmButton.Text = text;
			});
		}
		
		public void setGlobalTemperatureButtonText(string text) {
			SerialCommunicationWorker.InvokeIfRequired(globalTemperatureButton, delegate {
				globalTemperatureButton.Text = text;
			});
		}
		
		public TextBox GlobalTemperatureTextfield {
			get {
				return globalTemperatureTextBox;
			}
		}
		
		public void setGlobalSizeOfQueueText(string text) {
			SerialCommunicationWorker.InvokeIfRequired(GlobalSizeOfQueue, delegate {
				GlobalSizeOfQueue.Text = text;
			});
		}
		
		private void GlobalSpeedTextBox_LostFocus(object sender, EventArgs e) {
			PriorityQueueData priorityQueueData01 = new PriorityQueueData();
			priorityQueueData01.Priority = 1;
			// GUI
		    foreach (DictionaryEntry singleTableElement in singleTableElements) {
				if(((SingleTableItemData) singleTableElement.Value).SupportedShakeFunction) {
					int shakeSpeed = 0;
					
					string shakeSpeedString = globalSpeedTextBox.Text;
					if(shakeSpeedString != null && !(shakeSpeedString.Equals(string.Empty))) {
						try {
							shakeSpeed = Convert.ToInt32(shakeSpeedString);
							if(shakeSpeed < 200) {
								shakeSpeed = 200;
								globalSpeedTextBox.Text = shakeSpeed.ToString();
							}
							if(shakeSpeed > 5000) {
								shakeSpeed = 5000;
								globalSpeedTextBox.Text = shakeSpeed.ToString();
							}
						}
			   			catch(FormatException ex) {
							shakeSpeed = 0;
							globalSpeedTextBox.Text = shakeSpeed.ToString();
						}
					}
					((SingleTableItemData) singleTableElement.Value).SpeedTextBox.Text = globalSpeedTextBox.Text;
				}
				else {
					((SingleTableItemData) singleTableElement.Value).SpeedTextBox.Text = 0.ToString();
					((SingleTableItemData) singleTableElement.Value).SpeedTextBox.Enabled = false;
				}
			}
		    // GUI_END
		    
		    priorityQueueData01.Clear();
		    // After Clear, the priority is set again before the request text.
		    priorityQueueData01.Priority = 1;
		    priorityQueueData01.Request = DaisyChainCommand_Global_Shake_Set + globalSpeedTextBox.Text;
			
		    Monitor.Enter(communicationQueue);
			communicationQueue.Enqueue(priorityQueueData01);
			Monitor.Exit(communicationQueue);
		}
		
		/// <summary>
		/// Normalises the global time and copies it to every row, including rows whose device
		/// cannot shake.
		/// </summary>
		private void GlobalTimeTextBox_LostFocus(object sender, EventArgs e) {
			if(sender is TextBox) {
				parsingTimeValueForm((TextBox) sender);
			}
			
			// GUI
		    foreach (DictionaryEntry singleTableElement in singleTableElements) {
				((SingleTableItemData) singleTableElement.Value).TimeTextBox.Text = globalTimeTextBox.Text;
			}
		    // GUI_END
		}
		
		/// <summary>
		/// Clamps the global temperature to 0..99 and copies it to the temperature-capable rows.
		/// Unlike the speed box it sends nothing; the value goes out only when temperature is
		/// switched on.
		/// </summary>
		private void GlobalTemperatureTextBox_LostFocus(object sender, EventArgs e) {
			// GUI
			double globalTemp = 0;
			try {
				globalTemp = Convert.ToDouble(globalTemperatureTextBox.Text);
			}
   			catch(FormatException ex) {
   				globalTemp = 0;
			}
			
    		if(globalTemp < 0) {
    			globalTemp = 0;
    			globalTemperatureTextBox.Text = globalTemp.ToString();
    		}
    		if(globalTemp > 99) {
    			globalTemp = 99;
    			globalTemperatureTextBox.Text = globalTemp.ToString();
    		}
			
		    foreach (DictionaryEntry singleTableElement in singleTableElements) {
				if(((SingleTableItemData) singleTableElement.Value).SupportedTempFunction) {
					((SingleTableItemData) singleTableElement.Value).TempTextBox.Text = globalTemperatureTextBox.Text;
				}
				else {
					((SingleTableItemData) singleTableElement.Value).TempTextBox.Text = STRING_UNSUPPORTED_SHORT;
					((SingleTableItemData) singleTableElement.Value).TempTextBox.Enabled = false;
				}
			}
		    // GUI_END
		}
		
		/// <summary>
		/// Setting this marshals to the UI thread with Invoke and recomputes the poll interval:
		/// 3000 ms plus 200 ms per device, so 4 devices poll every 3800 ms. The hidden debug check
		/// box mirrors the state.
		/// </summary>
		public bool Timer1Enable {
			set {
				this.Invoke((MethodInvoker) delegate {
					int quantityDependentInterval = singleTableElements.Count * 200;
					timer1.Interval = 3000 + quantityDependentInterval;
				    timer1.Enabled = value;
				    Timer1EnableCheckBox.Checked = value;
			    });
			}
		}
		
		/// <summary>
		/// True starts timer2 and disables the whole window; timer2_Tick sets it back to false,
		/// which re-enables the window. The global buttons use this to block input for timer2's
		/// interval.
		/// </summary>
		public bool Timer2Enable {
			set {
				this.Invoke((MethodInvoker) delegate {
				    timer2.Enabled = value;
				    this.Enabled = !(value);
			    });
			}
		}
		
		/// <summary>
		/// Read-only views of the timers' running state.
		/// </summary>
		public bool isTimer1Enable() {
			return timer1.Enabled;
		}
		
		public bool isTimer2Enable() {
			return timer2.Enabled;
		}
		
		/// <summary>
		/// Runs on the dialog thread. The dialog is created and shown through InvokeIfRequired on
		/// the UI thread. Its title follows the port button's caption: "open" gives the initialize
		/// text and "close" gives the close text.
		/// </summary>
		private void showInitDialog() {
		    SerialCommunicationWorker.InvokeIfRequired(this, delegate {
				if(GlobalSerialPortButton.Text.Equals("open")) {
					initDialog = new InitDialog(this, "Initialize shaker system", "Please wait a short time...", "-", "", 0);
				}
				else if(GlobalSerialPortButton.Text.Equals("close")) {
					initDialog = new InitDialog(this, "Close the serial port", "Please wait a short time...", "-", "", 0);
				}
			});
			
			if(initDialog != null) {
				try {
					SerialCommunicationWorker.InvokeIfRequired(this, delegate {
				    	initDialog.ShowDialog(this);
				    });
				}
				catch(ThreadAbortException e) {
					// If this thread is aborted while the dialog is up, the dialog is closed.
					SerialCommunicationWorker.InvokeIfRequired(this, delegate {
					    initDialog.Close();
					});
				}
				finally {
					// On every path the dialog is disposed and initDialog set back to null, which
					// is the state the init loops wait on next time.
					SerialCommunicationWorker.InvokeIfRequired(this, delegate {
					    initDialog.Refresh();
					    initDialog.Dispose();
					    initDialog = null;
				    });
				}
			}
		}
		
		/// <summary>
		/// Init-thread body for both open and close, chosen by whether serial is null. Opening
		/// discovers devices; on success it enables the global controls, builds the table, starts
		/// polling and starts the worker on the new port. With no devices or no answer it warns and
		/// closes the port. Closing stops polling and the worker, drains the queue, resets the
		/// devices and clears the table. Both paths end by closing the dialog.
		/// </summary>
		private void waitInit(object port) {
			// Waits until the dialog thread shows the dialog: a message shown or a Close sent
			// before that would leave the dialog open for good.
			while(initDialog == null || !initDialog.Visible) {
				Thread.Sleep(100);
			}
			
			if(serial == null) {
				if(port is string && openSerialPort((string) port)) {
				    if(initDialog != null) {
						SerialCommunicationWorker.InvokeIfRequired(initDialog, delegate {
							initDialog.setStatusText01("Searching for devices...");
						});
					}
			    	int shakerQuantity = initDaisyChain();
			    	if(initDialog != null) {
			    		SerialCommunicationWorker.InvokeIfRequired(initDialog, delegate {
							initDialog.setStatusText01(shakerQuantity + " devices found");
						});
						// Leaves the device count readable on the dialog for half a second.
						Thread.Sleep(500);
			    	}
			    	
			    	if(shakerQuantity > 0) {
				    	// GUI
				    	SerialCommunicationWorker.InvokeIfRequired(GlobalSerialPortButton, delegate {
				    		GlobalSerialPortButton.Text = "close";
				    	});
				    	SerialCommunicationWorker.InvokeIfRequired(SerialPortsComboBox, delegate {
				    		SerialPortsComboBox.Enabled = false;
				    	});
				    	SerialCommunicationWorker.InvokeIfRequired(globalElmButton, delegate {
				    		globalElmButton.Enabled = true;
				    	});
				    	SerialCommunicationWorker.InvokeIfRequired(globalShakeButton, delegate {
				    		globalShakeButton.Enabled = true;
				    	});
				    	SerialCommunicationWorker.InvokeIfRequired(globalTemperatureButton, delegate {
				    		globalTemperatureButton.Enabled = true;
				    	});
				    	SerialCommunicationWorker.InvokeIfRequired(manualControlButton, delegate {
				    		manualControlButton.Enabled = true;
				    	});
				    	if(initDialog != null) {
				    		SerialCommunicationWorker.InvokeIfRequired(initDialog, delegate {
								initDialog.setStatusText01("Initialize GUI components ...");
							});
				    	}
				    	// GUI_END
				    	initializeDaisyChainComponent(shakerQuantity);
				    	
				    	// Polling starts only after the table is built, so its interval uses the
				    	// device count just stored.
				    	Timer1Enable = true;
				    	
				    	// Init thread
				    	scWorker.setSerial(serial);
						
						// A thread object is created only when none exists; the close path sets
						// scwThread to null, so the next open gets a new thread.
						if(scwThread == null) {
							scwThread = new Thread(scWorker.ThreadRun);
							scwThread.Name = "Worker Thread: SerialCommunication";
						}
							
						scwThread.Start();	
				    }
				    else {
				    	// 0 means the comma reply listed no devices; -1 means a timeout or an
				    	// unknown greeting. The port is closed and serial nulled, so the next
				    	// click tries to open again.
				    	if(shakerQuantity == 0) {
				    		SerialCommunicationWorker.InvokeIfRequired(this, delegate {
							    MessageBox.Show(this, "Non devices found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						    });
				    	}
				    	else if (shakerQuantity == -1) {
				    		SerialCommunicationWorker.InvokeIfRequired(this, delegate {
							    MessageBox.Show(this, "Can not communicate with devices", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						    });
				    	}
						serial.Close();
						serial = null;
					}
				}
			}
			else if (serial.IsOpen) {
				// Polling stops first, so no new requests arrive while the worker is aborted and
				// the queue is drained.
				Timer1Enable = false;
				
				// Exit thread
				if(scwThread != null) {
					scwThread.Abort();
					scwThread = null;
				}
				
				// Clear communication queue
				Monitor.Enter(communicationQueue);
				// The queue is emptied under its lock, and the hidden queue-size label is updated
				// to 0.
				while(communicationQueue.Count > 0) {
					communicationQueue.Dequeue();
				}
				setGlobalSizeOfQueueText(communicationQueue.Count.ToString());
				Monitor.Exit(communicationQueue);
				
				// Reset devices
				BSSerialPort.sendData(serial, "@0reset");
				
				// Close serial port
				serial.Close();
			    
			    // GUI
				SerialCommunicationWorker.InvokeIfRequired(GlobalSerialPortButton, delegate {
					// Puts the controls back in their closed-port state, as at start-up.
					GlobalSerialPortButton.Text = "open";
				});
				SerialCommunicationWorker.InvokeIfRequired(SerialPortsComboBox, delegate {
					SerialPortsComboBox.Enabled = true;
				});
				SerialCommunicationWorker.InvokeIfRequired(globalElmButton, delegate {
					globalElmButton.Enabled = false;
				});
				SerialCommunicationWorker.InvokeIfRequired(globalShakeButton, delegate {
					globalShakeButton.Enabled = false;
				});
				SerialCommunicationWorker.InvokeIfRequired(globalTemperatureButton, delegate {
					globalTemperatureButton.Enabled = false;
				});
				SerialCommunicationWorker.InvokeIfRequired(GlobalQuantityLabel, delegate {
					GlobalQuantityLabel.Text = "-";
				});
				SerialCommunicationWorker.InvokeIfRequired(manualControlButton, delegate {
					manualControlButton.Enabled = false;
				});
				
				SerialCommunicationWorker.InvokeIfRequired(tableLayoutPanel1, delegate {
					tableLayoutPanel1.Parent.SuspendLayout();
					tableLayoutPanel1.SuspendLayout();
				});
				// Same bottom-up row removal as after discovery.
				if(tableLayoutPanel1.RowCount > 2) {
					for(int i=tableLayoutPanel1.RowCount-2; i>=1; i--) {
				   		removeRow(tableLayoutPanel1, i);
					}
				}
				// Each item's controls are dropped before the Hashtable is cleared, so the next
				// discovery starts from an empty table.
				foreach (DictionaryEntry singleTableElement in singleTableElements) {
					((SingleTableItemData) singleTableElement.Value).NoLabel = null;
		    		((SingleTableItemData) singleTableElement.Value).DescriptionLabel = null;
		    		((SingleTableItemData) singleTableElement.Value).SerialLabel = null;
		    		((SingleTableItemData) singleTableElement.Value).SpeedTextBox = null;
		    		((SingleTableItemData) singleTableElement.Value).TimeTextBox = null;
		    		((SingleTableItemData) singleTableElement.Value).TempTextBox = null;
		    		((SingleTableItemData) singleTableElement.Value).ElmButton = null;
		    		((SingleTableItemData) singleTableElement.Value).ShakeButton = null;
		    		((SingleTableItemData) singleTableElement.Value).TempActualLabel = null;
		    		((SingleTableItemData) singleTableElement.Value).TempButton = null;
				}
				singleTableElements.Clear();
				SerialCommunicationWorker.InvokeIfRequired(tableLayoutPanel1, delegate {
					tableLayoutPanel1.Parent.ResumeLayout();
					tableLayoutPanel1.ResumeLayout();
				});
				
				// GUI_END
				
				scWorker.setSerial(null);
				// Setting serial back to null sends the next click down the open path.
				serial = null;
			}
			
			// Reached on every path, including a failed open, so the progress dialog closes each
			// time.
			SerialCommunicationWorker.InvokeIfRequired(initDialog, delegate {
			    initDialog.Close();
			});
		}
		
		private void unitCelsiusRadioButton_CheckedChanged(object sender, EventArgs e) {
			if(unitCelsiusRadioButton.Checked) {
				checkTemperatureUnit();
			}
		}
		
		private void unitFahreneinheitRadioButton_CheckedChanged(object sender, EventArgs e) {
			if(unitFahreneinheitRadioButton.Checked) {
				checkTemperatureUnit();
			}
		}
		
		private void checkTemperatureUnit() {
			if(unitCelsiusRadioButton.Checked) {
			}
			else if(unitFahreneinheitRadioButton.Checked) {
			}
		}

		private void unitSecondsRadioButton_CheckedChanged(object sender, EventArgs e) {
			if(unitSecondsRadioButton.Checked) {
				checkTimeUnit();
			}
		}
		
		private void unitMinutesRadioButton_CheckedChanged(object sender, EventArgs e) {
			if(unitMinutesRadioButton.Checked) {
				checkTimeUnit();
			}
		}
		
		/// <summary>
		/// Converts the global time when the unit changes. Switching to seconds multiplies by 60;
		/// switching to minutes divides by 60 with integer division, so 90 s becomes 1 min. The
		/// result is copied to every row through GlobalTimeTextBox_LostFocus; because the sender is
		/// null, that call skips parsing.
		/// </summary>
		private void checkTimeUnit() {
			if(unitSecondsRadioButton.Checked) {
				string shakeTimeString = globalTimeTextBox.Text;
				int shakeTime = Convert.ToInt32(shakeTimeString);
				shakeTime = shakeTime * 60;
				globalTimeTextBox.Text = shakeTime.ToString();
			}
			else if(unitMinutesRadioButton.Checked) {
				string shakeTimeString = globalTimeTextBox.Text;
				int shakeTime = Convert.ToInt32(shakeTimeString);
				shakeTime = shakeTime / 60;
				globalTimeTextBox.Text = shakeTime.ToString();
			}
			else {
				// Nothing to do
			}
			
			GlobalTimeTextBox_LostFocus(null, null);
		}
		
		/// <summary>
		/// Ends the input block that a global button started through Timer2Enable.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e) {
			Timer2Enable = false;
		}
		
		/// <summary>
		/// When checked, the manual request goes to all devices, so the device spinner is disabled.
		/// </summary>
		private void manualControlCheckBox_CheckedChanged(object sender, EventArgs e) {
			if(manualControlCheckBox.Checked) {
				manualControlNumericUpDown.Enabled = false;
			}
			else {
				manualControlNumericUpDown.Enabled = true;
			}
		}
		
		/// <summary>
		/// Clears the value, shows the command's description as the combo box tooltip, and enables
		/// the value box only when the command's ValueActive is set.
		/// </summary>
		private void manualControlComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			BioShakeDeviceCommand command = manualControlComboBox.SelectedItem as BioShakeDeviceCommand;
			manualControlTextBox.Text = "";
			toolTipForManualCommands.SetToolTip(manualControlComboBox, command.Description);
			manualControlTextBox.Enabled = command.ValueActive;
		}
		
		private void manualControlPrintButton_Click(object sender, EventArgs e) {
			manualControlPrintDocument.Print();
		}
		
		/// <summary>
		/// Prints one page holding a bitmap of the grid as drawn on screen, so only the rows in
		/// view are printed.
		/// </summary>
		private void manualControlPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
			Bitmap bitmap = new Bitmap(loggingDataGridView.Width, loggingDataGridView.Height);
			loggingDataGridView.DrawToBitmap(bitmap, new Rectangle(0, 0, loggingDataGridView.Width, loggingDataGridView.Height));
			e.Graphics.DrawImage(bitmap, 0, 0);
			bitmap.Dispose();
		}
		
		/// <summary>
		/// Passes the check box state to the worker's Logging property.
		/// </summary>
		private void loggingOnOffCheckBox_CheckedChanged(object sender, EventArgs e) {
			scWorker.Logging = loggingOnOffCheckBox.Checked;
		}
		
		private void manualControlButton_Click(object sender, EventArgs e) {
			StringBuilder request = new StringBuilder();
			PriorityQueueData priorityQueueData01 = new PriorityQueueData();
			
			request.Append("@");
			// "@0" goes to all devices. Otherwise the spinner value is appended as the device's
			// address. Example: device 11 with "getSerial" gives "@BgetSerial". The spinner's
			// maximum is the device count set at discovery.
			if(manualControlCheckBox.Checked) {
				request.Append("0");
			}
			else {
				request.Append(NumberAddressConverter.numberToAddress((int) manualControlNumericUpDown.Value));
			}
			
			// The displayed command name follows the address, and the value follows only when the
			// value box is enabled. All devices, a command named "ssts" and the value 800 give
			// "@0ssts800".
			request.Append(manualControlComboBox.Text);
			
			if(manualControlTextBox.Enabled) {
				request.Append(manualControlTextBox.Text);
			}
			
			priorityQueueData01.Priority = 1;
			// ManualCommand marks the request as coming from the manual-sending panel.
			priorityQueueData01.ManualCommand = true;
		    priorityQueueData01.Request = request.ToString();
			
		    Monitor.Enter(communicationQueue);
			communicationQueue.Enqueue(priorityQueueData01);
			Monitor.Exit(communicationQueue);
		}
		
		/// <summary>
		/// Clears every row shown in the logging grid.
		/// </summary>
		private void manualControlDeleteAllButton_Click(object sender, EventArgs e) {
			loggingBindingSource.Clear();
		}
		
		/// <summary>
		/// Turns a time in the selected unit into seconds. Minutes are multiplied by 60 (3 becomes
		/// 180); seconds, or no unit selected, leave the value unchanged.
		/// </summary>
		private int convertTimeToSeconds(int val) {
			int convert;
			
			if(unitSecondsRadioButton.Checked) {
				convert = val;
			}
			else if(unitMinutesRadioButton.Checked) { 
				convert = val * 60;
			}
			else {
				convert = val;
			}
			
			return convert;
		}
		
		/// <summary>
		/// Inverse of convertTimeToSeconds, for display. Minutes use integer division, so 150 s
		/// shows as 2.
		/// </summary>
		public int convertSecondsToGuiTimeunit(int val) {
			int convert;
			
			if(unitSecondsRadioButton.Checked) {
				convert = val;
			}
			else if(unitMinutesRadioButton.Checked) { 
				convert = val / 60;
			}
			else {
				convert = val;
			}
			
			return convert;
		}
		
		/// <summary>
		/// Leaves a plain integer unchanged. Otherwise a trailing "s" or "m" names the unit, and
		/// the box is rewritten in the selected unit. "90s" becomes 1 with minutes selected or
		/// stays 90 with seconds; "2m" becomes 120 with seconds selected. Any other text, or a
		/// number before the suffix that does not parse, becomes 0.
		/// </summary>
		private void parsingTimeValueForm(TextBox form) {
			string shakeTimeText = form.Text;
			try {
		    	Convert.ToInt32(shakeTimeText);
		    }
			catch(FormatException ex) {
				int shakeTime;
		    	if(shakeTimeText.EndsWith("s")) {
					try {
						shakeTime = Convert.ToInt32(shakeTimeText.Substring(0, shakeTimeText.Length-1));
					} catch(FormatException ex2) {
						shakeTime = 0;
					}
					if(unitMinutesRadioButton.Checked) {
						shakeTime = shakeTime / 60;
					}
				}
				else if(shakeTimeText.EndsWith("m")) {
					try {
						shakeTime = Convert.ToInt32(shakeTimeText.Substring(0, shakeTimeText.Length-1));
					} catch(FormatException ex2) {
						shakeTime = 0;
					}
					if(unitSecondsRadioButton.Checked) {
						shakeTime = shakeTime * 60;
					}
				}
				else {
					shakeTime = 0;
				}
				
				form.Text = shakeTime.ToString();
		    }
		}
	}
}
