/*
 * SOAP client that uploads a byte payload, sent as base64, with four identifying strings to a
 * Reporting.asmx endpoint and returns the server's string reply. The constructor fixes the
 * endpoint and timeout, and GetWebRequest adjusts every HTTP request before it is sent.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Net;

namespace SmartAssembly.SmartExceptionsCore
{
	[WebServiceBinding(Name = "ReportingServiceSoap", Namespace = "http://www.reportingservice.example/webservices/Reporting/")]
	internal class ReportingService : System.Web.Services.Protocols.SoapHttpClientProtocol
	{
		public ReportingService(string serverUrl)
		{
			// serverUrl is concatenated as given, so it needs a trailing slash or the page name
			// runs into the last path segment.
			this.Url = serverUrl + ("Reporting.asmx");
			// Milliseconds: three minutes per call.
			this.Timeout = 180000;
		}

		[SoapDocumentMethod("http://www.reportingservice.example/webservices/Reporting/UploadReport2")]
		public string UploadReport2(string licenseID, [XmlElement(DataType = "base64Binary")] byte[] data, string email, string appFriendlyName, string buildFriendlyNumber)
		{
			return (string) this.Invoke("UploadReport2", new object[] {
				licenseID,
				data,
				email,
				appFriendlyName,
				buildFriendlyNumber
			}) [0];
		}
		
		
		protected override WebRequest GetWebRequest(System.Uri uri)
		{
			System.Net.WebRequest webRequest = base.GetWebRequest(uri);
			System.Net.HttpWebRequest httpWebRequest = webRequest as System.Net.HttpWebRequest;

			if (httpWebRequest != null)
			{
				ServicePoint servicePoint = ((System.Net.HttpWebRequest)httpWebRequest).ServicePoint;
				// Sends the request body immediately rather than first waiting for a 100 Continue
				// reply from the server.
				servicePoint.Expect100Continue = false;
			}

			return webRequest;
		}
	}
}
