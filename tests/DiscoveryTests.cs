/*
 * Opens chains of different sizes through ChainSession and checks the rows that discovery builds.
 * It also checks the messages for no port, no answer and no devices, and that closing the port
 * removes every row and stops the devices.
 */
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BioShakeControlTool.Tests
{
	/// <summary>
	/// The port list, opening the chain, its error paths, and closing it.
	/// </summary>
	public class DiscoveryTests
	{
		private static void assertRow(ChainSession session, int number, string description, string tempButton, string tempBox)
		{
			SingleTableItemData row = session.row(number);
			Assert.Equal(description, session.ui(() => row.DescriptionLabel.Text));
			// Serials follow the device number, so device 3 is expected as SIM1003.
			Assert.Equal("SIM" + (1000 + number), session.ui(() => row.SerialLabel.Text));
			// A newly found device is at rest with its plate locked, so its buttons offer unlock
			// and start.
			Assert.Equal("unlock", session.ui(() => row.ElmButton.Text));
			Assert.Equal("start", session.ui(() => row.ShakeButton.Text));
			Assert.Equal(tempButton, session.ui(() => row.TempButton.Text));
			// tempBox is 25 for a device at its initial target of 25.0, or the short unsupported
			// text when the device has no temperature control.
			Assert.Equal(tempBox, session.ui(() => row.TempTextBox.Text));
		}

		[Fact]
		public void OpenListsEachDeviceOfADaisyChain()
		{
			using (ChainSession session = new ChainSession("3"))
			{
				// The link given as /C is listed and preselected.
				Assert.Equal(session.Link, session.ui(() => ((ComboBox) session.find("SerialPortsComboBox")).SelectedItem));
				session.open(3);
				// The quantity label shows how many devices were found.
				Assert.Equal("3", session.text("GlobalQuantityLabel"));
				for (int i = 1; i <= 3; i++)
				{
					assertRow(session, i, "StandIn T", "on", "25");
				}
			}
		}

		[Fact]
		public void OpenCountsOlderFirmwareAndMarksMissingTemperatureControl()
		{
			using (ChainSession session = new ChainSession("2 old notemp=2"))
			{
				session.open(2);
				assertRow(session, 1, "StandIn T", "on", "25");
				// Device 2 answers without temperature control, so its temperature button, field
				// and actual label show the unsupported texts.
				assertRow(session, 2, "StandIn", MainWindow.STRING_UNSUPPORTED, MainWindow.STRING_UNSUPPORTED_SHORT);
				Assert.Equal(MainWindow.STRING_UNSUPPORTED_SHORT, session.ui(() => session.row(2).TempActualLabel.Text));
			}
		}

		[Fact]
		public void OpenReportsNoPortNoAnswerAndNoDevices()
		{
			using (ChainSession session = new ChainSession(null))
			{
				// With no port selected, opening fails with an error message.
				session.ui(() => ((ComboBox) session.find("SerialPortsComboBox")).SelectedIndex = -1);
				session.click("GlobalSerialPortButton");
				Assert.StartsWith("Error", session.closeDialog("MessageBox"));

				session.ui(() => ((ComboBox) session.find("SerialPortsComboBox")).SelectedItem = session.Link);
				// The link is selected but nothing answers on it, so an error is shown and the
				// port is closed again.
				session.click("GlobalSerialPortButton");
				Assert.StartsWith("Error", session.closeDialog("MessageBox"));
				session.waitFor(() => session.field("serial") == null, "the port to be closed");
				Assert.Equal("open", session.text("GlobalSerialPortButton"));
			}
			using (ChainSession session = new ChainSession("0"))
			{
				// A port that fails to open once opens on the next click.
				File.Move(session.Link, session.Link + "-away");
				// The link file has been moved away, so this attempt to open fails.
				session.click("GlobalSerialPortButton");
				// "Can not open the serial port" has no title, only its OK button.
				Assert.Equal("\nOK", session.closeDialog("MessageBox"));
				File.Move(session.Link + "-away", session.Link);
				session.click("GlobalSerialPortButton");
				// With the link back the port opens, but a chain of zero devices gives a warning
				// and the port is closed.
				Assert.StartsWith("Warning", session.closeDialog("MessageBox"));
				session.waitFor(() => session.field("serial") == null, "the port to be closed");
				Assert.Equal("open", session.text("GlobalSerialPortButton"));
			}
		}

		[Fact]
		public void CloseRemovesTheRowsAndResetsTheChain()
		{
			using (ChainSession session = new ChainSession("2"))
			{
				session.open(2);
				session.click("SingleShakeButton1");
				session.waitFor(() => session.row(1).ShakeActualSpeedLabel.Text == "500", "device 1 to shake");

				session.click("GlobalSerialPortButton");
				session.waitFor(() => session.text("GlobalSerialPortButton") == "open" && session.field("initDialog") == null, "the port to close and the init dialog to go");
				// Closing the port empties the table of row elements and shrinks the layout panel
				// back to two rows.
				Assert.Empty((Hashtable) session.field("singleTableElements"));
				Assert.Equal(2, session.ui(() => ((TableLayoutPanel) session.find("tableLayoutPanel1")).RowCount));
				// The quantity label shows a dash until the next discovery.
				Assert.Equal("-", session.text("GlobalQuantityLabel"));

				// The reset stopped device 1, which the new discovery shows.
				session.open(2);
				Assert.Equal("start", session.ui(() => session.row(1).ShakeButton.Text));

				// Closing the window stops the worker.
				Thread worker = (Thread) session.field("scwThread");
				session.closeWindow();
				// The worker thread must end within 10 s of the window closing.
				Assert.True(worker.Join(10000));
			}
		}
	}
}
