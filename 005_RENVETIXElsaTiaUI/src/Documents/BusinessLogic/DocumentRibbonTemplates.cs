/*
 * Ribbon templates for the document viewer that let the user change the relation type of a
 * selected hyperlink. SelectedSubAnnotation is bound to the first sub-annotation the host's
 * annotation manager has selected. If that is a hyperlink, editing is enabled and
 * SelectedSubAnnotationRelationType is bound to the link's relation type, which is copied into
 * SelectedRelationType. If SelectedRelationType then changes to a type that differs from the
 * link's current one, a ChangeLinkRelationTypeAction runs as UI work. A focus handler also cancels
 * keyboard focus moves onto a scroll viewer that lies inside the ribbon tab control but outside
 * any group container.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.I18N;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Fluent;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
    partial class DocumentRibbonTemplates
    {
        #region Fields

        /// <summary>
        /// Gate for relation changes; it is false by default and true only while a hyperlink
        /// sub-annotation is selected.
        /// </summary>
        public static readonly DependencyProperty IsChangeLinkTypeEnabledProperty =
           DependencyProperty.Register("IsChangeLinkTypeEnabled", typeof(bool), typeof(DocumentRibbonTemplates), new PropertyMetadata(false));

        #endregion

        #region Construction

        public DocumentRibbonTemplates()
            : this(null)
        {
        }

        public DocumentRibbonTemplates(DocumentViewerHost host)
            : base(host)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the templates exist before SelectedSubAnnotation
            // starts tracking the annotation manager's selection.
            BindProperties();
        }

        #endregion

        #region Event Handler

        private void RibbonTabItem_PreviewGotKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // Remark:
            // Walkaround for ribbon tab becomes hidden when focus is placed on child elements.
            // More information:
            // https://github.com/fluentribbon/Fluent.Ribbon/issues/473
            // https://github.com/fluentribbon/Fluent.Ribbon/pull/502

            var scrollViewer = e.NewFocus as ScrollViewer;
            // Only scroll viewers are examined; focus moving to any other element passes through
            // untouched.
            if (scrollViewer == null)
            {
                return;
            }

            DependencyObject parent = scrollViewer;
            // The walk starts at the scroll viewer's parent and climbs until it reaches a
            // RibbonTabControl. If it reaches that control without meeting a group container, the
            // event is marked handled, which in WPF cancels the focus change.
            do
            {
                parent = VisualTreeHelper.GetParent(parent);
                if (parent == null)
                {
                    // Reaching the root without a tab control means the scroll viewer is not part
                    // of the ribbon.
                    return;
                }

                // Scroll viewers inside a groups container are ordinary tab content, so focus is
                // allowed there.
                if (parent is RibbonGroupsContainer)
                {
                    // when the focus is placed on ribbon tab internal elements
                    // then skip the processing
                    return; // not handled
                }
            }
            while (!(parent is RibbonTabControl)); // handle the intersection cases
                                                   // depending on how much size the ribbon gets reducedd

            e.Handled = true;
        }

        #endregion

        #region Properties

        public bool IsChangeLinkTypeEnabled
        {
            get { return (bool)GetValue(IsChangeLinkTypeEnabledProperty); }
            set { SetValue(IsChangeLinkTypeEnabledProperty, value); }
        }

        #endregion

        #region SelectedSubAnnotation

        public SubAnnotation SelectedSubAnnotation
        {
            get { return (SubAnnotation)GetValue(SelectedSubAnnotationProperty); }
            set { SetValue(SelectedSubAnnotationProperty, value); }
        }

        public static readonly DependencyProperty SelectedSubAnnotationProperty =
            DependencyProperty.Register("SelectedSubAnnotation", typeof(SubAnnotation), typeof(DocumentRibbonTemplates),
                                        new PropertyMetadata(null, SelectedSubAnnotationChanged));

        private static void SelectedSubAnnotationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = (DocumentRibbonTemplates)d;
            // Any selection that is not a HyperlinkSubAnnotation, including null, disables
            // relation editing.
            var hsa = e.NewValue as HyperlinkSubAnnotation;

            if (hsa == null)
            {
                // Editing is disabled before the binding is cleared. Clearing resets the relation
                // type to its null default, which flows into SelectedRelationType, and the handler
                // then returns at its first check instead of acting.
                self.IsChangeLinkTypeEnabled = false;
                BindingOperations.ClearBinding(self, SelectedSubAnnotationRelationTypeProperty);
            }
            else
            {
                self.IsChangeLinkTypeEnabled = true;

                // The binding pushes the link's current type through to SelectedRelationType.
                // Because that value equals link.RelationType, the change handler stops at its
                // equality check, so selecting a hyperlink alone never runs an action.
                self.Bind(SelectedSubAnnotationRelationTypeProperty, hsa, s => s.Link.RelationType);
            }
        }

        #endregion

        #region SelectedSubAnnotationRelationType

        public RelationType SelectedSubAnnotationRelationType
        {
            get { return (RelationType)GetValue(SelectedSubAnnotationRelationTypeProperty); }
            set { SetValue(SelectedSubAnnotationRelationTypeProperty, value); }
        }

        public static readonly DependencyProperty SelectedSubAnnotationRelationTypeProperty =
            DependencyProperty.Register("SelectedSubAnnotationRelationType", typeof(RelationType), typeof(DocumentRibbonTemplates),
                                        new PropertyMetadata(null, SelectedSubAnnotationRelationTypeChanged));

        private static void SelectedSubAnnotationRelationTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = (DocumentRibbonTemplates)d;
            // Bridges the bound link value into the property the user edits; every change, bound
            // or user-made, goes through SelectedRelationTypeChanged.
            self.SelectedRelationType = (RelationType)e.NewValue;
        }

        #endregion

        #region SelectedRelationType

        public RelationType SelectedRelationType
        {
            get { return (RelationType)GetValue(SelectedRelationTypeProperty); }
            set { SetValue(SelectedRelationTypeProperty, value); }
        }

        public static readonly DependencyProperty SelectedRelationTypeProperty =
            DependencyProperty.Register("SelectedRelationType", typeof(RelationType), typeof(DocumentRibbonTemplates),
                                        new PropertyMetadata(null, SelectedRelationTypeChanged));

        private static void SelectedRelationTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = (DocumentRibbonTemplates)d;

            if (!self.IsChangeLinkTypeEnabled) return;

            var hsa = self.SelectedSubAnnotation as HyperlinkSubAnnotation;

            if (hsa == null) return;

            var link = hsa.Link;

            var toRelationType = self.SelectedRelationType;

            // A hyperlink without a link, or a cleared target type, gives nothing to change.
            if (link == null || toRelationType == null) return;

            // Stops no-op changes, including the echo that occurs when the binding delivers the
            // link's existing type.
            if (link.RelationType == toRelationType) return;

            var action = new ChangeLinkRelationTypeAction(self.DocumentViewerHost.Session, link, toRelationType);

            // Invalid actions are dropped silently, without queuing any work.
            if (!action.IsValid()) return;

            // The final lambda does the work: it shows a wait status, executes the action and
            // reports Finished. The earlier lambda reselects the changed link with its remote
            // entity and posts a notification.
            self.DocumentViewerHost.UiService.ExecuteWork(false, UiStrings.Global__Change_Relation.UiString(), UiStrings.DocumentRibbonTemplates__Changing_Relation.UiString(), UiString.Null, (w, wu) =>
                {
                    self.DocumentViewerHost.DocumentBusinessLogic.SelectLinks(new[] { new Tuple<Link, Entity>(hsa.Link, hsa.RemoteEntity) });

                    self.DocumentViewerHost.UiService.Notify(UiStrings.DocumentRibbonTemplates__Relation_Changed.UiString());

                }, null, null, (wu) =>
                {
                    ((AsyncWorkUnit)wu).AsyncClient.StatusText = UiStrings.Global__Please_wait〳Ellipsis〵.UiString();

                    action.Execute(wu);
                    return WorkUnit.WorkOutcome.Finished;
                });
        }

        #endregion

        /// <summary>
        /// Offers only relation types of the hyperlink category, the links whose type this ribbon changes.
        /// </summary>
        public IEnumerable<RelationType> AvailableRelationTypes
        {
            get
            {
                return this.DocumentViewerHost.Session.Project.RelationTypes.Where(r => r.Category == RelationCategory.Hyperlink);
            }
        }
    }
}
