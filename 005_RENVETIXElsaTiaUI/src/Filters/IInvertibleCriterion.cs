namespace RENVETIX.ElsaTia.UI.Filters
{
    /// <summary>
    /// A criterion whose test can be turned into its opposite.
    /// </summary>
    public interface IInvertibleCriterion
    {
        bool IsInverted { get; set; }
    }
}
