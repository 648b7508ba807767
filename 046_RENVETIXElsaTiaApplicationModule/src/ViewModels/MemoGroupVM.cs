/*
 * Group node whose members are memos, taken from the entity's AllQueryElements collection. It
 * subscribes to that collection when built and unsubscribes in Unbind, and every change to it
 * rebuilds the group-membership virtual links on the dispatcher thread. Removing items runs a
 * remove-memos action against the group inside the caller's work unit.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using static RENVETIX.ElsaTia.UI.Extensions;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class MemoGroupVM : GroupVM
    {
        internal MemoGroupVM(
            EditorVM parentViewModel,
            NetworkViewNode networkViewNode,
            NodeAppearance appearance) : base(parentViewModel, networkViewNode, appearance)
        {
            ((IQueryContext<Memo>)Entity).AllQueryElements.CollectionChanged += AllQueryElements_CollectionChanged;
        }

        internal override void Unbind()
        {
            base.Unbind();
            ((IQueryContext<Memo>)Entity).AllQueryElements.CollectionChanged -= AllQueryElements_CollectionChanged;
        }

        /// <summary>
        /// Runs inline on the dispatcher thread and otherwise queues the same work. The parent
        /// check is repeated inside the queued call, so it reflects the state when the work
        /// actually runs.
        /// </summary>
        private void AllQueryElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(this.Dispatcher.CheckAccess())
            {
                if(this.ParentViewModel != null)
                {
                    // The editor's virtual-link display setting is passed as the transitive flag.
                    UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled);
                }
            }
            else
            {
#pragma warning disable MVVM402 // Method name should indicate asynchronous invocation.
                this.Dispatcher.BeginInvoke(() =>
                    {
                        if(this.ParentViewModel != null)
                        {
                            UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled);
                        }
                    });
#pragma warning restore MVVM402 // Method name should indicate asynchronous invocation.
            }
        }

        /// <summary>
        /// Feeds GroupVM's membership virtual links.
        /// </summary>
        protected override IEnumerable<Entity> GetAllEntries()
        {
            return ((IQueryContext<Memo>)Entity).AllQueryElements;
        }

        /// <summary>
        /// Every item must be a memo; Cast throws InvalidCastException otherwise. The removal runs
        /// inside the given work unit.
        /// </summary>
        internal override void RemoveItems(WorkUnit workUnit, Entity[] items)
        {
            var action = new Model.BusinessModel.Groups.Memos.RemoveMemosFromMemoGroupAction(this.Session, (MemoGroup)Entity);
            action.Items = items.Cast<Memo>().ToArray();
            action.Execute(workUnit);
        }
    }
}
