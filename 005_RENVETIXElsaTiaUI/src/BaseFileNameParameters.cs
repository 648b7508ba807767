using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.UI
{
   public class BaseFilenameParameters
   {
      /// <summary>
      /// DesiredFileName cuts longer values to this many characters.
      /// </summary>
      protected int MaxFilenameLength => 240;

      /// <summary>
      /// Gets or sets the default path.
      /// </summary>
      /// <value>The default filepath.</value>
      private string _DefaultDirectory;
      public string DefaultDirectory
      {
         get { return _DefaultDirectory; }
         set
         {
            // Null is kept as is; any other value goes through VaildPathFragment.
            _DefaultDirectory = value == null ? null : VaildPathFragment(value);
         }
      }

      /// <summary>
      /// The path fragment may contain '<', '>', '/', '\' and invlaid characters that must be coverted into invalid char.
      /// </summary>
      /// <param name="path">Postential folder name with invlaid character</param>
      /// <returns>a valid path fragment</returns>
      protected string VaildPathFragment(string path)
      {
         // Keeps the root unchanged and replaces each reserved character in the rest with one
         // space. For example, "C:\a<b" becomes "C:\a b" when '<' is in
         // FileHelper.PathNameReservedCharacters.
         if (string.IsNullOrEmpty(path)) return path;

         var prefix = string.Empty;
         var checkpath = path;

         // \\servername\sharename\path/file.ext
         if (path.StartsWith("\\\\".NlsNeutral()))
         {
            // UNC paths are checked whole, with no prefix kept aside.
            checkpath = path;
         }

         // check \: first
         else if (path.IndexOf(@"\:".NlsNeutral()) == 1)
         {
            prefix = path.Substring(0, 3);
            checkpath = path.Substring(3);
         }
         else
         {
            try
            {
               // strip off the root part of the path so that only the remainder is checked
               prefix = System.IO.Path.GetPathRoot(path);
               if (checkpath.StartsWith(prefix))
               {
                  checkpath = checkpath.Substring(prefix.Length);
               }
            }

            // not a path e.g. helloworld
            catch (System.Exception)
            {
               prefix = string.Empty;
               checkpath = path;
            }
         }

         string inv = new string(FileHelper.PathNameReservedCharacters);
         Regex r = new Regex(string.Format(@"[{0}]".NlsNeutral(), Regex.Escape(inv)));
         // Each match becomes a single space, so the length is unchanged.
         checkpath = r.Replace(checkpath, " ".NlsNeutral());

         // no prefix, return the cleaned fragment
         if (string.IsNullOrEmpty(prefix)) return checkpath;

         checkpath = prefix + checkpath;
         return checkpath;
      }

      protected string VaildFileName(string fileName)
      {
         // Null or empty passes through unchanged; anything else gets WindowsFileNamingRule's
         // conforming name.
         if (string.IsNullOrEmpty(fileName)) return fileName;
         WindowsFileNamingRule rule = new ();
         rule.Name = fileName;
         fileName = rule.ConformingName;
         return fileName;
      }

      /// <summary>
      /// Specifies the directories that will be displayed as sub-folders from the "My Computer" directory in the save file dialog.
      /// </summary>
      /// <value>The sub-folders.</value>
      public IEnumerable<string> SubFolders;
      public string DialogTitle;
      public bool BlockSystemFolders;
   }
}
