using System;
using NLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    /// <summary>
    /// Reported when the configured base library directory is missing; DirectoryName is inserted
    /// into the message.
    /// </summary>
    public class BaseDirectoryDoesNotExistError : LibraryRelatedError
    {
        public readonly string DirectoryName;
        
        public BaseDirectoryDoesNotExistError(string directoryName)
        {
            DirectoryName = directoryName;
        }

        public override UiString DefaultErrorText
        {
            get
            {
                // The localized format has one placeholder, filled with DirectoryName.
                return String.Format(I18N.UiStrings.BaseDirectoryDoesNotExistError__The_base_library_path_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_exist〳Period〵, DirectoryName).UiString();
            }
        }
        
    }
}
