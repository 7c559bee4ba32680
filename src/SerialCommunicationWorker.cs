/*
 * Runs a background loop that takes one request at a time from a shared priority queue, sends it
 * over the serial port and reflects the reply in the Windows Forms row and global controls. Five
 * poll requests get comma-separated replies covering several devices, which are parsed into speed,
 * remaining time, shake state, temperature and element state for each table row. Command requests
 * instead apply up to two prepared control changes carried in the queue item, once the device has
 * answered. A request whose reply fails is put back into the queue with a lowered priority number,
 * and the port's input is drained. After each pass that doesn't end in a retry, the loop tallies
 * the row buttons into majority labels for the global buttons, optionally enables or disables the
 * global text fields, and switches Timer1 by queue length.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace BioShakeControlTool
{
    /// <summary>
    /// Built once with all the shared objects, then driven by calling ThreadRun on a thread other
    /// than the UI thread, since that method blocks in an endless loop and in Thread.Sleep.
    /// </summary>
    class SerialCommunicationWorker
    {
        /// <summary>
        /// Main window that owns the global buttons, global text fields, queue-size text and Timer1
        /// state that this worker reads and sets.
        /// </summary>
        private MainWindow parent;
        /// <summary>
        /// Request queue shared with whatever fills it; every Dequeue and Enqueue here locks on the
        /// queue object itself, so other users must lock the same object for those calls to be
        /// exclusive.
        /// </summary>
        private PriorityQueue<PriorityQueueData> queue;
        /// <summary>
        /// Row data keyed by the number that NumberAddressConverter.addressToNumber returns, with
        /// values cast to SingleTableItemData; every address that appears in a poll reply needs an
        /// entry, since a missing key yields null and the label access then throws.
        /// </summary>
        private Hashtable singleTableElements;
        /// <summary>
        /// Used only as the control whose UI thread receives new log rows.
        /// </summary>
        private DataGridView loggingDataGridView;
        /// <summary>
        /// Receives one LoggingDataItem for each logged exchange.
        /// </summary>
        private BindingSource loggingBindingSource;
        /// <summary>
        /// When true, the loop enables or disables the global speed, time and temperature text
        /// fields to match the row buttons; when false it leaves them alone.
        /// </summary>
        private Boolean disableEditPropertyForTextFields;
        /// <summary>
        /// Port used for all traffic; it is read again for each request, so a port set through
        /// setSerial takes effect at the next send.
        /// </summary>
        private SerialPort serial;
        /// <summary>
        /// Backs Logging and starts off, so only manual commands are logged until it is switched
        /// on.
        /// </summary>
        private Boolean _loggingOnOff = false;

        /// <summary>
        /// Stores the shared objects as given, without copying or checking them; the queue, table
        /// and controls stay in use by the UI thread at the same time.
        /// </summary>
        public SerialCommunicationWorker(MainWindow parent, PriorityQueue<PriorityQueueData> queue, Hashtable singleTableElements, DataGridView loggingDataGridView, BindingSource loggingBindingSource, Boolean disableEditPropertyForTextFields, SerialPort serial)
        {
            this.parent = parent;
            this.queue = queue;
            this.singleTableElements = singleTableElements;
            this.loggingDataGridView = loggingDataGridView;
            this.loggingBindingSource = loggingBindingSource;
            this.disableEditPropertyForTextFields = disableEditPropertyForTextFields;
            this.serial = serial;
        }

        /// <summary>
        /// Read once per handled request: when true every successful exchange is logged, when false
        /// only those marked ManualCommand.
        /// </summary>
        public Boolean Logging
        {
            get { return _loggingOnOff; }
            set { _loggingOnOff = value; }
        }

        /// <summary>
        /// Returns at once only when no port was given; otherwise it loops forever, and an
        /// exception from parsing or from the port ends the method. Each pass handles at most one
        /// request, then recomputes the global button state, adjusts Timer1 and sleeps 100 ms.
        /// </summary>
        public void ThreadRun()
        {
            // A port set later through setSerial does not restart a run that has already returned
            // here.
            if(serial == null) {
                return;
            }
            // The loop has no exit condition; it ends only if an exception escapes.
            while (true)
            {
                {
                    // The lock covers only the dequeue, not the serial exchange, so producers can
                    // keep adding while a request is in flight.
                    Monitor.Enter(queue);
                    PriorityQueueData pqd = queue.Dequeue();
                    Monitor.Exit(queue);
                    // Reports the remaining length on every pass, including passes where nothing
                    // was dequeued.
                    parent.setGlobalSizeOfQueueText(queue.Count.ToString());
                    // With no item, request handling is skipped, but the tally and Timer1 logic
                    // below still run.
                    if (pqd != null)
                    {
                        // The five polls are matched by exact text before any substring test, so
                        // they never fall into the command branches further down.
                        if (pqd.Request.Equals("@0getShakeActualSpeed"))
                        {
                            char[] delimiterChar = { ',' };
                            // Send and read are strictly paired: whatever is read next is taken as
                            // this request's answer, which is why stale input is drained after a
                            // failed reply.
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            // A null reply from readDataWithDetectionOfEnd counts as a
                            // communication failure.
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                // Skips logging, the tally, the Timer1 check and the 100 ms pause,
                                // so the retry pass starts right after the input drain.
                                continue;
                            }
                            // One reply may carry values for several devices, one per
                            // comma-separated piece.
                            String[] resultList = pqd.Response.Split(delimiterChar);
                            foreach (String resultString in resultList)
                            {
                                String result = resultString.Trim();
                                // Newlines are removed after trimming, so inner line breaks cannot
                                // sit between the address and the value.
                                result = result.Replace(Environment.NewLine, String.Empty);
                                // Skips any piece containing "@0", as the request itself does, any
                                // piece too short to hold an address and a value, and any piece
                                // containing "u -".
                                if (result.IndexOf("@0") >= 0 || result.Length <= 2 || result.IndexOf("u -") >= 0) continue;
                                // Position 0 is ignored and position 1 is the device address: a
                                // piece "X5123.6" gives address '5' and value text "123.6".
                                char shakerAddress = Convert.ToChar(result.Substring(1, 1));
                                int shakerNumber = NumberAddressConverter.addressToNumber(shakerAddress);
                                result = result.Substring(2, (result.Length - 2));
                                // Parsed with the invariant culture, so a dot is the decimal
                                // separator whatever the Windows locale; text that is not a number
                                // throws FormatException and ends ThreadRun.
                                Double value = Double.Parse(result, CultureInfo.InvariantCulture);
                                // Rounded to a whole number with the default to-even rule: 123.6
                                // becomes 124, and 122.5 becomes 122.
                                value = Math.Round(value);
                                // shakerNumber and value are declared inside the loop, so each
                                // delegate keeps its own piece's values.
                                MethodInvoker mi = delegate
                                {
                                    ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeActualSpeedLabel.Text = value.ToString();
                                };
                                // The label only decides which thread runs the delegate; the
                                // delegate looks the same label up again when it runs.
                                Label elem_01 = ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeActualSpeedLabel;
                                // Invoke is synchronous, so this label is updated before the next
                                // piece is parsed.
                                InvokeIfRequired(elem_01, mi);
                            }
                        }
                        else if (pqd.Request.Equals("@0getShakeRemainingTime"))
                        {
                            // Same exchange and piece layout as the speed poll; only the handling
                            // of the value differs.
                            char[] delimiterChar = { ',' };
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                            String[] resultList = pqd.Response.Split(delimiterChar);
                            foreach (String resultString in resultList)
                            {
                                String result = resultString.Trim();
                                result = result.Replace(Environment.NewLine, String.Empty);
                                if (result.IndexOf("@0") >= 0 || result.Length <= 2 || result.IndexOf("u -") >= 0) continue;
                                char shakerAddress = Convert.ToChar(result.Substring(1, 1));
                                int shakerNumber = NumberAddressConverter.addressToNumber(shakerAddress);
                                result = result.Substring(2, (result.Length - 2));
                                Double value = Double.Parse(result, CultureInfo.InvariantCulture);
                                value = Math.Round(value);
                                // A value of 59.6 rounds to 60 and becomes the int 60 before
                                // conversion.
                                int ivalue = Convert.ToInt32(value);
                                // The label shows the result of
                                // parent.convertSecondsToGuiTimeunit, not the raw number from the
                                // reply.
                                ivalue = parent.convertSecondsToGuiTimeunit(ivalue);
                                MethodInvoker mi = delegate
                                {
                                    ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeRemainingTimeLabel.Text = ivalue.ToString();
                                };
                                Label elem_01 = ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeRemainingTimeLabel;
                                InvokeIfRequired(elem_01, mi);
                            }
                        }
                        else if (pqd.Request.Equals("@0getShakeState"))
                        {
                            // State replies use the same piece layout, but the value is an integer
                            // state code.
                            char[] delimiterChar = { ',' };
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                            String[] resultList = pqd.Response.Split(delimiterChar);
                            foreach (String resultString in resultList)
                            {
                                String result = resultString.Trim();
                                result = result.Replace(Environment.NewLine, String.Empty);
                                if (result.IndexOf("@0") >= 0 || result.Length <= 2 || result.IndexOf("u -") >= 0) continue;
                                char shakerAddress = Convert.ToChar(result.Substring(1, 1));
                                int shakerNumber = NumberAddressConverter.addressToNumber(shakerAddress);
                                result = result.Substring(2, (result.Length - 2));
                                // Parsed as an integer, so a value part with a decimal point or
                                // other non-digit text throws.
                                int value = int.Parse(result, CultureInfo.InvariantCulture);
                                MethodInvoker mi = delegate
                                {
                                    // State 3 resets the shake button to "start" with the default
                                    // colour. The button is enabled only when the element button
                                    // does not read "lock". Any other state marks the device as
                                    // shaking: the button reads "stop" in orange-red and the element
                                    // button is disabled, so the element cannot be moved while shaking.
                                    if (value == 3) {
                                        if (((SingleTableItemData)singleTableElements[shakerNumber]).ElmButton.Text.Equals("lock")) {
                                            ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton.Enabled = false;
                                        } else {
                                            ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton.Enabled = true;
                                        }
                                        ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton.BackColor = SystemColors.Control;
                                        ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton.Text = "start";
                                    } else {
                                        ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton.Enabled = true;
                                        ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton.BackColor = Color.OrangeRed;
                                        ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton.Text = "stop";
                                        ((SingleTableItemData)singleTableElements[shakerNumber]).ElmButton.Enabled = false;
                                    }
                                };
                                // The shake button decides the thread, and the delegate also
                                // changes the element button on that thread.
                                Button elem_01 = ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton;
                                InvokeIfRequired(elem_01, mi);
                            }
                        }
                        else if (pqd.Request.Equals("@0getTempActual"))
                        {
                            // Temperature replies keep one decimal place instead of being rounded
                            // to a whole number.
                            char[] delimiterChar = { ',' };
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                            String[] resultList = pqd.Response.Split(delimiterChar);
                            foreach (String resultString in resultList)
                            {
                                String result = resultString.Trim();
                                result = result.Replace(Environment.NewLine, String.Empty);
                                if (result.IndexOf("@0") >= 0 || result.Length <= 2 || result.IndexOf("u -") >= 0) continue;
                                char shakerAddress = Convert.ToChar(result.Substring(1, 1));
                                int shakerNumber = NumberAddressConverter.addressToNumber(shakerAddress);
                                result = result.Substring(2, (result.Length - 2));
                                Double value = Double.Parse(result, CultureInfo.InvariantCulture);
                                // Rounded to one decimal and always shown with one: 37.26 gives
                                // "37.3" and 37 gives "37.0".
                                value = Math.Round(value, 1);
                                MethodInvoker mi = delegate
                                {
                                    ((SingleTableItemData)singleTableElements[shakerNumber]).TempActualLabel.Text = String.Format("{0:0.0}", value);
                                };
                                Label elem_01 = ((SingleTableItemData)singleTableElements[shakerNumber]).TempActualLabel;
                                InvokeIfRequired(elem_01, mi);
                            }
                        }
                        else if (pqd.Request.Equals("@0getElmState"))
                        {
                            // Element state replies follow the same layout and are parsed as
                            // integers.
                            char[] delimiterChar = { ',' };
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                            String[] resultList = pqd.Response.Split(delimiterChar);
                            foreach (String resultString in resultList)
                            {
                                String result = resultString.Trim();
                                result = result.Replace(Environment.NewLine, String.Empty);
                                if (result.IndexOf("@0") >= 0 || result.Length <= 2 || result.IndexOf("u -") >= 0) continue;
                                char shakerAddress = Convert.ToChar(result.Substring(1, 1));
                                int shakerNumber = NumberAddressConverter.addressToNumber(shakerAddress);
                                result = result.Substring(2, (result.Length - 2));
                                // Only value 1 is told apart; every other value takes the else
                                // branch in the delegate.
                                int value = int.Parse(result, CultureInfo.InvariantCulture);
                                //@193-@19900u
                                //@193-@19901u
                                MethodInvoker mi = delegate
                                {
                                    // With value 1 and the shake button reading "stop", only the
                                    // element button is disabled; otherwise both buttons are
                                    // enabled and the element colour is reset. Any other value
                                    // colours the element button orange-red and disables the shake
                                    // button.
                                    if (value == 1) {
                                        if (((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton.Text.Equals("stop"))
                                        {
                                            ((SingleTableItemData)singleTableElements[shakerNumber]).ElmButton.Enabled = false;
                                        }
                                        else
                                        {
                                            ((SingleTableItemData)singleTableElements[shakerNumber]).ElmButton.Enabled = true;
                                            ((SingleTableItemData)singleTableElements[shakerNumber]).ElmButton.BackColor = SystemColors.Control;
                                            ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton.Enabled = true;
                                        }
                                    } else {
                                        ((SingleTableItemData)singleTableElements[shakerNumber]).ElmButton.Enabled = true;
                                        ((SingleTableItemData)singleTableElements[shakerNumber]).ElmButton.BackColor = Color.OrangeRed;
                                        ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton.Enabled = false;
                                    }
                                };
                                // As in the state poll, the shake button chooses the UI thread for
                                // a delegate that changes both buttons.
                                Button elem_01 = ((SingleTableItemData)singleTableElements[shakerNumber]).ShakeButton;
                                InvokeIfRequired(elem_01, mi);
                            }
                        }
                        else if (pqd.Request.Contains("ssts") || pqd.Request.Contains("son"))
                        {
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                            // Controls change only after a reply arrived, so a failed request
                            // leaves them as they were until its retry succeeds; a null or
                            // "unsupported" GUI01 control is skipped.
                            if (pqd.GUI01.control != null && !pqd.GUI01.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    // Enabled is written in every case, while the text is written
                                    // only when the item supplies one.
                                    pqd.GUI01.control.Enabled = pqd.GUI01.enabled;
                                };
                                InvokeIfRequired(pqd.GUI01.control, mi_01);
                                // A null text keeps the control's current label.
                                if (pqd.GUI01.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI01.control.Text = pqd.GUI01.text;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_02);
                                }
                                if (!pqd.GUI01.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI01.control.BackColor = pqd.GUI01.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_03);
                                }
                            }
                            // GUI02 is handled on its own, so either control can be absent or
                            // unsupported without affecting the other.
                            if (pqd.GUI02.control != null && !pqd.GUI02.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI02.control.Enabled = pqd.GUI02.enabled;
                                };
                                InvokeIfRequired(pqd.GUI02.control, mi_01);
                                if (pqd.GUI02.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI02.control.Text = pqd.GUI02.text;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_02);
                                }
                                if (!pqd.GUI02.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI02.control.BackColor = pqd.GUI02.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_03);
                                }
                            }
                        }
                        else if (pqd.Request.Contains("soff"))
                        {
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                            if (pqd.GUI01.control != null && !pqd.GUI01.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI01.control.Enabled = pqd.GUI01.enabled;
                                };
                                InvokeIfRequired(pqd.GUI01.control, mi_01);
                                if (pqd.GUI01.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI01.control.Text = pqd.GUI01.text;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_02);
                                }
                                if (!pqd.GUI01.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI01.control.BackColor = pqd.GUI01.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_03);
                                }
                            }
                            if (pqd.GUI02.control != null && !pqd.GUI02.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI02.control.Enabled = pqd.GUI02.enabled;
                                };
                                InvokeIfRequired(pqd.GUI02.control, mi_01);
                                if (pqd.GUI02.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI02.control.Text = pqd.GUI02.text;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_02);
                                }
                                if (!pqd.GUI02.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI02.control.BackColor = pqd.GUI02.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_03);
                                }
                            }
                            // During this sleep no other request is sent and the queue keeps
                            // growing, which the Timer1 check after it sees.
                            Thread.Sleep(5000);    // additional pause of 5 seconds for stopping executing command
                        }
                        else if (pqd.Request.Contains("setElmLockPos"))
                        {
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                            if (pqd.GUI01.control != null && !pqd.GUI01.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI01.control.Enabled = pqd.GUI01.enabled;
                                };
                                InvokeIfRequired(pqd.GUI01.control, mi_01);
                                if (pqd.GUI01.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI01.control.Text = pqd.GUI01.text;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_02);
                                }
                                if (!pqd.GUI01.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI01.control.BackColor = pqd.GUI01.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_03);
                                }
                            }
                            if (pqd.GUI02.control != null && !pqd.GUI02.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI02.control.Enabled = pqd.GUI02.enabled;
                                };
                                InvokeIfRequired(pqd.GUI02.control, mi_01);
                                if (pqd.GUI02.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI02.control.Text = pqd.GUI02.text;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_02);
                                }
                                if (!pqd.GUI02.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI02.control.BackColor = pqd.GUI02.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_03);
                                }
                            }
                            // The pause blocks the whole worker, including polls of every other
                            // device.
                            Thread.Sleep(2000);   // pause of 2 seconds for positioning element to lock position
                        }
                        else if (pqd.Request.Contains("setElmUnlockPos"))
                        {
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                            if (pqd.GUI01.control != null && !pqd.GUI01.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI01.control.Enabled = pqd.GUI01.enabled;
                                };
                                InvokeIfRequired(pqd.GUI01.control, mi_01);
                                if (pqd.GUI01.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI01.control.Text = pqd.GUI01.text;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_02);
                                }
                                if (!pqd.GUI01.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI01.control.BackColor = pqd.GUI01.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_03);
                                }
                            }
                            if (pqd.GUI02.control != null && !pqd.GUI02.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI02.control.Enabled = pqd.GUI02.enabled;
                                };
                                InvokeIfRequired(pqd.GUI02.control, mi_01);
                                if (pqd.GUI02.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI02.control.Text = pqd.GUI02.text;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_02);
                                }
                                if (!pqd.GUI02.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI02.control.BackColor = pqd.GUI02.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_03);
                                }
                            }
                        }
                        else if (pqd.Request.Contains("stt") || pqd.Request.Contains("ton"))
                        {
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                            if (pqd.GUI01.control != null && !pqd.GUI01.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI01.control.Enabled = pqd.GUI01.enabled;
                                };
                                InvokeIfRequired(pqd.GUI01.control, mi_01);
                                if (pqd.GUI01.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI01.control.Text = pqd.GUI01.text;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_02);
                                }
                                if (!pqd.GUI01.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI01.control.BackColor = pqd.GUI01.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_03);
                                }
                            }
                            if (pqd.GUI02.control != null && !pqd.GUI02.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI02.control.Enabled = pqd.GUI02.enabled;
                                };
                                InvokeIfRequired(pqd.GUI02.control, mi_01);
                                if (pqd.GUI02.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI02.control.Text = pqd.GUI02.text;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_02);
                                }
                                if (!pqd.GUI02.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI02.control.BackColor = pqd.GUI02.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_03);
                                }
                            }
                        }
                        else if (pqd.Request.Contains("toff"))
                        {
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                            if (pqd.GUI01.control != null && !pqd.GUI01.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI01.control.Enabled = pqd.GUI01.enabled;
                                };
                                InvokeIfRequired(pqd.GUI01.control, mi_01);
                                if (pqd.GUI01.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI01.control.Text = pqd.GUI01.text;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_02);
                                }
                                if (!pqd.GUI01.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI01.control.BackColor = pqd.GUI01.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI01.control, mi_03);
                                }
                            }
                            if (pqd.GUI02.control != null && !pqd.GUI02.control.Text.Equals("unsupported"))
                            {
                                MethodInvoker mi_01 = delegate
                                {
                                    pqd.GUI02.control.Enabled = pqd.GUI02.enabled;
                                };
                                InvokeIfRequired(pqd.GUI02.control, mi_01);
                                if (pqd.GUI02.text != null)
                                {
                                    MethodInvoker mi_02 = delegate
                                    {
                                        pqd.GUI02.control.Text = pqd.GUI02.text;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_02);
                                }
                                if (!pqd.GUI02.backgroundcolor.Equals(null))
                                {
                                    MethodInvoker mi_03 = delegate
                                    {
                                        pqd.GUI02.control.BackColor = pqd.GUI02.backgroundcolor;
                                    };
                                    InvokeIfRequired(pqd.GUI02.control, mi_03);
                                }
                            }
                        }
                        else
                        {
                            BSSerialPort.sendData(serial, pqd.Request);
                            pqd.Response = BSSerialPort.readDataWithDetectionOfEnd(serial);
                            if (pqd.Response == null)
                            {
                                // restore this important data in the queue
                                restoreDataInQueueAfterCommError(serial, queue, pqd);
                                continue;
                            }
                        }
                        // The condition reduces to Logging or ManualCommand, so manual commands
                        // are logged even with logging off; failed exchanges never get here.
                        if (Logging || ((!Logging) && pqd.ManualCommand))
                        {
                            MethodInvoker mi = delegate
                            {
                                // The timestamp uses the current culture's date format, and the
                                // row is added on the grid's UI thread.
                                loggingBindingSource.Add(new LoggingDataItem(DateTime.Now.ToString(), pqd.Request, pqd.Response));
                            };
                            InvokeIfRequired(loggingDataGridView, mi);
                        }
                    }
                }
                // Counts come from the row buttons' texts on each pass, so the global state
                // follows whatever the polls and commands last wrote.
                Int32 tableItemsWithOptionElmEnabled = 0;
                Int32 tableItemsWithOptionShakeEnabled = 0;
                Int32 tableItemsWithOptionTempEnabled = 0;
                Int32 tableItemsWithOptionElmOn = 0;
                Int32 tableItemsWithOptionShakeOn = 0;
                Int32 tableItemsWithOptionTempOn = 0;

                foreach (DictionaryEntry entry in singleTableElements)
                {
                    // A row whose element button reads "unsupported" is left out of both element
                    // counts.
                    if (!((SingleTableItemData)entry.Value).ElmButton.Text.Equals("unsupported"))
                    {
                        if (((SingleTableItemData)entry.Value).ElmButton.Text.Equals("lock"))
                        {
                            tableItemsWithOptionElmOn++;
                        }
                        tableItemsWithOptionElmEnabled++;
                    }
                    if (!((SingleTableItemData)entry.Value).ShakeButton.Text.Equals("unsupported"))
                    {
                        // wenn Shake-Taste geklickt und Shaken gestartet wird, kann
                        // Element bewegt werden und sollte gesperrt werden
                        if (((SingleTableItemData)entry.Value).ShakeButton.Text.Equals("start"))
                        {
                            // Rows whose shake button reads "start" count as on for the majority
                            // below.
                            tableItemsWithOptionShakeOn++;
                        }
                        tableItemsWithOptionShakeEnabled++;
                    }
                    // Temperature rows count as on when their button reads "on".
                    if (!((SingleTableItemData)entry.Value).TempButton.Text.Equals("unsupported"))
                    {
                        if (((SingleTableItemData)entry.Value).TempButton.Text.Equals("on"))
                        {
                            tableItemsWithOptionTempOn++;
                        }
                        tableItemsWithOptionTempEnabled++;
                    }
                }
                // Share of supported rows that are on; with no supported rows the division is
                // 0.0/0.0, which gives NaN, and NaN > 0.5 is false.
                Double avgShakeMode = (Double)tableItemsWithOptionShakeOn / (Double)tableItemsWithOptionShakeEnabled;
                Double avgElmMode = (Double)tableItemsWithOptionElmOn / (Double)tableItemsWithOptionElmEnabled;
                Double avgTempMode = (Double)tableItemsWithOptionTempOn / (Double)tableItemsWithOptionTempEnabled;
                // Strict majority: 2 of 3 rows reading "start" gives 0.67 and a global "start",
                // while 2 of 4 gives 0.5 and a global "stop"; an empty category also lands on
                // "stop".
                if (avgShakeMode > 0.5)
                {
                    parent.setGlobalShakeButtonText("start");
                }
                else
                {
                    parent.setGlobalShakeButtonText("stop");
                }
                // Same majority rule, so a tie or no supported rows yields "unlock".
                if (avgElmMode > 0.5)
                {
                    parent.setGlobalElmButtonText("lock");
                }
                else
                {
                    parent.setGlobalElmButtonText("unlock");
                }
                // Temperature follows the same rule, with "off" for ties and for an empty
                // category.
                if (avgTempMode > 0.5)
                {
                    parent.setGlobalTemperatureButtonText("on");
                }
                else
                {
                    parent.setGlobalTemperatureButtonText("off");
                }
                // The global text fields are editable only when every supported row is on: for
                // shake, every row reads "start"; for temperature, every row reads "on". With zero
                // supported rows both counts are 0, so the fields are enabled.
                if (disableEditPropertyForTextFields)
                {
                    // Each field is invoked only when its Enabled state must change, so a steady
                    // state makes no UI calls.
                    if (tableItemsWithOptionShakeOn != tableItemsWithOptionShakeEnabled
                        && parent.GlobalShakeSpeedTextfield.Enabled)
                    {
                        MethodInvoker mi = delegate
                        {
                            parent.GlobalShakeSpeedTextfield.Enabled = false;
                        };
                        InvokeIfRequired(parent.GlobalShakeSpeedTextfield, mi);
                    }
                    else
                        if (tableItemsWithOptionShakeOn == tableItemsWithOptionShakeEnabled
                            && !parent.GlobalShakeSpeedTextfield.Enabled)
                    {
                        MethodInvoker mi = delegate
                        {
                            parent.GlobalShakeSpeedTextfield.Enabled = true;
                        };
                        InvokeIfRequired(parent.GlobalShakeSpeedTextfield, mi);
                    }
                    // The time field follows the same shake counts as the speed field.
                    if (tableItemsWithOptionShakeOn != tableItemsWithOptionShakeEnabled
                        && parent.GlobalShakeTimeTextfield.Enabled)
                    {
                        MethodInvoker mi = delegate
                        {
                            parent.GlobalShakeTimeTextfield.Enabled = false;
                        };
                        InvokeIfRequired(parent.GlobalShakeTimeTextfield, mi);
                    }
                    else
                        if (tableItemsWithOptionShakeOn == tableItemsWithOptionShakeEnabled
                             && !parent.GlobalShakeTimeTextfield.Enabled)
                    {
                        MethodInvoker mi = delegate
                        {
                            parent.GlobalShakeTimeTextfield.Enabled = true;
                        };
                        InvokeIfRequired(parent.GlobalShakeTimeTextfield, mi);
                    }
                    // The temperature field uses the temperature counts instead.
                    if (tableItemsWithOptionTempOn != tableItemsWithOptionTempEnabled
                        && parent.GlobalTemperatureTextfield.Enabled)
                    {
                        MethodInvoker mi = delegate
                        {
                            parent.GlobalTemperatureTextfield.Enabled = false;
                        };
                        InvokeIfRequired(parent.GlobalTemperatureTextfield, mi);
                    }
                    else
                        if (tableItemsWithOptionTempOn == tableItemsWithOptionTempEnabled
                             && !parent.GlobalTemperatureTextfield.Enabled)
                    {
                        MethodInvoker mi = delegate
                        {
                            parent.GlobalTemperatureTextfield.Enabled = true;
                        };
                        InvokeIfRequired(parent.GlobalTemperatureTextfield, mi);
                    }
                }
                // Hysteresis on queue length: above 10 Timer1 is turned off, at 5 or fewer it is
                // turned back on, and from 6 to 10 it is left as is, so it doesn't flip on every
                // pass. Timer1Enable is set directly, without InvokeIfRequired.
                if (queue.Count > 10 && parent.isTimer1Enable())
                {
                    Console.WriteLine("Disable timer 1");
                    parent.Timer1Enable = false;
                }
                else
                    if ((parent.isTimer1Enable() == false) && queue.Count <= 5)
                {
                    Console.WriteLine("Enable timer 1");
                    parent.Timer1Enable = true;
                }
                // The pause also applies when the queue is empty, which limits how often the tally
                // and the Timer1 check run.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Swaps the port that ThreadRun uses at its next send; it does not start or restart the
        /// loop.
        /// </summary>
        public void setSerial(SerialPort serial)
        {
            this.serial = serial;
        }

        /// <summary>
        /// Puts a failed request back and drains stale input. Priority drops by one per failure but
        /// stops at 1: a request at 3 goes to 2, then 1, and stays at 1 on later failures.
        /// </summary>
        private static void restoreDataInQueueAfterCommError(SerialPort port, PriorityQueue<PriorityQueueData> q, PriorityQueueData d)
        {
            // Important data d get lower priority and is reinserted in the queue
            if (d.Priority > 1)
            {
                // The smallest priority is dequeued first, so the lowered value moves the
                // failed request ahead of the other queued work and it is retried soon.
                d.Priority--;
            }
            // Locks on the queue object, matching the lock around Dequeue in ThreadRun.
            Monitor.Enter(q);
            // The same item is requeued, still holding its request text, GUI targets and null
            // reply, so the retry sends identical text.
            q.Enqueue(d);
            Monitor.Exit(q);
            // Input buffer should be cleared in order to avoid parsing exception after the next
            // send command.
            clearingInputCommunicationBuffer(port);
        }

        /// <summary>
        /// Reads and discards input until a read throws TimeoutException, then puts back the port's
        /// previous timeout.
        /// </summary>
        public static void clearingInputCommunicationBuffer(SerialPort port)
        {
            // Saved before the change so that it can be restored on every exit path.
            int originalTimeout = port.ReadTimeout;
            // set max timeout in order to end reading buffer completely
            port.ReadTimeout = 1000;
            try
            {
                // The loop ends only through an exception; a read that times out ends it normally.
                while (true)
                {
                    BSSerialPort.readData(port);
                }
            }
            catch (System.TimeoutException)
            {
                // The timeout is swallowed, so the caller sees a normal return; the finally block
                // then restores the same value again.
                port.ReadTimeout = originalTimeout;
            }
            finally
            {
                // Also runs when readData throws something other than a timeout, which then passes
                // through restoreDataInQueueAfterCommError and out of ThreadRun.
                port.ReadTimeout = originalTimeout;
            }

        }

        /// <summary>
        /// Helper method to determin if invoke required, if so will rerun method on correct thread.
        /// if not do nothing.
        /// </summary>
        /// <param name="target">Control that might require invoking</param>
        /// <param name="methodToInvoke">action to preform on control thread if so.</param>
        /// see http://msdn.microsoft.com/en-US/library/ms171728.aspx
        public static void InvokeIfRequired(Control target, MethodInvoker methodToInvoke)
        {
            // InvokeRequired is true when the calling thread is not the one that created the
            // control's handle.
            if (target.InvokeRequired)
            {
                // Invoke is synchronous: the worker waits until the UI thread has run the
                // delegate, so updates happen in the order they are issued.
                target.Invoke(methodToInvoke);
            }
            else
            {
                // Already on the control's thread, so the delegate runs directly on the calling
                // thread.
                methodToInvoke.DynamicInvoke();
            }
        }

    }

}
