namespace RENVETIX.ElsaTia.UI.Controls.Lists
{
    public enum DetailsState
    {
        NoDetails,
        Diagram,
        Preview,
        Comment,
        Visible = Preview, // the quotation preview is shown
        Large = Preview,
        Right = Comment, // the comment panel beside the list
        DetailsPanelOnly = Comment
    }
}
