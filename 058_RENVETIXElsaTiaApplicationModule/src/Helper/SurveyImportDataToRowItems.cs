/*
 * Turns parsed survey import data, one SurveyColumnContents per column label, into one dialog row
 * item per column, all built in the constructor. Each row gets its column's header and body cells,
 * the view model as parent, and the shared column type list. It also gets the type the options
 * assign to its label, both as an enum index and as the matching text element. Callers read the
 * finished rows from RowItems.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.SurveyImport.ViewModels;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport.Helper;
public class SurveyImportDataToRowItems
{
    #region Constructor
    public SurveyImportDataToRowItems((SurveyImportOptions options, Dictionary<string, SurveyColumnContents> data) data, ObservableCollection<SurveyColumnTypeBaseElement> columnTypes, SurveyImportDialogViewModel vm)
    {
        // On a newly constructed instance RowItems has no initializer, so this branch creates the
        // empty collection that GenerateRowItems fills.
        if (RowItems == null)
        {
            RowItems = [];
        }
        else
        {
            RowItems.Clear();
        }
        GenerateRowItems(data, columnTypes, vm);
    }
    #endregion
    #region Functions
    #region Non TP
    private void GenerateRowItems((SurveyImportOptions options, Dictionary<string, SurveyColumnContents> data) data, ObservableCollection<SurveyColumnTypeBaseElement> columnTypes, SurveyImportDialogViewModel vm)
    {
        // Rows are added in the dictionary's enumeration order.
        foreach (KeyValuePair<string, SurveyColumnContents> entry in data.data)
        {
            var rowItem = new SurveyDialogRowItem
            {
                ParentViewModel = vm
            };

            FillBodyRowContent(rowItem, entry.Value);
            rowItem.Header = entry.Value.HeaderRowContent;
            rowItem.ColumnLabel = entry.Key;
            // A label with no entry in ColumnTypesByLabel gets index 0 and the "Undefined" text;
            // if no text element carries that text, CurrentColumnType stays null.
            rowItem.CurrentColumnTypeIndex = GetCurrentSurveyColumnIndex(data.options, entry.Key);
            rowItem.CurrentColumnType = GetCurrentSurveyColumnTypeElement(GetCurrentSurveyColumnType(data.options, entry.Key), columnTypes);
            rowItem.ColumnTypes = columnTypes;
            RowItems.Add(rowItem);
        }
    }

    private SurveyColumnTypeText GetCurrentSurveyColumnTypeElement(string type, ObservableCollection<SurveyColumnTypeBaseElement> columnTypes)
    {
        // Only text elements are compared, and the first one whose Text matches is returned;
        // string.Equals here is ordinal and case-sensitive.
        foreach (SurveyColumnTypeText entry in columnTypes.OfType<SurveyColumnTypeText>())
        {
            if (entry.Text.Equals(type))
            {
                return entry;
            }
        }

        return null;
    }

    private int GetCurrentSurveyColumnIndex(SurveyImportOptions options, string columnLetter)
    {
        int returnValue = 0;
        if (options.ColumnTypesByLabel.TryGetValue(columnLetter, out SurveyColumnType value))
        {
            // The index is the enum's underlying integer, so a type whose value is 3 yields index
            // 3.
            returnValue = (int)value;
        }
        return returnValue;
    }

    private string GetCurrentSurveyColumnType(SurveyImportOptions options, string columnLetter)
    {
        // Fallback text, used when the options hold no type for this label.
        var returnValue = "Undefined".NlsNeutral();
        if (options.ColumnTypesByLabel.TryGetValue(columnLetter, out SurveyColumnType value))
        {
            var helper = new SurveyColumnTypeHelper();
            returnValue = helper.GetColumnTypeAsText(value);
        }

        return returnValue;
    }

    private void FillBodyRowContent(SurveyDialogRowItem rowItem, SurveyColumnContents value)
    {
        foreach (string row in value.BodyRowContents)
        {
            rowItem.BodyRowContent.Add(row);
        }

        // Body shows only the first cell; with no cells it keeps its initial value.
        if (rowItem.BodyRowContent.Count > 0)
        {
            rowItem.Body = rowItem.BodyRowContent[index: 0];
        }
    }
    #endregion
    #endregion
    #region Properties
    public ObservableCollection<SurveyDialogRowItem> RowItems { get; set; }

    #endregion
}
