/*
 * Enumerations shared by the converters: error codes passed to IConverterCallback.Exception,
 * target formats for report and spreadsheet export, text alignment, and numeric codes for time,
 * date and cell types. Several members have explicit values, so reordering them changes nothing,
 * but renumbering does.
 */
#nullable enable
using System;

namespace RENVETIX.ElsaTia.AsposeExtensions;

// this return codes etc.
public enum Exceptions
{
	PRE97 = 0,
	UNKNOWNFORMAT,
	CANTPARSE,
	ASSETERROR,
	FINALIZEERROR,
	SOMEIMAGES,
	ALLIMAGES,
	XMLMALFORMED,
	PROTECTED,
	CONTAINSMULTIMEDIA,
	CONTAINSPDF,
	CONTAINSMEDIAANDPDF,
	OUTOFMEMORY,
	CHANGEDDOCUMENT
}

public enum RENVETIXDocFormats
{
	REPORTDOC,
	REPORTDOCX,
	REPORTPDF,  
	REPORTOPENOFFICE,
	REPORTHTML  
}

public enum HorizontalOrientation
{
	Left,
	Center,
	Right
}

public enum TimeFormat
{
    HalfDay = 18,
    HalfDaySeconds = 19,
    FullDay = 20,
    FullDaySeconds = 21,
    DateTime = 22
}

public enum DateFormat
{
    Default = 14,
    Short = 15,
    DayMonth = 16,
    MonthDay = 17
}

public enum SpreadSheetFormats
{
	EXCELXML,
	EXCEL,
	CSV,
	OPENOFFICE
}
	
public enum SpreadSheetCellTypes
{
	CellTypeString,
	CellTypeInteger,
	/// <summary>
	/// Members without an initializer follow the previous value, so CellTypeString is 0 and
	/// CellTypeInteger is 1; the explicit values are not in ascending order.
	/// </summary>
	CellTypeFloat = 4,
	CellTypeDate = 15,
	CellTypeCurrency = 6,
	CellTypePercentage = 9
}
