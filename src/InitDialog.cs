using System.Windows.Forms;

namespace BioShakeControlTool
{
	/// <summary>
	/// The wait dialog shown while the chain is opened or closed, with two status lines that the
	/// init thread updates.
	/// </summary>
	public partial class InitDialog : Form
	{
		/// <summary>
		/// The owner is given again to ShowDialog; the last argument is not used.
		/// </summary>
		public InitDialog(Form owner, string title, string text, string statusText01, string statusText02, int mode)
		{
			InitializeComponent();
			this.Text = title;
			this.textLabel.Text = text;
			this.statusText01Label.Text = statusText01;
			this.statusText02Label.Text = statusText02;
		}

		public void setStatusText01(string text)
		{
			this.statusText01Label.Text = text;
		}

		public void setStatusText02(string text)
		{
			this.statusText02Label.Text = text;
		}
	}
}
