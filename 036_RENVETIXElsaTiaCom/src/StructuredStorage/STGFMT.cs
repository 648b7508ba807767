namespace RENVETIX.ElsaTia.Com.StructuredStorage
{
  /// <summary>
  /// Storage file format for StgOpenStorageEx (Windows SDK values).
  /// </summary>
  public enum STGFMT : uint
  {
    STGFMT_STORAGE = 0,
    STGFMT_NATIVE = 1,
    STGFMT_FILE = 3,
    STGFMT_ANY = 4,
    STGFMT_DOCFILE = 5,
  }
}
