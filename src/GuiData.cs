/*
 * Carries a target control together with the text, background colour and enabled state meant for
 * it. A new instance has no control, the standard control colour, enabled set to false and a null
 * text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BioShakeControlTool
{
	class GuiData
	{
		private Control	_gui;
		private string	_text;
		private Color	_backgroundcolor;
		private bool	_enabled;

		public GuiData() 
		{
			_gui				= null;
			_backgroundcolor	= SystemColors.Control;
			_enabled			= false;
		}

		public Control control
		{
			get { return this._gui; }
			set { this._gui = value; }
		}
		
		public string text
		{
			get { return this._text; }
			set { this._text = value; }
		}

		public Color backgroundcolor
		{
			get { return this._backgroundcolor; }
			set { this._backgroundcolor = value; }
		}

		public bool enabled
		{
			get { return this._enabled; }
			set { this._enabled = value; }
		}
	}
}
