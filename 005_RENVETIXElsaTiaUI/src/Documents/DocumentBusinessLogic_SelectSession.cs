/*
 * Provides the change-relation-type feature for hyperlinks in a document view. It builds a
 * context-menu list from the project's hyperlink relation types and offers a command that applies
 * the chosen type to the selected hyperlink. Each menu item carries its RelationType as the
 * parameter of SetRelationTypeCommand, so picking an item sends that type to
 * SetRelationType_Execute. That handler runs a ChangeLinkRelationTypeAction as asynchronous work
 * and then selects the link again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Xps.Packaging;
using System.Xml.Schema;
using System.Xml.Serialization;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Documents;

partial class DocumentBusinessLogic
{
    #region Change Relation

    public List<object> ChangeRelationTypeContextMenuItems
    {
        get { return _ChangeRelationTypeContextMenuItems; }
        // PropertyChanged is raised only when a different list instance is assigned. The rebuild
        // below always creates a new list, so each rebuild notifies bindings.
        set { bool reset = _ChangeRelationTypeContextMenuItems != value; _ChangeRelationTypeContextMenuItems = value; if (reset) OnPropertyChanged("ChangeRelationTypeContextMenuItems"); }
    }

    /// <summary>
    /// Lists only relation types of the hyperlink category (the links that SetRelationTypeCommand
    /// changes), sorted by name. The list is rebuilt from the
    /// project each time this is called.
    /// </summary>
    void InitializeAvailableRelationMenuItems()
    {
        var menuItems = new List<object>();
        MenuItem mi = null;
        foreach (var relationType in DocumentViewerHost.Session.Project.RelationTypes.Where(r => r.Category == RelationCategory.Hyperlink).OrderBy(r => r.Name))
        {
            mi = new MenuItem();
            mi.Header = relationType.Name;
            mi.Command = SetRelationTypeCommand;
            // The relation type travels as the command parameter, so SetRelationType_Execute knows
            // which type was picked.
            mi.CommandParameter = relationType;
            menuItems.Add(mi);
        }

        ChangeRelationTypeContextMenuItems = menuItems;
    }

    #region Set Relation Type

    public ObserverCommand SetRelationTypeCommand { get; private set; }

    void SetRelationType_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        // Only the first selected sub-annotation decides, and the command is enabled only if it is
        // a HyperlinkSubAnnotation. A null value fails that type test as well.
        var sa = this.DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.FirstOrDefault();
        if (sa is null) e.CanExecute = false;
        e.CanExecute = sa is HyperlinkSubAnnotation;
    }

    void SetRelationType_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        var sa = this.DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.FirstOrDefault();
        if (sa is null) return;
        if (sa is not HyperlinkSubAnnotation hsa) return;
        var link = hsa.Link;
        // A parameter that is not a RelationType makes the command do nothing.
        var relationType = e.Parameter as RelationType;
        if (link is null || relationType is null) return;
        // Choosing the link's current type starts no work.
        if (link.RelationType == relationType) return;
        var action = new ChangeLinkRelationTypeAction(this.DocumentViewerHost.Session, link, relationType);
        if (!action.IsValid()) return;
        this.DocumentViewerHost.UiService.ExecuteWork(false, UiStrings.Global__Change_Relation.UiString(), UiStrings.DocumentRibbonTemplates__Changing_Relation.UiString(), UiString.Null,
            delegate(RENVETIX.ElsaTia.Common.Async.IWorker w, WorkUnit wu)
            {
                // After the change completes, the link is selected again by matching its Link and
                // RemoteEntity.
                this.DocumentViewerHost.DocumentBusinessLogic.SelectLinks(new Tuple<Link, Entity>(hsa.Link, hsa.RemoteEntity));
                this.DocumentViewerHost.UiService.Notify(UiStrings.DocumentRibbonTemplates__Relation_Changed.UiString());
            },
            null, null,
            (AsyncWorkUnit wu) =>
            {
                wu.AsyncClient.StatusText = UiStrings.Global__Please_wait〳Ellipsis〵.UiString();
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Success;
            }
            );
    }

    #endregion

    #endregion
}
