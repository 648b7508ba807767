/*
 * Implements the converter callback with empty members, so progress, status, output, warning and
 * exception notifications sent during an import are discarded.
 */
#region Using Directives

using RENVETIX.ElsaTia.AsposeExtensions;

#endregion

namespace RENVETIX.ElsaTia.ExcelImporter;

public class ExcelImportCallback : IConverterCallback
{
	public void Done(int done) {}
	/// <summary>
	/// Both exception overloads ignore their arguments, so reported converter errors are not
	/// recorded anywhere.
	/// </summary>
	public void Exception(Exceptions converterException) {}
	public void Exception(Exceptions converterException, string Info) {}
	public void Image(string image) {}

	public void Output(string message)
	{
	}

	public void SetMaxProgress(int max) {}
	public void Status(int status) {}
	public void URL(string urlstring) {}
	public void Warning(string warning) {}
}
