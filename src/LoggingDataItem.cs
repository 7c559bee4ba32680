namespace BioShakeControlTool
{
	/// <summary>
	/// One row of the log: when a request was sent, the request and the device's reply.
	/// </summary>
	public class LoggingDataItem
	{
		private string _timestamp;
		private string _request;
		private string _response;

		public LoggingDataItem(string timestamp, string request, string response)
		{
			this._timestamp = timestamp;
			this._request = request;
			this._response = response;
		}

		public string TimestampAsString
		{
			get { return this._timestamp; }
		}

		public string Request
		{
			get { return this._request; }
		}

		public string Response
		{
			get { return this._response; }
		}
	}
}
