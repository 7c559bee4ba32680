using System.Windows.Forms;

namespace BioShakeControlTool
{
	/// <summary>
	/// Shows the program's title lines, its version from the resources and the given text.
	/// </summary>
	public partial class AboutDialog : Form
	{
		/// <summary>
		/// The owner is given again to ShowDialog.
		/// </summary>
		public AboutDialog(Form owner, string text)
		{
			InitializeComponent();
			this.versionLabel.Text = "Version: " + Properties.Resources.MainProgramVersion + "." + Properties.Resources.SubProgramVersion + "." + Properties.Resources.ReleaseProgramVersion + " " + Properties.Resources.ReleaseState;
			this.textLabel.Text = text;
		}
	}
}
