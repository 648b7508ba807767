using System;
using System.IO;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
   /// <summary>
   /// This class stores all parameters for OpenFileDialog and SaveFileDialog.
   /// By using this as a single parameter in our filterbased implementation, we also can control the defaults for specific
   /// contexts.
   /// </summary>
   public class FilenameParameters : BaseFilenameParameters
   {
      public int MaxPathLength { get; set; } = 254;
      /// <summary>
      /// Gets or sets the default file extension.
      /// Unlike the file type if the default extension will be set. It will be appended if no extension is specified.
      /// </summary>
      /// <value>The default file extension.</value>
      public string DefaultExtension;
      private string _DesiredFileName;

      /// <summary>
      /// Gets or sets the name of the desired file. This is a complete full path.
      /// </summary>
      /// <value>The name of the desired file.</value>
      public string DesiredFileName
      {
         get { return _DesiredFileName; }
         set
         {
            // A value longer than MaxFilenameLength (240) is cut to its first 240 characters
            // before the naming rule runs. For example, 300 characters keep only the first 240.
            if (value != null && value.Length > MaxFilenameLength)
            {
               _DesiredFileName = VaildFileName(value[..MaxFilenameLength]);
            }
            else
            {
               _DesiredFileName = VaildFileName(value);
            }
         }
      }
      /// <summary>
      /// Gets or sets the file type filter.
      /// This a symbolic string that indicates which file types can be specified in the Save-Dialog,
      /// e.g. &quot;Word Documents|*.doc|Excel Worksheets|*.xls&quot;.
      /// </summary>
      /// <value>The file type filter.</value>
      public string FileTypeFilter;
      /// <summary>
      /// Gets or sets the index in the filter.
      /// A-1 indicats that no default index has been determined.
      /// </summary>
      /// <value>The index of the file type filter.</value>
      public int FilterIndex = -1;
      /// <summary>
      /// Gets or sets a value indicating whether the names will be validated.
      /// </summary>
      /// <value><c>true</c> if names should be validated; otherwise, <c>false</c>.</value>
      public bool ValidateNames = true;
      /// <summary>
      /// Gets or sets a value indicating whether we check the complete path and name of a file.
      /// </summary>
      /// <value><c>true</c> if the path must be checked; otherwise, <c>false</c>.</value>
      public bool CheckPathExists = true;

      /// <summary>
      /// If we check for pathexists, this variable indicates if the file must exist in the given directory. This is stronger than Check path exists.
      /// </summary>
      /// <value>If this property is set to <c>true</c> it implies that the value of the property <c>CheckPathExists</c> is set to <c>true</c> as well.</value>
      public bool CheckFileExists;

      /// <summary>
      /// This property sets a filterindex, if the trailing part of the filename (.ext)
      /// does not correspond to the filter index, a messagebox occurs asking the user if
      /// he wants to proceed with these settings.
      /// </summary>
      /// <value>if this property is not set the user decides</value>
      public bool AddExtension = true;

      public UiString PathTooLongErrorMessage;

      /// <summary>
      /// Fills DefaultExtension from the filter only when it is unset. FilterIndex is 1-based and
      /// the pattern for entry n is at split[2n-1]. For example, "Word Documents|*.doc|Excel
      /// Worksheets|*.xls" with index 2 gives split[3] "*.xls", so the result is "xls".
      /// </summary>
      public void SetFileExtension()
      {
         if (string.IsNullOrEmpty(DefaultExtension))
         {
            if (string.IsNullOrEmpty(FileTypeFilter))
            {
               return;
            }
            // Index 0 or the default -1 leaves DefaultExtension unset.
            if (FilterIndex < 1)
            {
               return;
            }

            string[] split = FileTypeFilter.Split('|');
            // Entry n needs at least 2n parts; with fewer, nothing is set.
            if (split.Length < FilterIndex * 2)
            {
               return;
            }

            string result = split[FilterIndex * 2 - 1];
            // Only a leading "*." is removed, so "*.doc;*.docx" becomes "doc;*.docx".
            if (result.StartsWith("*.".NlsNeutral()))
            {
               result = result.Substring(2);
            }
            DefaultExtension = result;
         }

      }
      /// <summary>
      /// Gets the file extension.
      /// If a default extension is specified return this one. Otherwise the extension portion of the Filename.
      /// If all is empty return empty string
      /// </summary>
      /// <value>The name of the file.</value>
      public string FileExtension
      {
         // DefaultExtension wins. Otherwise the extension of DesiredFileName without the dot is
         // used, so "a.txt" gives "txt".
         get
         {
            if (string.IsNullOrEmpty(DefaultExtension))
            {
               if (string.IsNullOrEmpty(DesiredFileName))
               {
                  return string.Empty;
               }
               else
               {
                  return Path.GetExtension(DesiredFileName).Replace(".".NlsNeutral(), string.Empty);
               }
            }

            return DefaultExtension;
         }
      }

      /// <summary>
      /// Gets   the directory.
      /// </summary>
      /// <value>
      /// The directory name.
      /// </value>
      public string Directory
      {
         // DefaultDirectory wins. Otherwise the parent of DesiredFileName is used, which is null
         // when the name is null or is a bare root.
         get
         {
            if (string.IsNullOrEmpty(DefaultDirectory))
            {
               return Path.GetDirectoryName(DesiredFileName);
            }
            else
            {
               return DefaultDirectory;
            }
         }

      }

      public FilenameParameters() { }
   }

}
