/*
 * Logs the description of each font substitution warning Aspose.Words reports while processing a
 * document, and ignores all other warning types.
 */
using NLog;
using Aspose.Words;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText;

public class HandleDocumentWarnings : IWarningCallback
{
   private static readonly Logger Log = LogManager.GetCurrentClassLogger();
   public void Warning(WarningInfo info)
   {
      if (info.WarningType == WarningType.FontSubstitution)
      {
         Log.Warn(info.Description);
      }
   }
}
