/*
 * Holds the settings for a code list export; everything but Tags is fixed at construction, and
 * Tags starts empty for the caller to fill.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags {
	public class ExportCodesParameter {
		public bool Success { get; }
		
		public string ExportFilePath { get; }		
		
		public bool WriteHeader { get; }
		
		public bool OpenInExcel { get; }

		public List<Tag> Tags { get; set; }

		public ExportCodesParameter(bool success, string path, bool writeHeader, bool openInExcel) {
			Success = success;
			Tags = new List<Tag>();
			ExportFilePath = path;
			WriteHeader = writeHeader;
			OpenInExcel = openInExcel;
		}
	}
}
