using System;

namespace RENVETIX.MiniRtfParser {
  /// <summary>
  /// an entry in a table mapping RTF keywords to the way they are handled.  The KeywordEntry class
  /// encapsulates three delegates:  a Func to skip the keyword depending on some external test (typically, the current Destination state),
  /// an optional preparatory Action, and the Action taken if the keyword is not skipped.
  /// </summary>
  class KeywordEntry {
    /// <summary>
    /// Checked first on every Execute; when it returns true, neither the start action nor the main
    /// action runs.
    /// </summary>
    readonly Func<bool> SkipTest; //testing this is how we decide whether to skip this keyword
    /// <summary>
    /// Defaults to a no-op so Execute can call it without a null check; the constructor only
    /// replaces it when a start action is given.
    /// </summary>
    readonly Action StartAction = () => {}; //we may need to take a preparatory action before parsing this particular keyword
    readonly Func<int, ErrorCode> Action;

    /// <summary>
    /// the constructor just populates the three delegates
    /// </summary>
    /// <param name="skipTest">The test for determining whether the keyword's body should be skipped</param>
    /// <param name="startAction">An action to be taken prior to parsing the keyword.  This will be null for most keywords</param>
    /// <param name="action">The action to be taken upon the actual processing of an instance of the keyword.  This is called
    /// only if the skipTest evaluates to false</param>
    internal KeywordEntry(Func<bool> skipTest, Action startAction, Func<int, ErrorCode> action) {
      this.SkipTest = skipTest;
      this.Action = action;
      if (startAction != null)
        this.StartAction = startAction;
    }

    /// <summary>
    /// calls each of the delegates in turn
    /// </summary>
    /// <returns>an ErrorCode indicating how things went</returns>
    internal ErrorCode Execute(int? param) {
      // A skipped keyword still reports EcOK, so skipping never counts as an error.
      if (this.SkipTest()) return ErrorCode.EcOK;
      StartAction();
      // A keyword written without a parameter reaches the action as 0, so "no parameter" and an
      // explicit zero look the same to every handler.
      return Action(param ?? 0);
    }
  }
}
