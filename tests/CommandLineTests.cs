/*
 * Starts the built program as its own Mono process with the switches a user would type, then
 * checks what it prints to standard output or which windows it opens.
 */
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace BioShakeControlTool.Tests
{
	/// <summary>
	/// Runs the built program under Mono as its users start it.
	/// </summary>
	public class CommandLineTests
	{
		private static string run(string arguments)
		{
			// The assembly path is quoted so that a path containing spaces stays one argument; the
			// switches follow it unquoted.
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(MainWindow).Assembly.Location + "\" " + arguments);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			using (Process process = Process.Start(start))
			{
				string output = process.StandardOutput.ReadToEnd();
				// Reading all output before waiting keeps a full pipe from blocking the child; the
				// 30 s limit fails the test if the program does not exit by itself.
				Assert.True(process.WaitForExit(30000));
				return output;
			}
		}

		[Fact]
		public void VersionSwitchPrintsTheVersionFromTheResources()
		{
			string expected = "Version: " + Properties.Resources.MainProgramVersion + "." + Properties.Resources.SubProgramVersion + "." + Properties.Resources.ReleaseProgramVersion + " " + Properties.Resources.ReleaseState;
			Assert.Equal(expected, run("-V").Trim());
		}

		[Fact]
		public void HelpSwitchShowsTheHelpDialogAndNoMainWindow()
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(MainWindow).Assembly.Location + "\" /? /C");
			start.UseShellExecute = false;
			using (Process process = Process.Start(start))
			{
				try
				{
					string windows = "";
					// Lists the X window tree up to 100 times, 200 ms apart, which gives the
					// dialog about 20 s to appear.
					for (int i = 0; i < 100 && !windows.Contains("BIOSHAKE CONTROL - Help"); i++)
					{
						Thread.Sleep(200);
						ProcessStartInfo list = new ProcessStartInfo("xwininfo", "-root -tree");
						list.UseShellExecute = false;
						list.RedirectStandardOutput = true;
						using (Process lister = Process.Start(list))
						{
							windows = lister.StandardOutput.ReadToEnd();
							lister.WaitForExit();
						}
					}
					Assert.Contains("BIOSHAKE CONTROL - Help", windows);
					// The main window's title must be absent: with /? only the help dialog opens,
					// even though /C is also given.
					Assert.DoesNotContain("BioShake Control Tool", windows);
				}
				finally
				{
					// The help dialog waits for its OK button, so the process is killed here
					// instead of being left running.
					process.Kill();
				}
			}
		}

		[Fact]
		public void PortSwitchWithoutPortPrintsTheUsage()
		{
			string output = run("/C");
			// With no port after /C, the usage line is printed instead of the version.
			Assert.Contains("/C <COMxx>        Select a specific COM port", output);
			Assert.DoesNotContain("Version:", output);
		}
	}
}
