using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;

namespace BioShakeControlTool
{
	/// <summary>
	/// Lists the serial ports and frames the text sent to and read from the shaker chain: a
	/// command ends with CR, each reply line with CR LF.
	/// </summary>
	class BSSerialPort
	{
		private const string COMMAND_END = "\r";
		private const string REPLY_END = "\r\n";

		public ArrayList getSerialPortAsArrayList()
		{
			return new ArrayList(SerialPort.GetPortNames());
		}

		public static void sendData(SerialPort port, string data)
		{
			port.Write(data + COMMAND_END);
		}

		/// <summary>
		/// Returns one reply line without its end. A line that does not end within ReadTimeout
		/// throws TimeoutException.
		/// </summary>
		public static string readData(SerialPort port)
		{
			return port.ReadTo(REPLY_END);
		}

		/// <summary>
		/// Like readData, but null when the line's end does not come within ReadTimeout.
		/// </summary>
		public static string readDataWithDetectionOfEnd(SerialPort port)
		{
			try
			{
				return readData(port);
			}
			catch (TimeoutException)
			{
				return null;
			}
		}

		/// <summary>
		/// Reads lines until a read times out and returns them joined with NewLine.
		/// </summary>
		public static string readDataWithTimeout(SerialPort port)
		{
			List<string> lines = new List<string>();
			try
			{
				while (true)
				{
					lines.Add(readData(port));
				}
			}
			catch (TimeoutException)
			{
			}
			return string.Join(Environment.NewLine, lines);
		}
	}
}
