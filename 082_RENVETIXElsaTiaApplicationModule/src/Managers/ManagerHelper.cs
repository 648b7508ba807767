/*
 * Gives module code one-line entry points that open each kind of manager window through its
 * open-manager service. It also provides a helper that builds a length-limited, comma-separated
 * list of entity names. Every Open method builds a fresh Parameters object, lets the optional
 * caller initializer adjust it, and passes it with the session to the matching service's Execute.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using Parameters = RENVETIX.ElsaTia.UI.Services.OpenManagerService.Parameters;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public static class ManagerHelper
    {
        /// <summary>
        /// Opens the document manager (or brings an open one to the front).
        /// </summary>
        public static void OpenDocumentsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
            OpenDocumentsManagerService.Execute(session, CreateParameters(parametersInitializer));
        }

        /// <summary>
        /// Opens the code manager.
        /// </summary>
        public static void OpenTagsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
            OpenTagsManagerService.Execute(session, CreateParameters(parametersInitializer));
        }

        /// <summary>
        /// Opens the quotation manager.
        /// </summary>
        public static void OpenQuotationsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
            OpenQuotationsManagerService.Execute(session, CreateParameters(parametersInitializer));
        }

        /// <summary>
        /// Opens the memo manager.
        /// </summary>
        public static void OpenMemosManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
            OpenMemosManagerService.Execute(session, CreateParameters(parametersInitializer));
        }

        /// <summary>
        /// Opens the document group manager.
        /// </summary>
        public static void OpenDocumentGroupsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
            OpenDocumentGroupsManagerService.Execute(session, CreateParameters(parametersInitializer));
        }

        /// <summary>
        /// Opens the code group manager.
        /// </summary>
        public static void OpenTagGroupsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
            OpenTagGroupsManagerService.Execute(session, CreateParameters(parametersInitializer));
        }

        /// <summary>
        /// Opens the memo group manager.
        /// </summary>
        public static void OpenMemoGroupsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
            OpenMemoGroupsManagerService.Execute(session, CreateParameters(parametersInitializer));
        }

        /// <summary>
        /// Opens the network group manager.
        /// </summary>
        public static void OpenNetworkViewGroupsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
            OpenNetworkViewGroupsManagerService.Execute(session, CreateParameters(parametersInitializer));
        }

        /// <summary>
        /// Default parameters, then whatever the caller's initializer sets.
        /// </summary>
        private static Parameters CreateParameters(Action<Parameters> parametersInitializer)
        {
            var parameters = new Parameters();
            parametersInitializer?.Invoke(parameters);
            return parameters;
        }

        /// <summary>
        /// Appends names in list order and stops before the first name that would push the running
        /// length past maxLength minus 5, returning what it has plus "..."; an empty list gives an
        /// empty string. The separator is counted only after a name is added. For example, with
        /// maxLength 20 and names Alpha, Beta, Gamma: 0+5 and 5+4 fit within 15, giving "Alpha,
        /// Beta" at length 11. Then 11+5=16 exceeds 15, so the result is "Alpha, Beta...".
        /// </summary>
        public static string ConcatenateEntityNames(IReadOnlyList<Entity> entities, int maxLength)
        {
            string result = String.Empty;
            int currentLength = 0;
            bool first = true;

            foreach (Entity entity in entities)
            {
                string name = EntityName(entity);
                // Five characters of maxLength are held back to leave room for the "..." suffix.
                if (currentLength + name.Length > maxLength - 5)
                {
                    return result + "...".NlsNeutral();
                }
                if (first)
                {
                    first = false;
                }
                else
                {
                    result += ", ".NlsNeutral();
                    currentLength += 2;
                }
                result += name;
                currentLength += name.Length;
            }

            return result;

            // Quotations use their full display name; every other entity uses its Name.
            static string EntityName(Entity entity) => entity switch
            {
                Quotation quotation => quotation.FullDisplayName,
                _ => entity.Name
            };
        }
    }
}
