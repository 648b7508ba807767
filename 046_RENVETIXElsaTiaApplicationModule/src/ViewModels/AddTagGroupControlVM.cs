/*
 * Lists tag groups for adding to a network node and passes the chosen ones to AddNodeVM.
 * AddTagGroups wraps the groups in view models and takes the checked ones as the selection. A
 * double-click selects only the clicked group, adds it, then reloads the list from the project
 * without the groups already in the network, so each added group drops out.
 */
using System.Collections.ObjectModel;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public class AddTagGroupControlVM : DependencyObject, IDoubleClickBehaviour, IKeyboardClickBehaviour
{
    public AddTagGroupControlVM(ProjectSession session)
    {
        Session = session;
        SelectedTagGroups = new List<TagGroup>();
    }

    private ProjectSession Session { get; }

    /// <summary>
    /// Null when the session is not a ProjectUiSession.
    /// </summary>
    public ProjectUiSession? UiSession => Session as ProjectUiSession;

    public static readonly DependencyProperty TagGroupViewModelProperty = DependencyProperty.Register(nameof(TagGroupModels), typeof(ObservableCollection<TagGroupViewModel>), typeof(AddTagGroupControlVM));

    public ObservableCollection<TagGroupViewModel>? TagGroupModels
    {
        get => (ObservableCollection<TagGroupViewModel>?)GetValue(TagGroupViewModelProperty);
        set => SetValue(TagGroupViewModelProperty, value);
    }

    public List<TagGroup> SelectedTagGroups { get; set; }

    public IGetNetworkEntities? NetworkEntities { get; set; }

    public AddNodeVM? NodeVM { get; set; }

    private IEnumerable<TagGroup> TagGroups { get; set; } = null!;

    public void AddTagGroups(IEnumerable<TagGroup> taggroups)
    {
        TagGroups = taggroups;
        // Each group gets a fresh view model, with null as the second argument.
        TagGroupModels = new ObservableCollection<TagGroupViewModel>(TagGroups.Select(d => new TagGroupViewModel(d, null)).ToList());
        var checkedEntries = TagGroupModels.Where(tgvm => tgvm.IsChecked);
        SelectedTagGroups = checkedEntries.Select(dgvm => dgvm.Group).ToList();
    }

    public void DoubleClick(IEntityViewModel model)
    {
        // The selection is replaced by the clicked group alone, or left empty when the entity is
        // not a TagGroup.
        SetEntityAsSelectedTagGroup(model);
        NodeVM?.AddTagGroups(SelectedTagGroups);
        AddTagGroups(GetTagGroups());
    }

    public void ReturnPressed(IEntityViewModel model)
    {
        NodeVM?.AddEntitiys();
    }

    /// <summary>
    /// Needs NetworkEntities to be set; returns the project's tag groups minus those the network
    /// already contains.
    /// </summary>
    private IEnumerable<TagGroup> GetTagGroups()
    {
        var tagGroups = new List<TagGroup>(Session.Project.TagGroups);
        var currentEntities = NetworkEntities.GetEntities();
        return tagGroups.Where(tg => !currentEntities.Contains(tg)).ToArray();
    }

    private void SetEntityAsSelectedTagGroup(IEntityViewModel model)
    {
        SelectedTagGroups = new List<TagGroup>();
        if (model.Entity is TagGroup tg)
        {
            SelectedTagGroups.Add(tg);
        }
    }
}
