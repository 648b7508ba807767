using System;
using System.Windows;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// Resolved cell-element styles for the four <see cref="SurveyCellPresentation"/>
/// variants. The single place that turns a presentation into its WPF style.
/// </summary>
/// <remarks>
/// Plain resource lookups at <see cref="FromResources"/> time, no layout dependency.
/// </remarks>
internal sealed class SurveyCellStyles
{
    /// <summary>
    /// One style per presentation variant; all four are resolved together so a missing resource
    /// fails at construction rather than at the first cell of that kind.
    /// </summary>
    private readonly Style _selectableText;
    private readonly Style _nonCodableText;
    private readonly Style _rightAlignedText;
    private readonly Style _nonCodableRightAlignedText;

    private SurveyCellStyles(Style selectableText, Style nonCodableText, Style rightAlignedText, Style nonCodableRightAlignedText)
    {
        _selectableText = selectableText;
        _nonCodableText = nonCodableText;
        _rightAlignedText = rightAlignedText;
        _nonCodableRightAlignedText = nonCodableRightAlignedText;
    }

    /// <summary>
    /// Resolves the four cell styles through <paramref name="source"/>'s resource scope.
    /// </summary>
    internal static SurveyCellStyles FromResources(FrameworkElement source)
    {
        // FindResource throws when a key is not found, so the whole lookup fails if any one of the
        // four styles is missing from the scope.
        ArgumentNullException.ThrowIfNull(source);

        return new SurveyCellStyles(
            (Style)source.FindResource("SurveyCellElementStyle".NlsNeutral()),
            (Style)source.FindResource("SurveyNonCodableCellElementStyle".NlsNeutral()),
            (Style)source.FindResource("SurveyRightAlignedCellElementStyle".NlsNeutral()),
            (Style)source.FindResource("SurveyNonCodableRightAlignedCellElementStyle".NlsNeutral()));
    }

    /// <summary>Gets the style for <paramref name="presentation"/>.</summary>
    internal Style For(SurveyCellPresentation presentation) => presentation switch
    {
        SurveyCellPresentation.SelectableText => _selectableText,
        SurveyCellPresentation.NonCodableText => _nonCodableText,
        SurveyCellPresentation.RightAlignedText => _rightAlignedText,
        SurveyCellPresentation.NonCodableRightAlignedText => _nonCodableRightAlignedText,
        _ => throw new NotSupportedException()
    };
}
