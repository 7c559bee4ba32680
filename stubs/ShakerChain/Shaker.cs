/*
 * Answers one command without its address for a single simulated shaker, covering timed and
 * untimed shaking, target speed, the Elm lock state, temperature, and a table of other values read
 * with get<Name> and written with set<Name> followed by a whole number. A timed run is ended on
 * the next command after its end time. Unmatched commands, and temperature commands on a device
 * without temperature control, get the "u -> " reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ShakerChain
{
	/// <summary>
	/// Stand-in for one shaker of the chain (a device, not rebuilt): it keeps the state that
	/// ../shared/shaker-protocol.md lists and answers one command without its address.
	/// </summary>
	class Shaker
	{
		private bool _hasTemp;
		private string _serial;
		private int _targetSpeed = 500;
		private bool _shaking = false;
		private DateTime _runEnd = DateTime.MaxValue;
		private bool _elmLocked = true;
		private int _tempTarget = 250;
		private bool _tempOn = false;
		// The other values of the command list, read with get<Name> and written with set<Name><n>.
		private Dictionary<string, string> _values = new Dictionary<string, string>();

		public Shaker(int number, bool hasTemp)
		{
			this._hasTemp = hasTemp;
			this._serial = "SIM" + (1000 + number);
			this._values["ShakeMinRpm"] = "200";
			this._values["ShakeMaxRpm"] = "5000";
			this._values["ShakeAcceleration"] = "5";
			this._values["ShakeZPV"] = "1";
			this._values["ErrorList"] = "";
			this._values["TempMin"] = "0";
			this._values["TempMax"] = "99";
			this._values["Temp40Calibr"] = "0.0";
			this._values["Temp90Calibr"] = "0.0";
		}

		public void reset()
		{
			this._shaking = false;
			this._tempOn = false;
		}

		public string answer(string command)
		{
			// A timed run stops by itself when its time is over.
			if (this._shaking && DateTime.Now >= this._runEnd)
			{
				this._shaking = false;
			}
			if (!this._hasTemp && (command.StartsWith("t") || command.StartsWith("stt") || command.Contains("Temp")))
			{
				return unknown(command);
			}
			int value;
			if (takesValue(command, out value, "sonwr", "shakeOnWithRuntime"))
			{
				this._shaking = true;
				this._runEnd = DateTime.Now.AddSeconds(value);
				return "";
			}
			if (takesValue(command, out value, "ssts", "setShakeTargetSpeed"))
			{
				this._targetSpeed = value;
				return "";
			}
			if (takesValue(command, out value, "stt", "setTempTarget"))
			{
				this._tempTarget = value;
				return "";
			}
			switch (command)
			{
				case "son":
				case "shakeOn":
					this._shaking = true;
					this._runEnd = DateTime.MaxValue;
					return "";
				case "soff":
				case "shakeOff":
				case "shakeEmergencyOff":
				case "shakeGoHome":
					this._shaking = false;
					return "";
				case "getShakeState":
					return this._shaking ? "1" : "3";
				case "getShakeStateAsString":
					return this._shaking ? "RUN" : "STOP";
				case "getShakeTargetSpeed":
					return this._targetSpeed.ToString();
				case "getShakeActualSpeed":
					return (this._shaking ? this._targetSpeed : 0).ToString("0.0", CultureInfo.InvariantCulture);
				case "getShakeRemainingTime":
					if (!this._shaking || this._runEnd == DateTime.MaxValue)
					{
						return "0";
					}
					return ((int) Math.Ceiling((this._runEnd - DateTime.Now).TotalSeconds)).ToString();
				case "setElmLockPos":
				case "setElmUnlockPos":
					this._elmLocked = command.Equals("setElmLockPos");
					return "";
				case "getElmState":
					return this._elmLocked ? "1" : "3";
				case "getElmStateAsString":
					return this._elmLocked ? "ELMLocked" : "ELMUnlocked";
				case "ton":
				case "tempOn":
				case "toff":
				case "tempOff":
					this._tempOn = command.Equals("ton") || command.Equals("tempOn");
					return "";
				case "getTempTarget":
					return (this._tempTarget / 10.0).ToString("0.0", CultureInfo.InvariantCulture);
				case "getTempActual":
					return (this._tempOn ? this._tempTarget / 10.0 : 22.0).ToString("0.0", CultureInfo.InvariantCulture);
				case "setEcoMode":
				case "leaveEcoMode":
					return "";
				case "getDescription":
					return "Q.MTP-StandIn" + (this._hasTemp ? " T" : "");
				case "getSerial":
					return this._serial;
				case "getVersion":
					return "1.0";
			}
			string stored;
			if (command.StartsWith("get") && this._values.TryGetValue(command.Substring(3), out stored))
			{
				return stored;
			}
			foreach (string key in new List<string>(this._values.Keys))
			{
				if (takesValue(command, out value, "set" + key, "set" + key))
				{
					this._values[key] = value.ToString();
					return "";
				}
			}
			return unknown(command);
		}

		/// <summary>
		/// True when the command is one of the two names followed by a whole number.
		/// </summary>
		private static bool takesValue(string command, out int value, string shortName, string longName)
		{
			value = 0;
			foreach (string name in new string[] { longName, shortName })
			{
				if (command.StartsWith(name) && int.TryParse(command.Substring(name.Length), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
				{
					return true;
				}
			}
			return false;
		}

		public static string unknown(string command)
		{
			return "u -> " + command;
		}
	}
}
