namespace RENVETIX.ElsaTia.UI;

/// <summary>
/// Marks a target of the create-free-codes service that creates free codes in its own way (a
/// network editor places them as nodes), so that the general implementation steps back for it.
/// </summary>
public interface IHandleCreateFreeCodes
{
}
