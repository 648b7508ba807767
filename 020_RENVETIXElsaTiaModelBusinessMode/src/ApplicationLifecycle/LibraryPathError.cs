/*
 * A library error that stores an inaccessible directory and extra detail, both set once by the
 * constructor. DefaultErrorText formats them into a fixed message, with the directory first and
 * the detail second.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class LibraryPathError : LibraryRelatedError
    {
        // ReSharper disable once ShadowBuiltInType
        public string Directory { get; }
        // ReSharper disable once InconsistentNaming
        public override UiString DefaultErrorText => string.Format("The ATLAS.ti library '{0}' is not accessible. Additional information: {1}".NlsNeutral(), Directory, AdditionalInformation).UiString();
        public string AdditionalInformation { get; }

        public LibraryPathError(string directory, string additionalInfo)
        {
            Directory = directory;
            AdditionalInformation = additionalInfo;
        }
    }
}
