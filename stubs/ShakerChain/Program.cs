using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ShakerChain
{
	/// <summary>
	/// Stand-in for a daisy chain of shakers on one serial line (a device, not rebuilt). It reads
	/// commands ending in CR on standard input and writes one reply line ending in CR LF on
	/// standard output for each, by ../shared/shaker-protocol.md; socat joins it to a
	/// pseudo-terminal.
	/// Arguments: the number of devices (default 3), "old" for older firmware without daisy-chain
	/// mode, "notemp=<n>" for a device n without temperature control.
	/// </summary>
	class Program
	{
		private const string VERSION_LINE = "ShakerChain stand-in 1.0";

		private List<Shaker> _shakers = new List<Shaker>();
		private bool _olderFirmware = false;
		private bool _daisyChainMode = false;

		static void Main(string[] args)
		{
			int quantity = 3;
			int withoutTemp = 0;
			bool olderFirmware = false;
			foreach (string arg in args)
			{
				if (arg.Equals("old"))
				{
					olderFirmware = true;
				}
				else if (arg.StartsWith("notemp="))
				{
					withoutTemp = int.Parse(arg.Substring("notemp=".Length));
				}
				else
				{
					quantity = int.Parse(arg);
				}
			}
			Program chain = new Program();
			chain._olderFirmware = olderFirmware;
			for (int i = 1; i <= quantity; i++)
			{
				chain._shakers.Add(new Shaker(i, i != withoutTemp));
			}
			chain.run(Console.OpenStandardInput(), Console.OpenStandardOutput());
		}

		private void run(Stream input, Stream output)
		{
			StringBuilder line = new StringBuilder();
			int read;
			while ((read = input.ReadByte()) >= 0)
			{
				if (read == '\n')
				{
					continue;
				}
				if (read != '\r')
				{
					line.Append((char) read);
					continue;
				}
				string reply = answer(line.ToString());
				line.Clear();
				if (reply != null)
				{
					byte[] bytes = Encoding.ASCII.GetBytes(reply + "\r\n");
					output.Write(bytes, 0, bytes.Length);
					output.Flush();
				}
			}
		}

		/// <summary>
		/// The reply to one command, or null where no device has the address.
		/// </summary>
		private string answer(string command)
		{
			if (command.Equals("v"))
			{
				return VERSION_LINE;
			}
			if (command.Equals("reset") || command.Equals("@0reset"))
			{
				this._daisyChainMode = false;
				foreach (Shaker shaker in this._shakers)
				{
					shaker.reset();
				}
				return command;
			}
			if (!this._olderFirmware && command.Equals("setDaisyChainMode"))
			{
				this._daisyChainMode = true;
				return command + this._shakers.Count;
			}
			if (!command.StartsWith("@") || command.Length < 2)
			{
				return Shaker.unknown(command);
			}
			if (!this._olderFirmware && !this._daisyChainMode)
			{
				return ",, " + Shaker.unknown(command);
			}
			string deviceCommand = command.Substring(2);
			if (command[1] == '0')
			{
				StringBuilder reply = new StringBuilder(command);
				for (int i = 0; i < this._shakers.Count; i++)
				{
					reply.Append(",@").Append(address(i + 1)).Append(this._shakers[i].answer(deviceCommand));
				}
				return reply.ToString();
			}
			for (int i = 0; i < this._shakers.Count; i++)
			{
				if (address(i + 1) == command[1])
				{
					return "," + this._shakers[i].answer(deviceCommand);
				}
			}
			return null;
		}

		/// <summary>
		/// '1'..'9', 'A'..'Z', 'a'..'z' for devices 1 to 61.
		/// </summary>
		private static char address(int number)
		{
			return "123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz"[number - 1];
		}
	}
}
