/*
 * Describes one paper source by its id, display name, state, whether it is configured and when it
 * was last checked, and copies these to and from the matching message type.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.PaperSearch;

public struct SourceInfo
{
  public SourceInfo(
    string id,
    string displayName,
    State state,
    bool configured,
    string lastCheckedAt)
  {
    Id = id;
    DisplayName = displayName;
    State = state;
    Configured = configured;
    LastCheckedAt = lastCheckedAt;
  }

  public string Id { get; set; }
  public string DisplayName { get; set; }
  public State State { get; set; }
  public bool Configured { get; set; }
  /// <summary>
  /// LastCheckedAt stays as plain text and is never parsed here.
  /// </summary>
  public string LastCheckedAt { get; set; }

  public Actions.SourceInfo ToProtobuf()
  {
    return new Actions.SourceInfo
    {
      Id = Id ?? string.Empty,
      DisplayName = DisplayName ?? string.Empty,
      State = (Actions.SourceInfo.Types.State)State,
      Configured = Configured,
      LastCheckedAt = LastCheckedAt ?? string.Empty
    };
  }

  public static SourceInfo FromProtobuf(Actions.SourceInfo sourceInfo)
  {
    return new SourceInfo(
      sourceInfo.Id,
      sourceInfo.DisplayName,
      (State)sourceInfo.State,
      sourceInfo.Configured,
      sourceInfo.LastCheckedAt);
  }
}
