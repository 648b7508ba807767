using NLog;
using Aspose.Words;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText
{
    public class HandleDocumentWarnings : IWarningCallback
    {
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        public void Warning(WarningInfo info)
        {
            // We can use this method to track warnings that occur during document processing.
            if (info.WarningType == WarningType.FontSubstitution)
            {
                // Only font substitution warnings are logged; every other warning type is ignored.
                Log.Warn(info.Description);
            }
        }
    }
}
