/*
 * A list view whose items are DocumentGroup model objects. It sends the default action and
 * drag-and-drop to shared services. Both drop handlers call the same drag-drop service, first with
 * validateOnly true for the query and then with false for the drop. Each hands the service's
 * result to NewGroupService, which produces the effect returned to the base list. Every call uses
 * the list's own Session and UiService.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Markup;

using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.UI.ViewModels;

using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    public partial class DocumentGroupList : GenericListView
    {

        #region Constructors

        public DocumentGroupList() : base()
        {
            InitializeComponent();
        }


        #endregion Constructors

        #region Properties

        /// <summary>
        /// This list reports the model type itself, while DocumentGroupModelList reports its view
        /// model type.
        /// </summary>
        public override Type ItemType => typeof(DocumentGroup);

        #endregion Properties

        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            DefaultDocumentGroupActionService.Execute(Session, new DefaultDocumentGroupActionService.Parameters
            {
                DocumentGroup = (DocumentGroup)item,
                UiService = UiService,
                WasMouseInitiated = wasMouseInitiated
            });
        }

        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
        {
            // The as-cast leaves dg null for a non-group item, and the null is passed on to both
            // services rather than stopped here.
            var dg = item as DocumentGroup;
            var r = DocumentGroupDragDropService.Execute(Session, new DragDropService<DocumentGroup>.Parameters(UiService, dg, e, validateOnly: true, dropTarget: this));
            return NewGroupService<DocumentGroup, Document>.QueryDrop(e, dg, Session, r.Result);
        }

        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
        {
            var dg = item as DocumentGroup;
            // Here validateOnly is false. The service call finishes before PerformDrop runs, so
            // PerformDrop works from the result of the real drop, not a validation.
            var r = DocumentGroupDragDropService.Execute(Session, new DragDropService<DocumentGroup>.Parameters(UiService, dg, e, validateOnly: false, dropTarget: this));
            return NewGroupService<DocumentGroup, Document>.PerformDrop(e, dg, Session, UiService, r.Result);
        }
    }
}
