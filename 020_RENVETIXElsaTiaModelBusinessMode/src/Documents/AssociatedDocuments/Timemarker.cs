namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;

public partial struct Timemarker
{
  private int Milliseconds;
  private int NaturalTextIndex;

  /// <summary>
  /// timeString is converted at construction, so a bad string fails here and not later.
  /// </summary>
  public Timemarker(string timeString, int index)
  {
    Milliseconds = ToMilliseconds(timeString);
    NaturalTextIndex = index;
  }
}
