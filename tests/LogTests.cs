using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BioShakeControlTool.Tests
{
	/// <summary>
	/// J16 to J19: manual commands, the log, printing it, and the About dialog.
	/// </summary>
	public class LogTests
	{
		private static void selectCommand(ChainSession session, string name)
		{
			session.ui(() =>
			{
				ComboBox commands = (ComboBox) session.find("manualControlComboBox");
				commands.SelectedItem = commands.Items.Cast<BioShakeDeviceCommand>().First(command => command.Name == name);
			});
		}

		[Fact]
		public void ManualCommandsReachTheLogWithTheirReplies()
		{
			using (ChainSession session = new ChainSession("2"))
			{
				session.open(2);
				selectCommand(session, "setShakeTargetSpeed");
				Assert.True(session.ui(() => session.find("manualControlTextBox").Enabled));
				session.ui(() => session.find("manualControlTextBox").Text = "800");
				session.click("manualControlButton");
				session.waitFor(() => session.log().Any(item => item.Request == "@0setShakeTargetSpeed800" && item.Response == "@0setShakeTargetSpeed800,@1,@2"), "the command to all devices in the log");

				selectCommand(session, "getShakeTargetSpeed");
				Assert.False(session.ui(() => session.find("manualControlTextBox").Enabled));
				session.ui(() => ((CheckBox) session.find("manualControlCheckBox")).Checked = false);
				session.ui(() => ((NumericUpDown) session.find("manualControlNumericUpDown")).Value = 2);
				session.click("manualControlButton");
				session.waitFor(() => session.log().Any(item => item.Request == "@2getShakeTargetSpeed" && item.Response == ",800"), "the command to device 2 in the log");
				// Polling is not logged while logging is off.
				Assert.Equal(2, session.log().Length);
				// The grid shows the log in its cells.
				DataGridViewCellCollection cells = session.ui(() => ((DataGridView) session.find("loggingDataGridView")).Rows[1].Cells);
				Assert.NotEmpty(session.ui(() => (string) cells["Timestamp"].FormattedValue));
				Assert.Equal("@2getShakeTargetSpeed", session.ui(() => cells["Request"].FormattedValue));
				Assert.Equal(",800", session.ui(() => cells["Response"].FormattedValue));
			}
		}

		[Fact]
		public void LoggingTakesThePollsAndDeleteAllEmptiesTheLog()
		{
			using (ChainSession session = new ChainSession("1"))
			{
				session.open(1);
				session.ui(() => ((CheckBox) session.find("loggingOnOffCheckBox")).Checked = true);
				session.waitFor(() => session.log().Any(item => item.Request == MainWindow.DaisyChainCommand_Global_Shake_State && item.Response == "@0getShakeState,@13"), "a poll in the log");
				session.ui(() => ((CheckBox) session.find("loggingOnOffCheckBox")).Checked = false);
				session.click("manualControlDeleteAllButton");
				Assert.Empty(session.log());
			}
		}

		[Fact]
		public void PrintWritesTheLogToThePrinter()
		{
			string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			DateTime start = DateTime.Now.AddSeconds(-1);
			using (ChainSession session = new ChainSession("1"))
			{
				session.open(1);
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
				string about = session.closeDialog("AboutDialog");
				Assert.Contains("BIOSHAKE CONTROL", about);
				Assert.Contains("Version: " + Properties.Resources.MainProgramVersion + "." + Properties.Resources.SubProgramVersion + "." + Properties.Resources.ReleaseProgramVersion + " " + Properties.Resources.ReleaseState, about);
			}
		}
	}
}
