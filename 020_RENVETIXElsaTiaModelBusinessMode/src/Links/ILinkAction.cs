namespace RENVETIX.ElsaTia.Model.BusinessModel.Links
{
    using System;
    using System.Collections.Generic;
    using CoreModel;
    using Core;
    using DragDrop;

    /// <summary>
    /// Represents a link action.
    /// </summary>
    public interface ILinkAction : IBusinessAction, ITitledAction
    {
        /// <summary>
        /// Gives access to the implementing object as a BusinessAction.
        /// </summary>
        BusinessAction Self { get; }

        /// <summary>
        /// Gets the current session.
        /// </summary>
        ProjectSession Session { get; }

        /// <summary>
        /// Gets all source items.
        /// </summary>
        IEnumerable<LinkableItem> SourceItems { get; }

        /// <summary>
        /// Gets all target items.
        /// </summary>
        IEnumerable<LinkableItem> TargetItems { get; }

        /// <summary>
        /// Gets or sets the relation type.
        /// </summary>
        RelationType RelationType { get; set; }

        /// <summary>
        /// Indicates if the action should fail if any of the specified sources are invalid.
        /// </summary>
        bool FailIfAnySourceFails { get; set; }

        /// <summary>
        /// The callback returns a LinkableItem, so it can substitute an item rather than only
        /// inspect it.
        /// </summary>
        void ProcessSources(Func<LinkableItem, LinkableItem> action);

        /// <summary>
        /// The same mapping contract as ProcessSources, applied to the targets.
        /// </summary>
        void ProcessTargets(Func<LinkableItem, LinkableItem> action);
    }
}
