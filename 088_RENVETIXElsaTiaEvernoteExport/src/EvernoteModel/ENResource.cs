/*
 * Declares the contract for note resources that can export themselves to a file, and marks whether
 * each is embedded or a separate resource.
 */
#region

using Evernote.ZENTEREX.Type;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

#endregion

namespace RENVETIX.ElsaTia.EvernoteExport.EvernoteModel
{
  public interface IResource
  {
    string Filename { get; }
    string ValidFilename { get; }
    string MimeType { get; }
    long ContentSize { get; }
    byte[] ContentHash { get; }
    ResourceType ResourceType { get; }
    /// <summary>
    /// Resolution is queried here and set by passing the resolved object in.
    /// </summary>
    bool IsResolved();
    void ResourceResolved(object resolvedObject);

    /// <returns>Exported Filename</returns>
    string ExportResource(string exportDirectory);
  }

  public enum ResourceType
  {
    Embedded,
    Resource
  }
}
