namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
/// Which codes a code co-occurrence table opens with.
/// </summary>
public enum CodeCoocurrenceSelectionType
{
    All,
    AllAsync,
    Codes,
    Folder,
    MatchingOnlyAsync,
    OnlySelection,
    PairCoocurrenceAnd,
    RadioButtonToCross,
    Row,
    SelectedCodesWithAll,
    Selection
}
