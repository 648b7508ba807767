using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    /// <summary>
    /// An item that can be removed by dropping it on the trash can: it is checked, prepared with
    /// the UI, removed inside a work unit and completed with the UI afterwards.
    /// </summary>
    public interface IRemoveAction
    {
        /// <summary>
        /// The heading of the work that removes the item.
        /// </summary>
        UiString Heading { get; }

        /// <summary>
        /// Whether the item can be removed now.
        /// </summary>
        bool CanRemove();

        /// <summary>
        /// Prepares the removal before the work unit starts; false cancels the removal of this item.
        /// </summary>
        bool Prepare(IUiService uiService);

        /// <summary>
        /// Removes the item inside <paramref name="workUnit"/>.
        /// </summary>
        void Remove(WorkUnit workUnit);

        /// <summary>
        /// Completes the removal after the work unit.
        /// </summary>
        void Complete(IUiService uiService);
    }
}
