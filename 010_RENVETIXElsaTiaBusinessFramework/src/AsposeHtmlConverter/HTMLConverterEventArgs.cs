using System;
using RENVETIX.ElsaTia.AsposeExtensions;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AsposeHtmlConverter
{
	/// <summary>
	/// Class HTMLConverterEventArgs contains used by AsposeHtmlConverter to relay vital conversion related informatino to
	/// OnHtmlConverterEvent handlers
	/// </summary>
	public class HTMLConverterEventArgs : EventArgs
	{
		private EventType _eventType;
		private int _exceptionNumber;
		private int _max;
		private int _done;
		private int _status;
		private string _urlstring;
		private string _warning;
		private string _image;

		/// <summary>
		/// Constructor - used by AsposeTextConverter to set the event arguments that the
		/// the handlers to the OnHtmlConverterEvent will receive regarding conversion
		/// task progress status, or errors that may occcur during conversion
		/// </summary>
		/// <param name="type"></param>
		/// <param name="data"></param>
		public HTMLConverterEventArgs(EventType type, Object data)
		{
			_eventType = type;
			// Only the field matching the type is set; every other property keeps its default of 0
			// or null.
			switch (type)
			{
				// The data must be a boxed Exceptions value, or the cast throws
				// InvalidCastException.
				case EventType.Exception:
					_exceptionNumber = (int) (Exceptions) data;
					break;
				// For the int cases, data must be a boxed int; null throws NullReferenceException.
				case EventType.Max:
					_max = (int) data;
					break;
				case EventType.Done:
					_done = (int) data;
					break;
				case EventType.Status:
					_status = (int) data;
					break;
				// For the string cases, null data is accepted and passed through as null.
				case EventType.Url:
					_urlstring = (string) data;
					break;
				case EventType.Warning:
					_warning = (string) data;
					break;
				case EventType.Image:
					_image = (string) data;
					break;
				// Any type without a case, including Unknown itself, is reported as Unknown and
				// its data is dropped.
				default:
					_eventType = EventType.Unknown;
					break;
			}
		}

		/// <summary>
		///  EventType - gets the type of event
		/// </summary>
		public EventType EventType => _eventType;

		/// <summary>
		///  ExceptionNumber - gets the Exception number
		/// </summary>
		public int ExceptionNumber => _exceptionNumber;

		/// <summary>
		///  Max - gets the number of pages being rendered during the conversion process
		/// </summary>
		public int Max => _max;

		/// <summary>
		///  Done - gets the number of pages that have been rendered during the convertion process
		/// </summary>
		public int Done => _done;

		/// <summary>
		///  Status - gets the status of the conversion process
		/// </summary>
		public int Status => _status;

		/// <summary>
		///  UrlString - gets the URL string corresponding to the HTML resource
		/// </summary>
		public string UrlString => _urlstring;

		/// <summary>
		///  Warning - gets the warning message
		/// </summary>
		public string Warning => _warning;

		/// <summary>
		///  Image - gets the image file 
		/// </summary>
		public string Image => _image;
	}
}
