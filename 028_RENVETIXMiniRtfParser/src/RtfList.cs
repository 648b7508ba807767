/*
 * Models a parsed RTF list as its own property dictionary plus an ordered stack of levels, each
 * with its own properties; AddLevel appends, CurrentLevel returns the newest.
 */
using System.Collections.Generic;

namespace RENVETIX.MiniRtfParser
{
  class RtfListLevel
  {
    internal Dictionary<string, RtfPropertyValue> Properties = new Dictionary<string, RtfPropertyValue>();
  }

  class RtfList
  {
    readonly List<RtfListLevel> Levels = new List<RtfListLevel>();
    internal Dictionary<string, RtfPropertyValue> Properties = new Dictionary<string, RtfPropertyValue>();

    /// <summary>
    /// Adds a level, which becomes the current one.
    /// </summary>
    internal RtfListLevel AddLevel()
    {
      var level = new RtfListLevel();
      Levels.Add(level);
      return level;
    }

    internal RtfListLevel CurrentLevel
    {
      get
      {
        var top = Levels.Count-1;
        // Null until AddLevel has been called once.
        return top < 0 ? null : Levels[Levels.Count-1];
      }
    }
  }
}
