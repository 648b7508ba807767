using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using Parameters = RENVETIX.ElsaTia.UI.Services.OpenManagerService.Parameters;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public static class ManagerHelper
    {
        public static void OpenDocumentGroupsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
        }

        public static void OpenTagGroupsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
        }

        public static void OpenMemoGroupsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
        }

        public static void OpenNetworkViewGroupsManager(ProjectUiSession session, Action<Parameters> parametersInitializer = null)
        {
        }

        /// <summary>
        /// Joins names with ", " and stops with "..." once the next name would pass maxLength - 5,
        /// leaving room for the ellipsis. With maxLength 20, "Alpha" (5) and "Beta" (2 + 4 = 11)
        /// fit; a next name of 5 letters would give 16 &gt; 15, so the result is "Alpha, Beta...".
        /// An empty list gives an empty string.
        /// </summary>
        public static string ConcatenateEntityNames(IReadOnlyList<Entity> entities, int maxLength)
        {
            string result = String.Empty;
            int currentLength = 0;
            bool first = true;

            foreach (Entity entity in entities)
            {
                string name = EntityName(entity);
                // The separator is not counted until it is appended, so the output can run up to
                // two characters past the checked length.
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

            // Quotations use their full display name rather than Name.
            static string EntityName(Entity entity) => entity switch
            {
                Quotation quotation => quotation.FullDisplayName,
                _ => entity.Name
            };
        }
    }
}
