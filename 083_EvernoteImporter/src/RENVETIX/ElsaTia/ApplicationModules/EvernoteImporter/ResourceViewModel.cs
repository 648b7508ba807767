/*
 * Wraps one Evernote resource as a leaf node of the import tree, named after its file and shown
 * with a small icon chosen from its MIME type.
 */
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter;

public class ResourceViewModel : EvernoteImportTreeViewModel {

    #region Constructor

    public ResourceViewModel(
        EvernoteImportTreeViewModel parent, 
        IResource resource) : base(parent) {
        Resource = resource;
        // Only the file name part of ValidFilename is kept, without any directory.
        Name = new FileInfo(Resource.ValidFilename).Name;
        // Resources are leaves: the dummy child is removed here and LoadChildren adds nothing.
        RemoveDummyChild();
    }

    #endregion

    #region Overridden Methods

    public override void LoadChildren() {
        
    }

    #endregion

    #region Public Properties

    public IResource Resource { get; }

    public BitmapSource Icon {
        get {
            return IconLoader.GetImageSource(Size.Small, GetIconPath());
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// The top-level MIME type picks a document icon; otherwise a pdf subtype gets the PDF icon and
    /// anything else the generic resource icon.
    /// </summary>
    private string GetIconPath() {
        string? mimeType = Resource.MimeType;
        if (mimeType == null) {
            return "UI/Commands/Note".NlsNeutral();
        }
        string[] splitted = mimeType.Split('/');
        // Values without exactly one slash, such as "image" or "a/b/c", get the notebook icon.
        if (splitted.Count() != 2) {
            return "UI/Commands/Notebook".NlsNeutral();
        }
        string? type = null;
        // Matching ignores case, so "Image/PNG" gets the graphic icon.
        switch (splitted[0].ToLower()) {
            case "image":
                type = "UI/Entities/GraphicDocument".NlsNeutral();
                break;
            case "audio":
                type = "UI/Entities/AudioDocument".NlsNeutral();
                break;
            case "video":
                type = "UI/Entities/VideoDocument".NlsNeutral();
                break;
            case "text":
                type = "UI/Entities/TextDocument".NlsNeutral();
                break;
            default:
                type = null;
                break;
        }
        if (type == null) {
            // For example, "application/pdf" gets the PDF icon, while "application/zip" gets the
            // resource icon.
            if (splitted[1].ToLower() == "pdf".NlsNeutral()) {
                type = "UI/Entities/PDFDocument".NlsNeutral();
            }
            else {
                type = "UI/Commands/NoteResource".NlsNeutral();
            }
        }
        return type;
    }

    #endregion
}
