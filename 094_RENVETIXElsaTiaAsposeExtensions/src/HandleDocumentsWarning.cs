/*
 * Receives Aspose.Words warnings and discards every one without acting on it.
 */
using Aspose.Words;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class HandleDocumentsWarning : IWarningCallback
    {
        public void Warning(WarningInfo info) { }
    }
}
