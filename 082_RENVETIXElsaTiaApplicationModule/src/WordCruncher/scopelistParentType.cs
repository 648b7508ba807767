/*
 * The control that hosts a scope list, with explicit values from zero to four.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public enum ScopeListParentType
    {
        WordCruncher = 0,
        Concepts = 1,
        OpinionMining = 2,
        InsertQuotations = 3,
        NetworkViewEditor = 4
    }
}
