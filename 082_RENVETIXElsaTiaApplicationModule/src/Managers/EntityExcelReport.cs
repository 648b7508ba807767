/*
 * Writes a set of entities to an Excel report. A worksheet named after the sanitized report name
 * gets a header and the entity rows, and an optional info sheet gets the metadata. Each sheet is
 * flushed with WriteData before CurrentWorkSheet is reassigned, and the workbook is flushed last,
 * before its XML file is converted.
 */
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
	public class EntityExcelReport : ExcelReport
	{
		public EntityExcelReport( IReadOnlyCollection<Entity> entities, ExcelExportMetaData metaData, List<ExcelExportColumnDefinition> columns, string reportName, string filename )
			: base( entities, metaData, columns, reportName, filename )
		{
		}

		public override ManagerExportResult Export( ProjectSession session, IBasicUiService service, AsyncWorkUnit wu )
		{
			// Casting null picks the constructor overload that takes a writer result. This empty
			// result is returned when the file name is missing or the export is canceled.
			var result = new ManagerExportResult( (RENVETIXExcelWriterResult)null );
			if( string.IsNullOrEmpty( ExcelFileName ) )
			{
				return result;
			}

			CreateWorkBook( ExcelFileName );
			IWorkClient client = wu.AsyncClient;
			client.IsCancelEnabled = true;

			CurrentWorkSheet = WorkBook.NewSheet( ExcelHelper.ValidWorkSheetName( ReportName ) );

			client.StatusText = UiStrings.Global__Write_worksheet_header.UiString();
			WriteTableHeader( CurrentWorkSheet );

			WriteData( Entities, CurrentWorkSheet, client );
			CurrentWorkSheet.WriteData();

			if( MetaData != null )
			{
				CurrentWorkSheet = WorkBook.NewSheet( ExcelHelper.ValidWorkSheetName( (string)UiStrings.Global__Info.UiString() ) );
				MetaData.ExportToExcel( CurrentWorkSheet );
				CurrentWorkSheet.WriteData();
			}

			WorkBook.WriteData();

			// The workbook has already been written here, so a cancel only skips the conversion
			// and returns the empty result.
			if( Canceled ) {
				return result;
			}

			return ConvertToExcel(WorkBook.XMLFile);
		}
	}
}
