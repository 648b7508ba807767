namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// Dispatch ids of the ambient properties and stock properties that a container answers or
  /// receives (values of olectl.h and mshtmdid.h).
  /// </summary>
  public static class DISPID
  {
    public const int READYSTATE = -525;

    public const int AMBIENT_BACKCOLOR = -701;
    public const int AMBIENT_DISPLAYNAME = -702;
    public const int AMBIENT_FONT = -703;
    public const int AMBIENT_FORECOLOR = -704;
    public const int AMBIENT_LOCALEID = -705;
    public const int AMBIENT_MESSAGEREFLECT = -706;
    public const int AMBIENT_SCALEUNITS = -707;
    public const int AMBIENT_TEXTALIGN = -708;
    public const int AMBIENT_USERMODE = -709;
    public const int AMBIENT_UIDEAD = -710;
    public const int AMBIENT_SHOWGRABHANDLES = -711;
    public const int AMBIENT_SHOWHATCHING = -712;
    public const int AMBIENT_DISPLAYASDEFAULT = -713;
    public const int AMBIENT_SUPPORTSMNEMONICS = -714;
    public const int AMBIENT_AUTOCLIP = -715;
    public const int AMBIENT_APPEARANCE = -716;
    public const int AMBIENT_CODEPAGE = -725;
    public const int AMBIENT_PALETTE = -726;
    public const int AMBIENT_CHARSET = -727;
    public const int AMBIENT_TRANSFERPRIORITY = -728;
    public const int AMBIENT_RIGHTTOLEFT = -732;
    public const int AMBIENT_TOPTOBOTTOM = -733;
    public const int AMBIENT_DLCONTROL = -5512;
    public const int AMBIENT_USERAGENT = -5513;
  }
}
