using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BioShakeControlTool.Tests
{
	/// <summary>
	/// The real MainWindow, run with Application.Run on its own STA thread (under Xvfb), against a
	/// stand-in chain that socat joins to a /dev/ttyUSB&lt;n&gt; link of its own. Mono opens the
	/// pseudo-terminal only with stubs/libptymodem.so preloaded, as the test command does.
	/// </summary>
	class ChainSession : IDisposable
	{
		private static int _lastLink = 19;
		private Process _chain;
		private Thread _uiThread;
		public readonly string Link;
		public MainWindow Window;

		/// <summary>
		/// chainArguments null starts no chain: the link then leads nowhere.
		/// </summary>
		public ChainSession(string chainArguments, bool disableEditPropertyForTextFields = false)
		{
			Link = "/dev/ttyUSB" + Interlocked.Increment(ref _lastLink);
			string chain = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShakerChain.exe");
			string peer = chainArguments == null ? "SYSTEM:\"cat >/dev/null\"" : "EXEC:\"mono " + chain + " " + chainArguments + "\"";
			ProcessStartInfo start = new ProcessStartInfo("socat", "PTY,raw,echo=0,link=" + Link + " " + peer);
			start.UseShellExecute = false;
			_chain = Process.Start(start);
			waitFor(() => File.Exists(Link), "the link " + Link, 10, false);

			ManualResetEvent shown = new ManualResetEvent(false);
			_uiThread = new Thread(() =>
			{
				Window = new MainWindow(Link, disableEditPropertyForTextFields);
				Window.Shown += (sender, e) => shown.Set();
				Application.Run(Window);
			});
			_uiThread.SetApartmentState(ApartmentState.STA);
			_uiThread.Start();
			Assert.True(shown.WaitOne(30000), "the main window did not open");
		}

		public T ui<T>(Func<T> function)
		{
			return (T) Window.Invoke(function);
		}

		public void ui(Action action)
		{
			Window.Invoke(action);
		}

		/// <summary>
		/// Polls the condition on the UI thread every 200 ms until it holds or the time is up.
		/// </summary>
		public void waitFor(Func<bool> condition, string what, int seconds = 30, bool onUi = true)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!(onUi ? ui(condition) : condition()))
			{
				Assert.True(DateTime.Now < end, "waited in vain for " + what);
				Thread.Sleep(200);
			}
		}

		public Control find(string name)
		{
			Control[] found = Window.Controls.Find(name, true);
			Assert.True(found.Length > 0, "no control " + name);
			return found[0];
		}

		public string text(string name)
		{
			return ui(() => find(name).Text);
		}

		/// <summary>
		/// Shows the control's tab and clicks once the window and the control take input; a
		/// global click locks the window for five seconds.
		/// </summary>
		public void click(string name)
		{
			ui(() =>
			{
				Control page = find(name);
				while (!(page is TabPage))
				{
					page = page.Parent;
				}
				((TabControl) find("tabControl1")).SelectedTab = (TabPage) page;
			});
			waitFor(() => Window.Enabled && find(name).Enabled, name + " to be enabled");
			// BeginInvoke: a click that opens a modal dialog does not return until it closes.
			Window.BeginInvoke((Action) (() => ((Button) find(name)).PerformClick()));
		}

		/// <summary>
		/// Types the text and leaves the box, which raises its LostFocus handler.
		/// </summary>
		public void type(string name, string text)
		{
			ui(() =>
			{
				Control box = find(name);
				box.Text = text;
				typeof(Control).GetMethod("OnLostFocus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
			});
		}

		public object field(string name)
		{
			return typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);
		}

		public SingleTableItemData row(int number)
		{
			return ui(() => (SingleTableItemData) ((Hashtable) field("singleTableElements"))[number]);
		}

		/// <summary>
		/// Clicks "open" and waits until the rows are built, the polling runs and the init dialog
		/// is gone: the worker thread is started just before the dialog closes.
		/// </summary>
		public void open(int quantity)
		{
			click("GlobalSerialPortButton");
			waitFor(() => Window.isTimer1Enable() && ((Hashtable) field("singleTableElements")).Count == quantity && field("initDialog") == null, quantity + " device rows");
		}

		/// <summary>
		/// Waits for an open form whose type name contains the given name, closes it and returns
		/// its title and the texts of its controls, a line each, once its modal loop has ended: a
		/// window closed while that loop runs stays open.
		/// </summary>
		public string closeDialog(string typeName)
		{
			Form dialog = null;
			waitFor(() =>
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType().Name.Contains(typeName))
					{
						dialog = form;
					}
				}
				return dialog != null;
			}, "a dialog " + typeName);
			string closed = ui(() =>
			{
				string texts = dialog.Text;
				foreach (Control control in dialog.Controls)
				{
					texts += "\n" + control.Text;
				}
				dialog.Close();
				return texts;
			});
			waitFor(() => !dialog.Modal, "the dialog " + typeName + " to end");
			return closed;
		}

		/// <summary>
		/// The log as the program keeps it: its BindingSource's items.
		/// </summary>
		public LoggingDataItem[] log()
		{
			return ui(() => ((BindingSource) field("loggingBindingSource")).List.Cast<LoggingDataItem>().ToArray());
		}

		/// <summary>
		/// Closes the window once it takes input again and the init dialog is gone: a disabled
		/// form ignores Close, and the dialog thread's last step invokes on the window.
		/// </summary>
		public void closeWindow()
		{
			waitFor(() => Window.Enabled && field("initDialog") == null, "the window to be enabled and the init dialog gone");
			ui(() => Window.Close());
			Assert.True(_uiThread.Join(20000), "the window did not close");
		}

		public void Dispose()
		{
			if (_uiThread.IsAlive)
			{
				closeWindow();
			}
			if (!_chain.HasExited)
			{
				_chain.Kill();
			}
			File.Delete(Link);
		}
	}
}
