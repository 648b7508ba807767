/*
 * Captures availability, size and location of one content entry once, at construction, for
 * display; the values don't follow later changes to the content.
 */
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal {
  public class MediaContentHandleViewModel {
    public bool Available { get; }

    public long Size { get; }

    public string Location { get; }

    public MediaContentHandleViewModel(IContentReadAccess readAccessor) {
      Available = readAccessor.ContentExists();
      var handle = readAccessor.Handle;
      this.Size = handle.ContentsSize;
      Location = handle.ContentLocation;
    }
  }
}
