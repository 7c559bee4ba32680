/*
 * Holds one command entry as a name, a ValueActive flag and a description. The constructor sets
 * all three, and each property reads or replaces its field without any check.
 */
namespace BioShakeControlTool
{
	public class BioShakeDeviceCommand
	{
		private string _name;
		private bool _valueActive;
		private string _description;

		public BioShakeDeviceCommand(string name, bool valueActive, string description)
		{
			this._name = name;
			this._valueActive = valueActive;
			this._description = description;
		}

		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		public bool ValueActive
		{
			get
			{
				return this._valueActive;
			}
			set
			{
				this._valueActive = value;
			}
		}

		public string Description
		{
			get
			{
				return this._description;
			}
			set
			{
				this._description = value;
			}
		}
	}
}
