/*
 * Asks the injected UI service for one file name to open and returns it as a string.
 * InternalExecute first lets SetDefaults fill every empty field, either with a localized string or
 * with a fixed directory. It then copies the fields into an OpenFilennameParameters request, with
 * the filter index set to 0. Finally it hands that request to AskForOpenFileName and turns a null
 * or empty answer into String.Empty.
 */
using System;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI.I18N;

using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.UI.Services
{
    public class GetOpenFileNameService : ServiceBase<GetOpenFileNameService.Parameters, string>
    {
        public struct Parameters
        {
            public string DialogTitle;
            public string DefaultDirectory;
            public string DefaultExtension;

            public string FileTypeFilter;
            public bool MultiSelect;

            public UiString PathTooLongErrorMessage;
        }

        /// <summary>
        /// The UI service kept here is the one InternalExecute asks on every call.
        /// </summary>
        public GetOpenFileNameService(IUiService service)
        {
            Service = service;
        }

        protected override string InternalExecute(Parameters parameters)
        {
            // Parameters is a struct, so this is the caller's value copied in. The defaults
            // written through ref land only in this local copy, and the caller's struct stays
            // unchanged.
            SetDefaults(ref parameters);
            var osp = new OpenFilennameParameters
                          {
                              DialogTitle = parameters.DialogTitle,
                              DefaultDirectory = parameters.DefaultDirectory,
                              FileTypeFilter = parameters.FileTypeFilter,
                              FilterIndex = 0,
                              PathTooLongErrorMessage = parameters.PathTooLongErrorMessage
                          };
            // The extension is set only when one was given; otherwise the request keeps whatever
            // default OpenFilennameParameters has.
            if (!String.IsNullOrEmpty(parameters.DefaultExtension))
            {
                osp.DefaultExtension = parameters.DefaultExtension;
            }

            string result = Service.AskForOpenFileName(osp);

            // Null and empty answers are both reported as String.Empty, so callers have a single
            // value to test.
            if (String.IsNullOrEmpty(result))
            {
                return String.Empty;
            }

            return result;
        }

        protected override void CheckParameters(Parameters parameters)
        {
        }

        /// <summary>
        /// The merit is Normal whatever the parameters are.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return ServiceMerit.Normal;
        }

        private IUiService Service;

        /// <summary>
        /// Each field is replaced on its own, and only when it is null or empty. For example, a
        /// DialogTitle of "Pick" is kept while a null DefaultDirectory becomes C:\.
        /// </summary>
        private void SetDefaults(ref Parameters parameters)
        {
            if (String.IsNullOrEmpty(parameters.DialogTitle))
            {
                parameters.DialogTitle = (string)I18N.I18N.UiStrings.GetOpenFileNameService__SetDefaults__parameters_DialogTitle.UiString();
            }

            if (String.IsNullOrEmpty(parameters.DefaultDirectory))
            {
                parameters.DefaultDirectory = "C:\\".NlsNeutral();
            }

            if (String.IsNullOrEmpty(parameters.FileTypeFilter))
            {
                parameters.FileTypeFilter = (string)I18N.I18N.UiStrings.GetOpenFileNameService__SetDefaults__parameters_FileTypeFilter.UiString();
            }

            // The message is a UiString, so it is cast to string for the emptiness test.
            if (String.IsNullOrEmpty((string)parameters.PathTooLongErrorMessage))
            {
                parameters.PathTooLongErrorMessage = I18N.I18N.UiStrings.GetOpenFileNameService__SetDefaults__parameters_PathTooLongErrorMessage.UiString();
            }
        }
    }
}
