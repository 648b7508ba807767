/*
 * Adds window-position memory to the project explorer browser and declares its stored settings,
 * each keyed by a fixed GUID. The explorer tree type passed at construction decides which
 * remembered-position setting is exposed, and only the project tree gets one.
 */
#region

using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using static RENVETIX.ElsaTia.Common.StringExtensions;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Browsers
{
    public class ObjectExplorerBrowser : ProjectExplorerBrowser, IRemembersLastWindowPosition
    {
        public ObjectExplorerBrowser(ProjectUiSession session, IUiService service, ObjectExplorerTreeType type):base(session, service, type)
        {
        }

            #region Settings

            /// <summary>
            /// Application-wide integer setting whose default value is 1.
            /// </summary>
            public static readonly ApplicationSetting<int> ProjectExplorerOpenOptionSetting = new
                ApplicationSetting<int>(new IntegerSettingDefinition(new System.Guid(NlsNeutral(@"{86F5D549-9BC1-469C-BBD3-D9C0BEAE45F0}")), 1));

            public static readonly ApplicationSetting<int> ProjectExplorerAutoOpenOptionSetting = new
                ApplicationSetting<int>(new IntegerSettingDefinition(new System.Guid(NlsNeutral(@"{B2DF6380-BBBD-407C-B008-AC2EFB7FC27E}")), 1));

            /// <summary>
            /// Stored per user and project as a value dictionary; within this class it is read only
            /// through the interface property below.
            /// </summary>
            private static readonly UserProjectSetting<SimpleValueDictionary> ProjectExplorerLastWindowPosition =
                new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new System.Guid(NlsNeutral(@"{B26ABF7A-F5E7-47CA-8D2A-387BCEAF5917}"))));

            #endregion

            /// <summary>
            /// Explicit interface implementation, reachable only through an
            /// IRemembersLastWindowPosition reference.
            /// </summary>
            ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting
        {
            get
            {
                switch (ExplorerType)
                {
                    case ObjectExplorerTreeType.Project:
                        return ProjectExplorerLastWindowPosition;
                    // Code tree, code forest, co-occurrence and any other tree type return null,
                    // so they get no stored window-position setting.
                    case ObjectExplorerTreeType.CodeTree:
                        return null;
                    case ObjectExplorerTreeType.CodeForest:
                        return null;

                    case ObjectExplorerTreeType.CodeCooccurrence:
                        return null;
                    default:
                        return null;
                }
            }
        }
    }
}
