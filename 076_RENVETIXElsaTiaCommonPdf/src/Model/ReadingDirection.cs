namespace RENVETIX.ElsaTia.Common.Pdf.Model;

/// <summary>
/// Only one direction is defined.
/// </summary>
public enum ReadingDirection
{
    Latin
}
