namespace RENVETIX.ElsaTia.Common.Pdf.Model;

/// <summary>
/// Only one direction is defined; LeftToRight_TopToBottom is another name for Latin.
/// </summary>
public enum ReadingDirection
{
    Latin,
    LeftToRight_TopToBottom = Latin
}
