/*
 * Describes one exported spreadsheet column: a header caption, a key name, a function that reads
 * the cell value from an entity, a format, a width, an alignment and an optional color function.
 * ExcelReport reads these to write header and data rows, and the export dialog lists them so the
 * user can pick columns.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Drawing;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel;
using System.Windows;
using RENVETIX.ElsaTia.Common.ExcelExport;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
	public class ExcelExportColumnDefinition
	{
		public string DisplayName { get; }
		public string Name { get; }
		/// <summary>
		/// ExcelReport.WriteCellData casts the return value according to Format. It must be a
		/// string for Text and BlockText, a boxed int for Integer and a DateTime for DateTime.
		/// </summary>
		public Func<Entity, Object> GetDataFunction { get; }
		/// <summary>
		/// This is the only settable member. When it is non-null, the report puts an extra centered
		/// marker cell before this column's value.
		/// </summary>
		public Func<Entity, System.Drawing.Color> GetColorFunction { get; set; }
		public DataFormat Format { get; }
		public HorizontalOrientation Orientation { get; }
		public double Width { get; }

		/// <summary>
		/// Without a width the column is 20 wide; without an orientation the value is left-aligned.
		/// </summary>
		public ExcelExportColumnDefinition(string name, string displayName, Func<Entity, Object> dataFunction, DataFormat format, double width = 20, HorizontalOrientation HorizontalOrientation = RENVETIX.ElsaTia.ApplicationModules.Common.Internal.HorizontalOrientation.Left)
		{
			Name = name;
			DisplayName = displayName;
			GetDataFunction = dataFunction;
			GetColorFunction = null;
			Format = format;
			Width = width;
			Orientation = HorizontalOrientation;
		}

		/// <summary>
		/// Uses name as the caption and needs an explicit width and orientation.
		/// </summary>
		public ExcelExportColumnDefinition(string name, Func<Entity, Object> dataFunction, DataFormat format, double width, HorizontalOrientation orientation)
		{
			Name = name;
			DisplayName = name;
			GetDataFunction = dataFunction;
			GetColorFunction = null;
			Format = format;
			Width = width;
			Orientation = orientation;
		}
	}
}
