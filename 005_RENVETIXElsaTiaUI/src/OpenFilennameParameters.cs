namespace RENVETIX.ElsaTia.UI
{
   
   public class OpenFilennameParameters : FilenameParameters
   {
      /// <summary>
      /// Gets or sets a value indicating whether to de-reference shortcuts.
      /// </summary>
      /// <value><c>true</c> if de-reference links; otherwise, <c>false</c>.</value>
      public bool DereferenceLinks = true;

      /// <summary>
      /// Unlike the save variant, always true.
      /// </summary>
      public bool IsValid => true;


      /// <summary>
      /// Open dialogs require the file to exist by default.
      /// </summary>
      public OpenFilennameParameters()
      {
         CheckFileExists = true;
      }
   }
}
