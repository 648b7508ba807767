/*
 * Main window contract that combines IWindow and IUiServiceHost with the project session, the
 * primary and auxiliary content areas, visibility and activity checks, and selecting ribbon tabs
 * by name.
 */
using RENVETIX.ElsaTia.UI.I18N;
using System.Windows;

namespace RENVETIX.ElsaTia.UI
{
    public interface IMainWindow
        : IWindow
        , IUiServiceHost
    {
        ProjectUiSession ProjectUiSession { get; }

        IAuxiliaryContent AuxiliaryContent { get; }
        IPrimaryContent PrimaryContent { get; }

        void EnsureVisible();
        bool IsActive();

        bool SelectRibbonTabItem(string name);
        string SelectedRibbonTabItemName { get; }
    }
}
