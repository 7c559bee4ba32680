/*
 * Sends commands through the manual controls, either picked from the list or typed, to all devices
 * or to one address, and reads the results back from the log grid. Polls reach the log only while
 * logging is on, but manual commands reach it even with logging off, as the count of 2 shows. It
 * also checks clearing the log, printing it to a PDF folder and the About text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BioShakeControlTool.Tests
{
	/// <summary>
	/// Manual commands, the log, printing it, and the About dialog.
	/// </summary>
	public class LogTests
	{
		private static void selectCommand(ChainSession session, string name)
		{
			session.ui(() =>
			{
				ComboBox commands = (ComboBox) session.find("manualControlComboBox");
				// First throws when no listed command has the given name, which fails the test;
				// the empty name selects the entry used for typed commands.
				commands.SelectedItem = commands.Items.Cast<BioShakeDeviceCommand>().First(command => command.Name == name);
			});
		}

		[Fact]
		public void ManualCommandsReachTheLogWithTheirReplies()
		{
			// Twelve devices make the chain reach the letter addresses A to C.
			using (ChainSession session = new ChainSession("12"))
			{
				session.open(12);
				selectCommand(session, "setShakeTargetSpeed");
				// A command that takes a value enables the text box.
				Assert.True(session.ui(() => session.find("manualControlTextBox").Enabled));
				session.ui(() => session.find("manualControlTextBox").Text = "800");
				session.click("manualControlButton");
				// With the all-devices box checked, the request goes to address 0; the response
				// holds the echoed request and then one empty reply per device, @1 to @9, then @A
				// to @C for devices 10 to 12.
				session.waitFor(() => session.log().Any(item => item.Request == "@0setShakeTargetSpeed800" && item.Response == "@0setShakeTargetSpeed800,@1,@2,@3,@4,@5,@6,@7,@8,@9,@A,@B,@C"), "the command to all devices in the log");

				// A typed command, to device 11 at its letter address.
				selectCommand(session, "");
				session.ui(() => session.find("manualControlTextBox").Text = "getSerial");
				session.ui(() => ((CheckBox) session.find("manualControlCheckBox")).Checked = false);
				// Device 11 maps to address B, because device 10 is A.
				session.ui(() => ((NumericUpDown) session.find("manualControlNumericUpDown")).Value = 11);
				session.click("manualControlButton");
				// The reply carries device 11's serial, SIM1011, which is 1000 + 11.
				session.waitFor(() => session.log().Any(item => item.Request == "@BgetSerial" && item.Response == ",SIM1011"), "the command to device 11 in the log");
				// Polling is not logged while logging is off.
				Assert.Equal(2, session.log().Length);
				// The grid shows the log in its cells.
				DataGridViewCellCollection cells = session.ui(() => ((DataGridView) session.find("loggingDataGridView")).Rows[1].Cells);
				// Cells are read by column name; the timestamp is checked only for being
				// non-empty, because its value depends on the clock.
				Assert.NotEmpty(session.ui(() => (string) cells["Timestamp"].FormattedValue));
				Assert.Equal("@BgetSerial", session.ui(() => cells["Request"].FormattedValue));
				Assert.Equal(",SIM1011", session.ui(() => cells["Response"].FormattedValue));

				// Shaking started by a manual command: the poll shows stop and keeps ELM disabled.
				selectCommand(session, "shakeOn");
				// shakeOn takes no value, so the text box is disabled.
				Assert.False(session.ui(() => session.find("manualControlTextBox").Enabled));
				session.ui(() => ((CheckBox) session.find("manualControlCheckBox")).Checked = true);
				session.click("manualControlButton");
				session.waitFor(() => Enumerable.Range(1, 12).All(no => session.row(no).ShakeButton.Text == "stop") && session.text("globalShakeButton") == "stop", "every row and the global button to offer stop");
				// Logging is switched on so that the ELM poll appears in the log.
				session.ui(() => ((CheckBox) session.find("loggingOnOffCheckBox")).Checked = true);
				session.waitFor(() => session.log().Any(item => item.Request == MainWindow.DaisyChainCommand_Global_Elm_State), "an ELM poll in the log");
				// Every plate lock stays disabled while the manual command keeps the devices
				// shaking.
				Assert.True(session.ui(() => Enumerable.Range(1, 12).All(no => !session.row(no).ElmButton.Enabled)));
			}
		}

		[Fact]
		public void LoggingTakesThePollsAndDeleteAllEmptiesTheLog()
		{
			using (ChainSession session = new ChainSession("1"))
			{
				session.open(1);
				session.ui(() => ((CheckBox) session.find("loggingOnOffCheckBox")).Checked = true);
				// Device 1 answers the poll sent to @0 as @13, which is address 1 followed by
				// state 3, the value a Shaker at rest returns.
				session.waitFor(() => session.log().Any(item => item.Request == MainWindow.DaisyChainCommand_Global_Shake_State && item.Response == "@0getShakeState,@13"), "a poll in the log");
				session.ui(() => ((CheckBox) session.find("loggingOnOffCheckBox")).Checked = false);
				session.click("manualControlDeleteAllButton");
				// Delete all empties the log right after logging stops.
				Assert.Empty(session.log());
			}
		}

		[Fact]
		public void PrintWritesTheLogToThePrinter()
		{
			// The printed file is searched for in the PDF folder under HOME.
			string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			// Only files written from one second before the test began count, and only if they are
			// not empty.
			DateTime start = DateTime.Now.AddSeconds(-1);
			using (ChainSession session = new ChainSession("1"))
			{
				session.open(1);
				// The button sends whichever command is selected by default, which gives the log
				// its single row.
				session.click("manualControlButton");
				session.waitFor(() => session.log().Length == 1, "a row in the log");
				session.click("manualControlPrintButton");
				session.waitFor(() => Directory.Exists(folder) && Directory.GetFiles(folder, "*.pdf").Any(file => File.GetLastWriteTime(file) >= start && new FileInfo(file).Length > 0), "a printed PDF in " + folder, 60, false);
			}
		}

		[Fact]
		public void AboutShowsTheTitleAndTheVersion()
		{
			using (ChainSession session = new ChainSession(null))
			{
				session.click("GlobalAboutDialogButton");
				// closeDialog returns the dialog's text, which is checked for the title and for
				// the version built from the four resource strings.
				string about = session.closeDialog("AboutDialog");
				Assert.Contains("BIOSHAKE CONTROL", about);
				Assert.Contains("Version: " + Properties.Resources.MainProgramVersion + "." + Properties.Resources.SubProgramVersion + "." + Properties.Resources.ReleaseProgramVersion + " " + Properties.Resources.ReleaseState, about);
			}
		}
	}
}
