/*
 * Immutable icon flags for a category of annotations. ShowIcons is true when either flag is set,
 * while track layout and order are fixed at true and zero.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public class AnnotationCategory
{
    public bool ShowEntityIcons { get; }

    public bool ShowUserIcons { get; }
    public bool ShowIcons => ShowEntityIcons || ShowUserIcons;

    public bool LayoutInTracks => true;
    public int Order => 0;

    public AnnotationCategory(bool showEntityIcons, bool showUserIcons) {
        ShowEntityIcons = showEntityIcons;
        ShowUserIcons = showUserIcons;
    }
}
