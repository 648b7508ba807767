namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{
    /// <summary>
    /// Base class of all warnings that occur while importing a project
    /// </summary>
    public abstract class QDPXImportWarning : QDPXWarning
    {
        /// <summary>
        /// Ctor for QDPXImportWarning
        /// </summary>
        protected QDPXImportWarning()
        {
        }
    }
}
