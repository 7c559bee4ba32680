using System.Windows.Forms;

namespace BioShakeControlTool
{
	/// <summary>
	/// Lists the command-line switches and their meanings, as Program.helpScreen prints them.
	/// </summary>
	public partial class Help : Form
	{
		public Help()
		{
			InitializeComponent();
		}
	}
}
