#region

using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.UI;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding;

/// <summary>
/// Last page of AI coding: what the run did (analyzed documents, new codes, newly coded
/// quotations) and the codes and documents that got the most codings.
/// </summary>
public class CodingSummaryViewModel : OpenAIBasePageViewModel
{
    /// <summary>
    /// How many codes and documents the two top lists show.
    /// </summary>
    private const int TopCount = 5;

    private int _NumberOfAnalyzedDocuments;
    private int _NumberOfNewCodes;
    private int _NumberOfCodedQuotations;
    private List<SummaryItem> _MostAppliedCodes;
    private List<SummaryItem> _MostCodedDocuments;
    private bool _IsReported;

    public CodingSummaryViewModel(OpenAIToolConfiguration configuration) : base(configuration)
    {
        CloseCommand = new GenericCommand(CloseCommand_Execute);
    }

    public int NumberOfAnalyzedDocuments
    {
        get => _NumberOfAnalyzedDocuments;
        private set { _NumberOfAnalyzedDocuments = value; OnPropertyChanged(nameof(NumberOfAnalyzedDocuments)); }
    }

    public int NumberOfNewCodes
    {
        get => _NumberOfNewCodes;
        private set { _NumberOfNewCodes = value; OnPropertyChanged(nameof(NumberOfNewCodes)); }
    }

    public int NumberOfCodedQuotations
    {
        get => _NumberOfCodedQuotations;
        private set { _NumberOfCodedQuotations = value; OnPropertyChanged(nameof(NumberOfCodedQuotations)); }
    }

    /// <summary>
    /// The codes applied most often, most first.
    /// </summary>
    public List<SummaryItem> MostAppliedCodes
    {
        get => _MostAppliedCodes;
        private set { _MostAppliedCodes = value; OnPropertyChanged(nameof(MostAppliedCodes)); }
    }

    /// <summary>
    /// The documents with the most newly coded quotations, most first.
    /// </summary>
    public List<SummaryItem> MostCodedDocuments
    {
        get => _MostCodedDocuments;
        private set { _MostCodedDocuments = value; OnPropertyChanged(nameof(MostCodedDocuments)); }
    }

    /// <summary>
    /// Reads the figures from the coding results of the configuration; the first time it also
    /// reports them.
    /// </summary>
    public void SetData()
    {
        var quotationCodes = Configuration.QuotationsCodes ?? new();

        NumberOfAnalyzedDocuments = Configuration.ContentList?.Count ?? 0;
        NumberOfNewCodes = Configuration.NewCodesCreated?.Count ?? 0;
        NumberOfCodedQuotations = quotationCodes.Count;

        MostAppliedCodes = quotationCodes.Values
            .SelectMany(codes => codes)
            .GroupBy(code => code)
            .OrderByDescending(group => group.Count())
            .ThenBy(group => group.Key)
            .Take(TopCount)
            .Select((group, index) => new SummaryItem(group.Key, group.Count(), index + 1))
            .ToList();

        MostCodedDocuments = quotationCodes.Keys
            .Where(quotation => quotation.Source != null)
            .GroupBy(quotation => quotation.Source.Name)
            .OrderByDescending(group => group.Count())
            .ThenBy(group => group.Key)
            .Take(TopCount)
            .Select((group, index) => new SummaryItem(group.Key, group.Count(), index + 1))
            .ToList();

        if (!_IsReported)
        {
            _IsReported = true;
            OpenAIStatistics.ReportOpenAICodingSummary(NumberOfAnalyzedDocuments, NumberOfNewCodes, NumberOfCodedQuotations);
        }
    }

    #region CloseCommand

    public static readonly DependencyProperty CloseCommandProperty = DependencyProperty.Register(nameof(CloseCommand), typeof(GenericCommand), typeof(CodingSummaryViewModel));
    public GenericCommand CloseCommand
    {
        get => (GenericCommand)GetValue(CloseCommandProperty);
        set => SetValue(CloseCommandProperty, value);
    }

    private void CloseCommand_Execute() => CloseTriggered();

    #endregion
}
