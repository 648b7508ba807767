/*
 * Stores a workbook path and output folder, then runs one import through the RENVETIX importer
 * with a silent callback and returns its string result.
 */
using System.IO;
using RENVETIX.ElsaTia.AsposeExtensions;

#region Using Directives

#endregion

namespace RENVETIX.ElsaTia.ExcelImporter;

public class ExcelXMlImporter
{
	private string OutDirectory;
	private string ExcelFilePath;

	public ExcelXMlImporter(string excelFile, string outDirectory)
	{
		OutDirectory = outDirectory;
		ExcelFilePath = excelFile;
	}

	public string ImportExcelFile()
	{
		// CreateDirectory also builds any missing parent folders, so the output path exists before
		// Import runs.
		if (!Directory.Exists(OutDirectory))
			Directory.CreateDirectory(OutDirectory);

		var renvetixExcelImporter = new RENVETIXExcelImporter(new ExcelImportCallback());
		return renvetixExcelImporter.Import(ExcelFilePath, OutDirectory, ';', false);
	}
}
