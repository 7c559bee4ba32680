/*
 * Bundles a request to send, its response, a manual-command flag and two GuiData slots, all
 * ordered by an integer priority. CompareTo looks only at Priority, so items with equal priority
 * compare as equal. New items start at priority 10 with fresh, empty GuiData objects.
 */
using System;

namespace BioShakeControlTool
{
	class PriorityQueueData : IComparable
	{
		private int _priority;
		private bool _manualCommand;
		private string _request;
		private string _response;
		private GuiData _gui01;
		private GuiData _gui02;

		public PriorityQueueData()
		{
			_priority = 10;
			_manualCommand = false;
			_gui01 = new GuiData();
			_gui02 = new GuiData();
		}

		public void Clear()
		{
			_priority = 10;
			_manualCommand = false;
			_gui01 = new GuiData();
			_gui02 = new GuiData();
			// Unlike the constructor, which leaves Request and Response null, Clear sets both to
			// empty strings.
			_request = "";
			_response = "";
		}

		public int Priority
		{
			get { return this._priority; }
			set { this._priority = value; }
		}

		public bool ManualCommand
		{
			get { return this._manualCommand; }
			set { this._manualCommand = value; }
		}

		public string Request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		public string Response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		public GuiData GUI01
		{
			get { return this._gui01; }
			set { this._gui01 = value; }
		}

		public GuiData GUI02
		{
			get { return this._gui02; }
			set { this._gui02 = value; }
		}

		public int CompareTo(object obj)
		{
			if (obj is PriorityQueueData)
			{
				PriorityQueueData temp = (PriorityQueueData)obj;
				return this.Priority.CompareTo(temp.Priority);
			}
			// Comparing against null or any other type throws rather than returning a sign.
			throw new ArgumentException("object is not a PriorityQueueData");
		}
	}
}
