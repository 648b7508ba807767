namespace RENVETIX.ElsaTia.Com.StructuredStorage
{
  /// <summary>
  /// Origin of IStream.Seek: start of the stream, current position or end (Windows SDK values).
  /// </summary>
  public enum STREAM_SEEK
  {
    SET = 0,
    CUR = 1,
    END = 2,
  }
}
