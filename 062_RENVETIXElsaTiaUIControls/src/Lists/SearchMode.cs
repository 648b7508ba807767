/*
 * Three search levels, None, Simple and Advanced, numbered zero to two.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public enum SearchMode
{
    None,
    Simple,
    Advanced
}
