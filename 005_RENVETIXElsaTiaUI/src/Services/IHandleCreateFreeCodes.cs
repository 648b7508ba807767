namespace RENVETIX.ElsaTia.UI;

/// <summary>
///     Marks a target that creates free codes itself (the network editor adds them as nodes), so
///     the general <see cref="Services.CreateFreeCodesService"/> implementation steps back for it.
/// </summary>
public interface IHandleCreateFreeCodes
{
}
