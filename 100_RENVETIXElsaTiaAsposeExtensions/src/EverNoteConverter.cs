namespace RENVETIX.ElsaTia.AsposeExtensions
{
    /// <summary>
    /// Class EverNoteConverter.
    /// </summary>
    /// <seealso cref="RENVETIX.ATLASti.AsposeExtensions.RENVETIXConverter" />
    public class EverNoteConverter : RENVETIXConverter
    {
    }
}
