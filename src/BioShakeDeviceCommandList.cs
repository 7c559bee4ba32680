/*
 * Builds a fixed catalogue of device commands and hands it out as a list. The constructor fills
 * the list in a set order, starting with a blank entry described as manual, so index 0 is not a
 * named device command. getList returns that same list object, so a caller that adds, removes or
 * edits entries changes the catalogue for every other holder of this instance. Each entry pairs a
 * command name with its ValueActive flag and a readable description.
 */
using System.Collections.Generic;

namespace BioShakeControlTool
{
	class BioShakeDeviceCommandList
	{
		/// <summary>
		/// Starts null and is replaced in the constructor, so it is not null once an instance
		/// exists.
		/// </summary>
		List<BioShakeDeviceCommand> commandList = null;

		public BioShakeDeviceCommandList()
		{
			commandList = new List<BioShakeDeviceCommand>();
			// The blank name with ValueActive true stands for a command typed by hand. Adding it
			// first puts it at index 0, ahead of every named command.
			commandList.Add(new BioShakeDeviceCommand("",										true, "manually"));
			// Entries marked false here and below are queries or actions whose descriptions call
			// for no argument. The ones marked true are those whose descriptions name a value,
			// time or setting to send.
			commandList.Add(new BioShakeDeviceCommand("getVersion",								false, "Send back the current version number."));
			commandList.Add(new BioShakeDeviceCommand("getDescription",							false, "Send back the current model information."));
			commandList.Add(new BioShakeDeviceCommand("getErrorList",							false, "Return a semicolon separated list with warnings and errors that occurred."));
			commandList.Add(new BioShakeDeviceCommand("setEcoMode",								false, "Switch the shaker into economical mode. It will reduce electricity consumption by switching off the solenoid for the home position and the deactivation of the ELM function."));
			commandList.Add(new BioShakeDeviceCommand("leaveEcoMode",							false, "Leave the economical mode and change in the normal operating state with finding the home position."));
			commandList.Add(new BioShakeDeviceCommand("shakeOn",								false, "Start the shaking with the current mixing speed."));
			// Takes a runtime in seconds, 0 to 99,999 according to its description. This class
			// only stores that text and checks no range.
			commandList.Add(new BioShakeDeviceCommand("shakeOnWithRuntime",						true, "Start the shaking with the current mixing speed for a defined time in seconds (single program). Allowable range: 0 – 99,999 seconds"));
			commandList.Add(new BioShakeDeviceCommand("getShakeRemainingTime",					false, "Return the remaining time in seconds of a single program."));
			commandList.Add(new BioShakeDeviceCommand("shakeOff",								false, "Stop the shaking and return to the home position."));
			commandList.Add(new BioShakeDeviceCommand("shakeEmergencyOff",						false, "High-Speed stop for the shaking. Warning: No defined home position !!!"));
			commandList.Add(new BioShakeDeviceCommand("shakeGoHome",							false, "Shaker goes to the home position and lock in."));
			commandList.Add(new BioShakeDeviceCommand("getShakeState",							false, "Return the state of shaking."));
			commandList.Add(new BioShakeDeviceCommand("getShakeStateAsString",					false, "Return the state of shaking as a string."));
			commandList.Add(new BioShakeDeviceCommand("getShakeZPV",							false, "Return the state of home position and the coded voltage."));
			commandList.Add(new BioShakeDeviceCommand("getShakeTargetSpeed",					false, "Return the target mixing speed."));
			commandList.Add(new BioShakeDeviceCommand("setShakeTargetSpeed",					true, "Set the target mixing speed."));
			commandList.Add(new BioShakeDeviceCommand("getShakeActualSpeed",					false, "Return the current mixing speed."));
			commandList.Add(new BioShakeDeviceCommand("getShakeMinRpm",							false, "Return the least set point."));
			commandList.Add(new BioShakeDeviceCommand("getShakeMaxRpm",							false, "Return the biggest set point."));
			commandList.Add(new BioShakeDeviceCommand("getShakeAcceleration",					false, "Return the acceleration/deceleration value."));
			commandList.Add(new BioShakeDeviceCommand("setShakeAcceleration",					true, "Set the acceleration/deceleration value in seconds."));
			commandList.Add(new BioShakeDeviceCommand("tempOn",									false, "Activate the temperature control."));
			commandList.Add(new BioShakeDeviceCommand("tempOff",								false, "Deactivate the temperature control."));
			commandList.Add(new BioShakeDeviceCommand("getTempTarget",							false, "Return the target temperature."));
			// The value is in tenths of a degree, so 37.5 °C is sent as 375. The allowed span of 0
			// to 990 therefore covers 0.0 to 99.0 °C.
			commandList.Add(new BioShakeDeviceCommand("setTempTarget",							true, "Set the target temperature in 1/10 °C (3-digit value without comma), allowed range: 0 – 990 in 1/10 °C"));
			commandList.Add(new BioShakeDeviceCommand("getTempActual",							false, "Return the current temperature."));
			commandList.Add(new BioShakeDeviceCommand("getTempMin",								false, "Return the least set point of temperature."));
			commandList.Add(new BioShakeDeviceCommand("getTempMax",								false, "Return the biggest set point of temperature."));
			commandList.Add(new BioShakeDeviceCommand("getTemp40Calibr",						false, "Return the actual offset value on the calibration point at 40 °C."));
			commandList.Add(new BioShakeDeviceCommand("getTemp90Calibr",						false, "Return the actual offset value on the calibration point at 90 °C."));
			commandList.Add(new BioShakeDeviceCommand("setElmLockPos",							false, "Close the Edge Locking Mechanism (ELM). The microplate is locked."));
			commandList.Add(new BioShakeDeviceCommand("setElmUnlockPos",						false, "Opens the Edge Locking Mechanism (ELM) for gripping of microplates. The microplate is not locked."));
			commandList.Add(new BioShakeDeviceCommand("getElmState",							false, "Return the state of Edge Locking Mechanism (ELM)."));
			commandList.Add(new BioShakeDeviceCommand("getElmStateAsString",					false, "Return the state of Edge Locking Mechanism (ELM) as an string."));
		}

		/// <summary>
		/// Returns the stored list itself rather than a copy, so changes made through it show up in
		/// later calls on the same instance.
		/// </summary>
		public List<BioShakeDeviceCommand> getList()
		{
			return commandList;
		}
	}
}
