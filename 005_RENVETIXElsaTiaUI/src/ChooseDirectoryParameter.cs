/*
 * Adds warning and error path-length thresholds, each paired with its own message, to the base
 * filename parameters.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
   public class ChooseDirectoryParameter : BaseFilenameParameters
   {
      public int PathTooLongWarnLength;
      public UiString PathTooLongWarnMessage;

      public int PathTooLongeErrorLength;
      public UiString PathTooLongErrorMessage;
   }
}
