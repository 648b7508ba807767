/*
 * View-model contract for a manager screen. It raises property-change notifications and exposes
 * what the view shows: the filter set operation, preview, diagram, groups-list and details state.
 * It also carries ribbon extensions and cut/copy/paste command routing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers;

#pragma warning disable CA1010 // Generic interface should also be implemented
public interface IManagerViewModel : INotifyPropertyChanged
#pragma warning restore CA1010 // Generic interface should also be implemented
{
    FilterSetOperation FilterSetOperation { get; }

    bool IsPreviewAvailable { get; }

    bool IsDiagramAvailable { get; }

    bool ShowGroupsList { get; }

    DetailsState ShowDetailsState { get; }

    void ShowEntities(IEnumerable<Entity> entities);

    ManagerRibbonExtensionResult GetRibbonExtensions();

    void OnViewLoaded();

    /// <summary>
    /// The two overloads retarget cut/copy/paste to a content presenter or a commentary control.
    /// ResetCutCopyPasteCommands drops that targeting.
    /// </summary>
    void UpdateCutCopyPasteCommands(System.Windows.Controls.ContentPresenter presenter);

    void UpdateCutCopyPasteCommands(CommentaryControl commentary);

    void ResetCutCopyPasteCommands();

    /// <summary>
    /// The group is typed as object, so any group representation can be passed in.
    /// </summary>
    bool IsAnySelectedItemInGroup(object group);
}
