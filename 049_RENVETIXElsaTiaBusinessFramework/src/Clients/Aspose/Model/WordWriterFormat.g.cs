#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model {

  #region Enums
  /// <summary>
  /// Supported Word document formats
  /// </summary>
  public enum WordWriterFormat {
    [pbr::OriginalName("DOC")] Doc = 0,
    [pbr::OriginalName("DOCX")] Docx = 1,
    [pbr::OriginalName("PDF")] Pdf = 2,
    /// <summary>
    /// Supported by OpenOffice Native Format
    /// </summary>
    [pbr::OriginalName("OPEN_OFFICE_WRITER")] OpenOfficeWriter = 3,
    [pbr::OriginalName("HTML")] Html = 4,
  }

  #endregion

}

#endregion Designer generated code
