
namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// internal interface to be implemented by all LocationTypes to provide
    /// information to be shown on status line, etc. 
    /// </summary>
    internal interface ILocationDescription
    {
        /// <summary>
        /// Text for status display: the whole location, its start, its end and its extent.
        /// </summary>
        string LocationDescription { get; }

        string StartDescription { get; }

        string EndDescription { get; }

        string ExtentDescription { get; }
    }
}
