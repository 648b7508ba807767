namespace RENVETIX.ElsaTia.UI.Controls.Lists
{
    public enum DetailsState
    {
        NoDetails,
        Diagram,
        Preview,
        Comment
    }
}
