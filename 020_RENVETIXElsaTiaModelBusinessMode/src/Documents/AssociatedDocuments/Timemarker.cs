using System;
using System.Globalization;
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

public partial struct Timemarker
{
  /// <summary>
  /// Reads a time mark as transcripts write it, "h:mm:ss", "mm:ss" or with a fraction of a second
  /// after '.', ',' or '-' ("00:01:23.5", "#00:01:23-5#"), or only seconds, optionally in '#', '[ ]' or '( )'.
  /// A text that is no time throws a FormatException.
  /// </summary>
  private static int ToMilliseconds(string timeString)
  {
    if (timeString == null) throw new FormatException();

    var text = timeString.Trim().Trim('#', '[', ']', '(', ')').Trim();

    var lastColon = text.LastIndexOf(':');
    var fractionSeparator = text.IndexOfAny(new[] { '.', ',', '-' }, lastColon < 0 ? 0 : lastColon);
    if (fractionSeparator >= 0)
      text = text.Substring(0, fractionSeparator) + "." + text.Substring(fractionSeparator + 1);

    // Only seconds, or minutes and seconds: TimeSpan would read "01:23" as hours and minutes.
    if (lastColon < 0)
      text = "0:0:" + text;
    else if (text.IndexOf(':') == lastColon)
      text = "0:" + text;

    return (int)TimeSpan.Parse(text, CultureInfo.InvariantCulture).TotalMilliseconds;
  }
}
