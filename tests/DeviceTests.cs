/*
 * Drives a running main window against a chain opened through ChainSession. Each test types into
 * fields or clicks buttons by control name, then waits until the polled labels and button texts
 * show the expected device state. A button's text names the action it offers next, so a shaking
 * device's button reads stop and a locked plate's reads unlock. Global controls act on every
 * device, while controls whose names end in a number act on that row only.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BioShakeControlTool.Tests
{
	/// <summary>
	/// The buttons, global and per row, the fields and the polled values.
	/// </summary>
	public class DeviceTests
	{
		[Fact]
		public void PollingShowsSpeedRemainingTimeAndTheMajority()
		{
			using (ChainSession session = new ChainSession("3"))
			{
				session.open(3);
				session.type("SingleTimeTextBox1", "30");
				session.click("SingleShakeButton1");
				// 500 is the target speed a Shaker starts with, and the actual speed matches it
				// only while that device shakes.
				session.waitFor(() => session.row(1).ShakeActualSpeedLabel.Text == "500", "device 1's speed");
				int remaining = 0;
				// The label is read until it parses as a whole number: a 30 s run that is polled
				// after some seconds has between 1 and 30 seconds left.
				session.waitFor(() => int.TryParse(session.row(1).ShakeRemainingTimeLabel.Text, out remaining), "device 1's remaining time");
				Assert.InRange(remaining, 1, 30);
				// Device 2 was never started, so its speed and its remaining time both stay 0.
				Assert.Equal("0", session.ui(() => session.row(2).ShakeActualSpeedLabel.Text));
				Assert.Equal("0", session.ui(() => session.row(2).ShakeRemainingTimeLabel.Text));
				// Two of three devices at rest: the global button offers start.
				Assert.Equal("start", session.text("globalShakeButton"));
			}
		}

		[Fact]
		public void GlobalShakeRunsTheTimeInMinutesAndStops()
		{
			using (ChainSession session = new ChainSession("2"))
			{
				session.open(2);
				session.type("globalTimeTextBox", "120");
				// Switching the unit to minutes converts the typed 120 seconds to 2, and the
				// global field copies that value into every row's time field, here row 2.
				session.ui(() => ((RadioButton) session.find("unitMinutesRadioButton")).Checked = true);
				Assert.Equal("2", session.text("globalTimeTextBox"));
				Assert.Equal("2", session.ui(() => session.row(2).TimeTextBox.Text));

				session.click("globalShakeButton");
				// Two minutes sent as 120 s: after the first seconds one whole minute is left.
				session.waitFor(() => session.row(1).ShakeActualSpeedLabel.Text == "500" && session.row(2).ShakeRemainingTimeLabel.Text == "1", "both devices to run in minutes");
				Assert.Equal("stop", session.ui(() => session.row(1).ShakeButton.Text));
				// The global button follows the polled states, so it is waited for separately
				// after the rows.
				session.waitFor(() => session.text("globalShakeButton") == "stop", "the global button to offer stop");

				session.click("globalShakeButton");
				session.waitFor(() => session.row(1).ShakeActualSpeedLabel.Text == "0" && session.row(2).ShakeActualSpeedLabel.Text == "0", "both devices to stop");
				Assert.Equal("start", session.ui(() => session.row(2).ShakeButton.Text));
			}
		}

		[Fact]
		public void GlobalElmUnlocksAndLocksEveryDevice()
		{
			using (ChainSession session = new ChainSession("2"))
			{
				session.open(2);
				// Plates start locked, so the global button first offers unlock.
				Assert.Equal("unlock", session.text("globalElmButton"));
				session.click("globalElmButton");
				// Unlocked plates: the poll disables shaking.
				session.waitFor(() => session.row(1).ElmButton.Text == "lock" && session.row(2).ElmButton.Text == "lock" && !session.row(2).ShakeButton.Enabled, "both plates to unlock");
				session.waitFor(() => session.text("globalElmButton") == "lock", "the global button to offer lock");

				session.click("globalElmButton");
				// Locking the plate again enables shaking for the row again.
				session.waitFor(() => session.row(1).ElmButton.Text == "unlock" && session.row(1).ShakeButton.Enabled, "both plates to lock");
			}
		}

		[Fact]
		public void GlobalTemperatureSwitchesEveryDevice()
		{
			using (ChainSession session = new ChainSession("2"))
			{
				session.open(2);
				session.type("globalTemperatureTextBox", "37");
				session.click("globalTemperatureButton");
				// The global button switches heating on for every device, after which each row's
				// temperature button offers off.
				session.waitFor(() => session.row(1).TempButton.Text == "off" && session.row(2).TempButton.Text == "off", "both devices to heat");
				// Once heating is on, the polled actual temperature reaches the typed 37 and is
				// shown with one decimal.
				session.waitFor(() => session.row(1).TempActualLabel.Text == "37.0" && session.row(2).TempActualLabel.Text == "37.0", "the polled temperatures");
				session.waitFor(() => session.text("globalTemperatureButton") == "off", "the global button to offer off");

				session.click("globalTemperatureButton");
				session.waitFor(() => session.row(1).TempButton.Text == "on" && session.text("globalTemperatureButton") == "on", "both devices to stop heating");
			}
		}

		[Fact]
		public void OneDevicesShakeButtonStartsAndStopsOnlyIt()
		{
			using (ChainSession session = new ChainSession("2"))
			{
				session.open(2);
				session.click("SingleShakeButton2");
				session.waitFor(() => session.row(2).ShakeActualSpeedLabel.Text == "500" && session.row(2).ShakeButton.Text == "stop", "device 2 to shake");
				// Only device 2 was addressed, so device 1 stays at 0 rpm.
				Assert.Equal("0", session.ui(() => session.row(1).ShakeActualSpeedLabel.Text));
				// A shaking device's plate lock cannot be moved.
				Assert.False(session.ui(() => session.row(2).ElmButton.Enabled));

				session.click("SingleShakeButton2");
				session.waitFor(() => session.row(2).ShakeActualSpeedLabel.Text == "0" && session.row(2).ShakeButton.Text == "start", "device 2 to stop");
			}
		}

		[Fact]
		public void OneDevicesElmButtonUnlocksAndLocksOnlyIt()
		{
			using (ChainSession session = new ChainSession("2"))
			{
				session.open(2);
				session.click("SingleElmButton1");
				session.waitFor(() => session.row(1).ElmButton.Text == "lock" && !session.row(1).ShakeButton.Enabled, "device 1 to unlock");
				// Device 2's plate stays locked, and its button still offers unlock.
				Assert.Equal("unlock", session.ui(() => session.row(2).ElmButton.Text));

				session.click("SingleElmButton1");
				session.waitFor(() => session.row(1).ElmButton.Text == "unlock" && session.row(1).ShakeButton.Enabled, "device 1 to lock");
			}
		}

		[Fact]
		public void OneDevicesTemperatureButtonSwitchesOnlyIt()
		{
			using (ChainSession session = new ChainSession("2"))
			{
				session.open(2);
				session.click("SingleTempButton2");
				session.waitFor(() => session.row(2).TempButton.Text == "off", "device 2 to heat");
				// Device 1 still offers on, so heating was started on device 2 only.
				Assert.Equal("on", session.ui(() => session.row(1).TempButton.Text));

				session.click("SingleTempButton2");
				session.waitFor(() => session.row(2).TempButton.Text == "on", "device 2 to stop heating");
			}
		}

		[Fact]
		public void FieldsClampCopyToTheRowsAndSendTheirSetPoints()
		{
			using (ChainSession session = new ChainSession("2"))
			{
				session.open(2);
				session.ui(() => ((CheckBox) session.find("loggingOnOffCheckBox")).Checked = true);

				session.type("globalSpeedTextBox", "100");
				// A speed below the minimum is raised to it, so 100 becomes 200, and the global
				// value is copied into each row.
				Assert.Equal("200", session.text("globalSpeedTextBox"));
				Assert.Equal("200", session.ui(() => session.row(2).SpeedTextBox.Text));
				session.type("SingleSpeedTextBox2", "9000");
				// A row's speed above the maximum is cut to it, so 9000 becomes 5000, in that row
				// only.
				Assert.Equal("5000", session.ui(() => session.row(2).SpeedTextBox.Text));
				session.type("SingleTemperatureTextBox1", "-5");
				// A negative temperature is raised to the minimum of 0.
				Assert.Equal("0", session.ui(() => session.row(1).TempTextBox.Text));
				// Each set point goes to the address of the field that changed: the global speed
				// to @0, row 2's speed to @2 and row 1's temperature to @1, using ssts for speed
				// and stt for temperature.
				session.waitFor(() => session.log().Any(item => item.Request == "@0ssts200") && session.log().Any(item => item.Request == "@2ssts5000") && session.log().Any(item => item.Request == "@1stt0"), "the set points in the log");

				session.type("globalTemperatureTextBox", "120");
				// 120 degrees is cut to the maximum of 99 and copied into the rows.
				Assert.Equal("99", session.text("globalTemperatureTextBox"));
				Assert.Equal("99", session.ui(() => session.row(1).TempTextBox.Text));

				session.type("globalTimeTextBox", "3m");
				// With seconds as the unit, 3m is read as three minutes and stored as 180.
				Assert.Equal("180", session.text("globalTimeTextBox"));
				Assert.Equal("180", session.ui(() => session.row(1).TimeTextBox.Text));
				session.ui(() => ((RadioButton) session.find("unitMinutesRadioButton")).Checked = true);
				session.type("SingleTimeTextBox2", "120s");
				// With minutes as the unit, 120s becomes 2, and text that is not a time becomes 0.
				Assert.Equal("2", session.ui(() => session.row(2).TimeTextBox.Text));
				session.type("SingleTimeTextBox2", "soon");
				Assert.Equal("0", session.ui(() => session.row(2).TimeTextBox.Text));
			}
		}

		[Fact]
		public void SwitchBLocksTheGlobalFieldsWhileADeviceRuns()
		{
			// Under the B switch, given here through the second argument, the global speed and
			// time fields are expected to be disabled while any device shakes and enabled again
			// once none does.
			using (ChainSession session = new ChainSession("2", true))
			{
				session.open(2);
				Assert.True(session.ui(() => session.find("globalSpeedTextBox").Enabled));
				session.click("SingleShakeButton1");
				session.waitFor(() => !session.find("globalSpeedTextBox").Enabled && !session.find("globalTimeTextBox").Enabled, "the fields to lock");
				session.click("SingleShakeButton1");
				session.waitFor(() => session.find("globalSpeedTextBox").Enabled && session.find("globalTimeTextBox").Enabled, "the fields to unlock");
			}
		}
	}
}
