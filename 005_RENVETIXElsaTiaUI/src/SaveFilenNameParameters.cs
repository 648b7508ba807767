using System.IO;

namespace RENVETIX.ElsaTia.UI
{
   /// <summary>
   /// This class stores all parameters for OpenFileDialog and SaveFileDialog.
   /// By using this as a single parameter in our filterbased implementation, we also can control the defaults for specific
   /// contexts.
   /// </summary>
   public class SaveFilenNameParameters : FilenameParameters
   {
      /// <summary>
      /// Gets or sets proposed name for the file. This is filled in the title.
      /// If there is no desired filename set DesiredFilename to null.
      /// </summary>
      /// <value>The name of the entity.</value>
      private string _EntityName;
      public string EntityName
      {
         get { return _EntityName; }
         set
         {
            // Goes through VaildFileName but, unlike DesiredFileName, is not cut to
            // MaxFilenameLength.
            _EntityName = VaildFileName(value);
         }
      }

      /// <summary>
      /// Gets or sets a value indicating whether the target file may be overridden (for SaveDialog only).
      /// </summary>
      /// <value><c>true</c> if [override prompt]; otherwise, <c>false</c>.</value>
      public bool OverridePrompt = true;
      public string Head;
      public string Tail;

      /// <summary>
      /// Gets a value indicating whether specification is valid.
      /// </summary>
      /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
      public bool IsValid
      {
         // Valid when DesiredFileName is set, or else when both EntityName and DefaultExtension
         // are set. Call SetFileExtension first when only a filter supplies the extension.
         get
         {
            if (string.IsNullOrEmpty(DesiredFileName))
            {
               if (string.IsNullOrEmpty(EntityName) || string.IsNullOrEmpty(DefaultExtension))
               {
                  return false;
               }
               return true;
            }
            return true;
         }

      }

      /// <summary>
      /// Gets the base name of the file.
      /// If EntityeName is valid return this one. Otherwise the basefile name portion
      /// of the DefaultFilename.
      /// If all is empty return empty string.
      /// </summary>
      /// <value>The name of the base file.</value>
      public string BaseFileName
      {
         // EntityName wins. Otherwise the name of DesiredFileName without extension is used, so
         // "C:\d\report.csv" gives "report", and a null name gives null.
         get
         {
            if (string.IsNullOrEmpty(EntityName))
            {
               return Path.GetFileNameWithoutExtension(DesiredFileName);
            }

            return EntityName;
         }
      }
   }

}
