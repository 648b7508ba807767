/*
 * Holds the parser's per-group state: property dictionaries for the document, section, paragraph
 * and character contexts, plus the reading, destination and destination-action modes. Groups nest
 * through a chain of saved snapshots. Push stores a copy of the active state beneath it, and Pop
 * makes the parser's current state that copy, discarding changes made inside the group.
 */
using System.Collections.Generic;

namespace RENVETIX.MiniRtfParser
{
  class RtfState
  {
    Dictionary<MainPropertyContext, Dictionary<string, RtfPropertyValue>> _Properties;
    Dictionary<MainPropertyContext, Dictionary<string, RtfPropertyValue>> Properties {
      // Created lazily with exactly four contexts; asking PropertyDictionary for any other context
      // throws KeyNotFoundException.
      get { if (_Properties != null) return _Properties;
        _Properties = new Dictionary<MainPropertyContext, Dictionary<string, RtfPropertyValue>>();
         foreach(var context in
          new[] { MainPropertyContext.Document, MainPropertyContext.Section, MainPropertyContext.Paragraph, MainPropertyContext.Character}) {
            _Properties[context] = new Dictionary<string, RtfPropertyValue>();
        }
        return _Properties;
      }
    }
    private InternalState _InternalState = InternalState.IsNorm;
    internal InternalState InternalState { set { _InternalState = value; } get { return _InternalState; } }
    private DestinationState _DestinationState = DestinationState.DsNorm;
    internal DestinationState DestinationState { set { _DestinationState = value; } get { return _DestinationState; } }
    private DestinationAction _DestinationAction = DestinationAction.Unspecified;
    internal DestinationAction DestinationAction { set { _DestinationAction = value; } get { return _DestinationAction; } }

    RtfState PreviousState;  // only existing when in some saved position inside a nest
    int Level;

    public RtfState() { }

    /// <summary>
    /// Builds new dictionaries but shares the RtfPropertyValue objects. Adding or clearing keys in
    /// one state is not seen by the other. PreviousState is linked afterwards.
    /// </summary>
    public RtfState(RtfState rtfState) : this() {
      CopyProperties(rtfState.Properties);
      this._InternalState = rtfState._InternalState;
      this._DestinationState = rtfState._DestinationState;
      this._DestinationAction = rtfState._DestinationAction;
      this.Level = rtfState.Level;
    }

    private void CopyProperties(Dictionary<MainPropertyContext, Dictionary<string, RtfPropertyValue>> sourceProperties) {
        foreach (var kvp in sourceProperties) {
          var destDict = this.Properties[kvp.Key];
          foreach (var propKV in kvp.Value) {
            destDict[propKV.Key] = propKV.Value;
          }
      }
    }

    internal int GroupLevel { get { return Level; } }
    internal Dictionary<string, RtfPropertyValue> PropertyDictionary(MainPropertyContext context) {
      return Properties[context];
    }

    internal bool AtTop {get { return PreviousState == null; }}

    /// <summary>
    /// we create a new reference to the active state, and place it under the active state in the stack.
    /// </summary>
    /// <returns>ErrorCode.EcOK</returns>
    internal ErrorCode Push() {
      // Example: at Level 0, Push saves copy C0 and sets Level 1. A second Push saves C1 at Level
      // 1, links C0 under it, and sets Level 2.
      var toBeCurrent = new RtfState(this);  
      EstablishPreviousState(toBeCurrent);
      _DestinationAction = DestinationAction.Unspecified;
      _InternalState = InternalState.IsNorm;
      Level++;
      return ErrorCode.EcOK;
    }

    private void EstablishPreviousState(RtfState newPrevState) {
      // with an eye toward pushing, popping stuff
      var oldPrev = PreviousState;
      PreviousState = newPrevState;
      if(oldPrev!=null)
        newPrevState.PreviousState = oldPrev;
    }

    /// <summary>
    /// we remove the top element of the stack, and apply its contents to the active state.
    /// </summary>
    /// <returns>ErrorCode.EcOK</returns>
    internal ErrorCode Pop(MiniRtfParser parser) {
      // Level 0 has no snapshot to return to. Continuing the example, Pops return C1, then C0,
      // then underflow.
      if (Level == 0)
        return ErrorCode.EcStackUnderflow;
      parser.CurrentState = PreviousState;
      return ErrorCode.EcOK;
    }
  }
}
