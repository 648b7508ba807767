/*
 * Shows a document group as a network-view node whose virtual links follow the group's query
 * results. The constructor subscribes to the query-element collection, and Unbind detaches it
 * after the base cleanup. Each change rebuilds the links on the UI thread. On top of the base
 * group links, a transitive update adds group-to-code links built from the entity's code
 * neighbors, and a non-transitive one removes them. Removing items runs a remove-documents action
 * on the given work unit.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;

using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;

using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Windows;
using RENVETIX.ElsaTia.UI.ColorModel;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class DocumentGroupVM
        : GroupVM
    {
        internal DocumentGroupVM(EditorVM parentViewModel, NetworkViewNode networkViewNode, NodeAppearance appearance) : base(parentViewModel, networkViewNode, appearance)
        {
            ((IQueryContext<Document>)Entity).AllQueryElements.CollectionChanged += AllQueryElements_CollectionChanged;
        }

        internal override void Unbind()
        {
            // The base cleanup runs first, and the handler is then detached only if an entity is
            // still present.
            base.Unbind();

            if (Entity is not null)
            {
                ((IQueryContext<Document>)Entity).AllQueryElements.CollectionChanged -= AllQueryElements_CollectionChanged;
            }
        }


        private void AllQueryElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // On the dispatcher thread the links update at once; otherwise the update is queued
            // and not awaited.
            if (Dispatcher.CheckAccess())
            {
                if (ParentViewModel != null)
                {
                    UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled);
                }

                return;
            }

            _ = Dispatcher.BeginInvoke(() =>
            {
                // ParentViewModel is checked again inside the queued call, because it is read only
                // when the queued call runs, which can be after this handler returns.
                if (ParentViewModel != null)
                {
                    UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled);
                }
            });
        }

        protected override IEnumerable<Entity> GetAllEntries()
        {
            // The entries are the query result collection itself, returned directly.
            return ((IQueryContext<Document>)Entity).AllQueryElements;
        }

        protected override void UpdateVirtualLinkViewModels(bool transitive)
        {
            if (ParentViewModel == null)
            {
                return;
            }

            // The base links are always rebuilt; only the group-to-code links depend on
            // transitive.
            base.UpdateVirtualLinkViewModels(transitive);

            if (transitive)
            {
                UpdateVirtualLinkViewModels(ParentViewModel.DocumentGroupCodeRelationViewModel, CollectCodeNeighbors);
            }
            else
            {
                RemoveVirtualLinkViewModels(ParentViewModel.DocumentGroupCodeRelationViewModel);
            }
        }

        private IEnumerable<Entity> CollectCodeNeighbors()
        {
            return Entity.CollectNeighbors(NeighborhoodOption.Codes);
        }

        internal override void RemoveItems(WorkUnit workUnit, Entity[] items)
        {
            // The entity must be a DocumentGroup and every item a Document, or the casts throw
            // InvalidCastException; ToArray runs the item cast before the action executes.
            var action = new RemoveDocumentsFromDocumentGroupAction(Session, (DocumentGroup)Entity)
            {
                Items = items.Cast<Document>().ToArray()
            };

            action.Execute(workUnit);
        }
    }
}
