/*
 * Accepts Aspose.Words warnings and discards every one of them.
 */
using Aspose.Words;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class HandleDocumentsWarning : IWarningCallback
    {
        public void Warning(WarningInfo info)
        {
            // Do nothing.
        }

    }
}
