/*
 * Exports a list of concept objects to an Xlsx file. InternalExecute calls CreateExcel, which
 * builds a workbook with one sheet: a header row, then one row per concept, each followed by one
 * row per noun phrase. It hands the workbook's XMLFile to the Aspose exporter under the given file
 * name and returns the exporter's result.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts;

public class ConceptsListExportAction : ProjectBusinessAction<RENVETIXExcelWriterResult, NoExecuteParameters>
{
    /// <summary>
    /// Items are read as dynamic, so each must expose Name, Count and Phrases, and each phrase must
    /// expose Name and Count; if one is missing, the call fails only at run time.
    /// </summary>
    private IReadOnlyList<object> ConceptsList;
    private string ExportFileName;
    
    public ConceptsListExportAction(ProjectSession session, IReadOnlyList<object> list, string fileName) : base(session)
    {
        ConceptsList = list;
        ExportFileName = fileName;
    }
    
    protected override TransactionRequirementEnum TransactionRequirement { get { return TransactionRequirementEnum.ActionBased; }}

    protected override RENVETIXExcelWriterResult InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        var excelExport = new AsposeExcelExporter(CreateExcel(), ExportFileName, SpreadSheetFormats.Xlsx);
        excelExport.Export();
        return excelExport.Result;
    }
    
    public string CreateExcel()
    {
        var workbook = new WorkBook();
        // Any failure while building the workbook is passed on to the caller, so no empty
        // result is handed to the exporter.
        var sheetConcepts = workbook.NewSheet("Sheet".NlsNeutral());
        WriteHeader(sheetConcepts);
        //fill Concepts
        foreach (dynamic concept in ConceptsList)
        {
            WriteConcept(sheetConcepts, concept);
        }
        // Sheet data is written before the workbook's own data, and only after every concept row
        // has been written.
        sheetConcepts.WriteData();
        workbook.WriteData();
        return workbook.XMLFile;
    }

    private void WriteHeader(WorkSheet sheet)
    {
        var row = sheet.NewFrozenRow();
        // Column widths are 22, 22 and 11, so the two Count columns line up.
        row.AddBoldCell("Concept".NlsNeutral(), 22);
        row.AddBoldCell("Noun Phrases".NlsNeutral(), 22);
        row.AddBoldCell("Count".NlsNeutral(), 11);

        row.WriteData();
    }

    /// <summary>
    /// For a concept "A" with Count 5 and two phrases, this writes "A | empty | 5", then two rows
    /// with the first column empty, each holding a phrase name and its count.
    /// </summary>
    private void WriteConcept(WorkSheet sheet, dynamic concept)
    {
        var row = sheet.NewRow();

        row.AddCell(concept.Name);
        row.AddEmptyCell();
        // Count goes into a text-format cell of width 11, right-aligned under the Count header.
        row.AddCell(concept.Count, 11, 0, CellFormat.Text, HorizontalAlignment.Right);
        row.WriteData();

        foreach (var phrase in concept.Phrases)
        {
            row = sheet.NewRow();
            row.AddEmptyCell();
            row.AddCell(phrase.Name);
            row.AddCell(phrase.Count, 11, 0, CellFormat.Text, HorizontalAlignment.Right);
            row.WriteData();
        }
    }
}
