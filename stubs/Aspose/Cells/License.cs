// Stand-in for the licence class of the spreadsheet library (Aspose.Cells.License). The stand-in
// needs no key: setting a licence is accepted and unlocks nothing.
using System.IO;

namespace Aspose.Cells
{
	/// <summary>Accepts a licence and does nothing with it; the stand-in works the same without one.</summary>
	public class License
	{
		/// <summary>Accepts the call; the licence file is not read.</summary>
		public void SetLicense(string licenseName)
		{
		}

		/// <summary>Accepts the call; the stream is not read.</summary>
		public void SetLicense(Stream stream)
		{
		}
	}
}
