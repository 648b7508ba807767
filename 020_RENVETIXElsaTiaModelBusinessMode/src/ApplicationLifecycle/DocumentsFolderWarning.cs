/*
 * Validation warning about a documents folder that either does not exist or cannot be written to,
 * naming that folder in its message.
 */
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class DocumentsFolderWarning : ValidationWarning
    {
        public bool DirectoryExists { get; }

        public string DirectoryName { get; }

        public DocumentsFolderWarning(string directoryName, bool directoryExists)
        {
            DirectoryName = directoryName;
            DirectoryExists = directoryExists;
        }

        public override UiString DefaultErrorText
        {
            get
            {
                UiString errorText = UiString.Empty;
                // DirectoryExists chooses the message: true means the folder is there but cannot
                // be written to, false means it is missing. Both texts take the directory name as
                // {0}.
                if (DirectoryExists)
                {
                    errorText = UiStrings.DocumentsFolderWarning__Cannot_write_to_directory_〳QuotOpen〵〳0〵〳QuotClose〵.UiString();
                }
                else
                {
                    errorText = UiStrings.DocumentsFolderWarning__The_directory_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_exist.UiString();
                }

                return (UiString)string.Format((string)errorText, DirectoryName);
            }
        }
    }
}
