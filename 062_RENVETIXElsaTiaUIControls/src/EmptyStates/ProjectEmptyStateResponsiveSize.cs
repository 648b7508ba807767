/*
 * Two responsive sizes, Normal and Narrow, for the project empty state.
 */
namespace RENVETIX.ElsaTia.UI.Controls.EmptyStates;

public enum ProjectEmptyStateResponsiveSize
{
    Normal,
    Narrow
}
