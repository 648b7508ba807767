namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.ShellProperties;

/// <summary>
/// Native display types of a property description (PROPDESC_DISPLAYTYPE), returned by
/// GetDisplayType.
/// </summary>
public enum PropertyDescriptionDisplayType
{
    PDDT_STRING = 0,
    PDDT_NUMBER = 1,
    PDDT_BOOLEAN = 2,
    PDDT_DATETIME = 3,
    PDDT_ENUMERATED = 4
}
