/*
 * Groups the labels, text boxes and buttons that one table entry uses, together with three flags
 * for shake, ELM and temperature support. The flags start false and every control reference starts
 * null until a caller assigns it. Three labels, for actual speed, remaining time and actual
 * temperature, receive a fixed tooltip text as soon as a non-null label is assigned. Each of those
 * labels uses its own ToolTip created in the constructor.
 */
using System.Windows.Forms;

namespace BioShakeControlTool
{
	class SingleTableItemData
	{
		/// <summary>
		/// Fixed tooltip texts applied by the three label setters below.
		/// </summary>
		private const string SHAKEACTUALSPEEDLABELTOOLTIP	= "Current speed for shaking";
		private const string SHAKEREMAININGTIMELABELTOOLTIP	= "Remaining time for shaking";
		private const string TEMPACTUALLABELTOOLTIP			= "Current temperature";

		private bool		_supportedShakeFunction;
		private bool		_supportedElmFunction;
		private bool		_supportedTempFunction;
		private Label		_noLabel;
		private Label		_descriptionLabel;
		private Label		_serialLabel;
		private TextBox		_speedTextBox;
		private TextBox		_timeTextBox;
		private TextBox		_tempTextBox;
		private Button		_elmButton;
		private Label		_shakeActualSpeedLabel;
		private ToolTip		_shakeActualSpeedLabelToolTip;
		private Label		_shakeRemainingTimeLabel;
		private ToolTip		_shakeRemainingTimeLabelToolTip;
		private Button		_shakeButton;
		private Label		_tempActualLabel;
		private ToolTip		_tempActualLabelToolTip;
		private Button		_tempButton;


		public SingleTableItemData()
		{
			// A new entry claims no supported function until a caller sets these flags.
			_supportedShakeFunction					= false;
			_supportedElmFunction					= false;
			_supportedTempFunction					= false;

			// The tooltips must exist before any label setter runs, because those setters call
			// SetToolTip on them without checking them for null.
			this._tempActualLabelToolTip			= new ToolTip();
			this._shakeActualSpeedLabelToolTip		= new ToolTip();
			this._shakeRemainingTimeLabelToolTip	= new ToolTip();
		}


		public bool SupportedShakeFunction
		{
			get { return this._supportedShakeFunction; }
			set { this._supportedShakeFunction = value; }
		}

		public bool SupportedElmFunction
		{
			get { return this._supportedElmFunction; }
			set { this._supportedElmFunction = value; }
		}

		public bool SupportedTempFunction
		{
			get { return this._supportedTempFunction; }
			set { this._supportedTempFunction = value; }
		}

		public Label NoLabel
		{
			get { return this._noLabel; }
			set { this._noLabel = value; }
		}

		public Label DescriptionLabel
		{
			get { return _descriptionLabel; }
			set { _descriptionLabel = value; }
		}

		public Label SerialLabel
		{
			get { return this._serialLabel; }
			set { this._serialLabel = value; }
		}

		public TextBox SpeedTextBox
		{
			get { return this._speedTextBox; }
			set
			{
				this._speedTextBox = value;
			}
		}

		public TextBox TimeTextBox
		{
			get { return this._timeTextBox; }
			set { this._timeTextBox = value; }
		}

		public TextBox TempTextBox
		{
			get { return this._tempTextBox; }
			set { this._tempTextBox = value; }
		}

		public Button ElmButton
		{
			get { return this._elmButton; }
			set { this._elmButton = value; }
		}

		public Label ShakeActualSpeedLabel
		{
			get { return this._shakeActualSpeedLabel; }
			set
			{
				this._shakeActualSpeedLabel = value;

				// Assigning null stores null and skips the tooltip step. A label assigned earlier
				// keeps the tooltip text it was given.
				if (this._shakeActualSpeedLabel != null)
				{
					this._shakeActualSpeedLabelToolTip.SetToolTip(this._shakeActualSpeedLabel, SHAKEACTUALSPEEDLABELTOOLTIP);
				}
			}
		}

		public Label ShakeRemainingTimeLabel
		{
			get { return this._shakeRemainingTimeLabel; }
			set
			{
				this._shakeRemainingTimeLabel = value;

				// Follows the same pattern as ShakeActualSpeedLabel: only a non-null label gets
				// the remaining-time tooltip.
				if (this._shakeRemainingTimeLabel != null)
				{
					this._shakeRemainingTimeLabelToolTip.SetToolTip(this._shakeRemainingTimeLabel, SHAKEREMAININGTIMELABELTOOLTIP);
				}
			}
		}

		public Button ShakeButton
		{
			get { return this._shakeButton; }
			set { this._shakeButton = value; }
		}

		public Label TempActualLabel
		{
			get { return this._tempActualLabel; }
			set
			{
				this._tempActualLabel = value;

				// Follows the same pattern again: only a non-null label gets the
				// current-temperature tooltip.
				if (this._tempActualLabel != null)
				{
					this._tempActualLabelToolTip.SetToolTip(this._tempActualLabel, TEMPACTUALLABELTOOLTIP);
				}
			}
		}

		public Button TempButton
		{
			get { return this._tempButton; }
			set { this._tempButton = value; }
		}

	}
}
