/*
 * Reads the command-line switches, then opens the main window with an optional port name and a
 * flag that disables editing of text fields. Each switch is accepted with a slash or a dash and is
 * matched case-sensitively, so "/v" is not recognised. The help switch shows the Help dialog and
 * the version switch prints the version, and either one ends the program before any window opens.
 * Unrecognised arguments are ignored.
 */
using System;
using System.Windows.Forms;

namespace BioShakeControlTool
{
	static class Program
	{
		private const string COMMANDLINE_HELP01 = "/?";
		private const string COMMANDLINE_HELP02 = "-?";
		private const string COMMANDLINE_VERSION01 = "/V";
		private const string COMMANDLINE_VERSION02 = "-V";
		private const string COMMANDLINE_PORT01 = "/C";
		private const string COMMANDLINE_PORT02 = "-C";
		private const string COMMANDLINE_DISABLE_EDITPROP_TEXTFIELDS01 = "/B";
		private const string COMMANDLINE_DISABLE_EDITPROP_TEXTFIELDS02 = "-B";


		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main()
		{
			String defaultCOM						= null;
			bool   editTextBoxPropertiesDisabled	= false;

			String[] arguments = Environment.GetCommandLineArgs();
			if (arguments.Length > 1)
			{
				// arguments[0] - Application
				for (int i = 1; i < arguments.Length; i++)
				{
					String runtimeParameter = arguments[i];

					if (runtimeParameter.Equals(COMMANDLINE_HELP01) ||
						runtimeParameter.Equals(COMMANDLINE_HELP02))
					{
						(new Help()).ShowDialog();
						return;
					}
					else if (runtimeParameter.Equals(COMMANDLINE_VERSION01) ||
							 runtimeParameter.Equals(COMMANDLINE_VERSION02))
					{
						// The version is built as major.minor.release, a space, and then the
						// release state. With resource values 1, 2 and 3, the text begins "1.2.3
						// ".
						string version = Properties.Resources.MainProgramVersion + "." + Properties.Resources.SubProgramVersion + "." + Properties.Resources.ReleaseProgramVersion + " " + Properties.Resources.ReleaseState;
						Console.WriteLine("Version: " + version);

						return;
					}
					else if ((runtimeParameter.Equals(COMMANDLINE_PORT01) ||
							  runtimeParameter.Equals(COMMANDLINE_PORT02)))
					{
						// The port name is the next argument, taken as it stands. For "/C COM3",
						// defaultCOM becomes "COM3". That argument is then also tested as a switch
						// on the next pass, which matches nothing for a name like COM3.
						if (i + 1 < arguments.Length)
						{
							// If the switch appears more than once, the port given last is kept.
							defaultCOM = arguments[i + 1];
						}
						else
						{
							// With no argument after the switch, the usage text is printed and no
							// window opens.
							helpScreen();
							return;
						}
					}
					else if (runtimeParameter.Equals(COMMANDLINE_DISABLE_EDITPROP_TEXTFIELDS01) ||
							 runtimeParameter.Equals(COMMANDLINE_DISABLE_EDITPROP_TEXTFIELDS02))
					{
						editTextBoxPropertiesDisabled = true;
					}
				}
			}

			// Visual styles and the text rendering default must be set before the first window is
			// created, which is why they come after the argument loop and before Application.Run.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainWindow(defaultCOM, editTextBoxPropertiesDisabled));
		}

		/// <summary>
		/// Prints the switch summary to the console. It is reached only when /C or -C is the last
		/// argument.
		/// </summary>
		private static void helpScreen()
		{
			Console.WriteLine();
			Console.WriteLine("BIOSHAKE CONTROL");
			Console.WriteLine("controlling LANVITO Instruments devices");
			Console.WriteLine();
			Console.Write("BioShakeControlTool");
			Console.Write(" ");
			Console.Write(COMMANDLINE_VERSION01);
			Console.Write(" ");
			Console.Write(COMMANDLINE_HELP01);
			Console.Write(" ");
			Console.Write(COMMANDLINE_PORT01);
			Console.Write(" ");
			Console.Write(COMMANDLINE_DISABLE_EDITPROP_TEXTFIELDS01);
			Console.WriteLine();
			Console.WriteLine("  /V                Version");
			Console.WriteLine("  /?                This screen");
			Console.WriteLine("  /C <COMxx>        Select a specific COM port");
			Console.WriteLine("  /B                Disable edit-property for text fields when working");
			Console.WriteLine();
			Console.WriteLine();
		}
	}
}
