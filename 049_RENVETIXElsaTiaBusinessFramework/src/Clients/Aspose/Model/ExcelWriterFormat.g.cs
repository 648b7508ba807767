#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model {

  #region Enums
  /// <summary>
  /// Supported Excel spreadsheet formats
  /// </summary>
  public enum ExcelWriterFormat {
    [pbr::OriginalName("XML")] Xml = 0,
    [pbr::OriginalName("CSV")] Csv = 1,
    [pbr::OriginalName("OPEN_OFFICE")] OpenOffice = 2,
  }

  #endregion

}

#endregion Designer generated code
