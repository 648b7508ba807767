namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// Virtual-key codes, Windows SDK values (LBUTTON is the SDK's VK_LBUTTON).
/// </summary>
public enum VirtualKey
{
    LBUTTON = 0x01,
    VK_TAB = 0x09,
    VK_LEFT = 0x25,
    VK_UP = 0x26,
}
