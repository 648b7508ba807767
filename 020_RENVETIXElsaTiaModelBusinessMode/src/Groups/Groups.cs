/*
 * Provides the validation errors and warnings used when items are added to or removed from groups,
 * plus two abstract project actions built on them. Each error or warning keeps a localized default
 * text, and the generic variants also keep the item the message is about.
 * RemoveItemsFromGroupAction checks a list of items against one group and then removes them
 * through subclass hooks, returning only the items actually removed. TakeSnapshotAction hands
 * naming and validation to a supplied CreateNormalGroupAction, runs it in the same work unit, and
 * then lets the subclass copy items into the new group. Changing any input property of either
 * action clears its validation results.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups
{
    /// <summary>
    /// The caller supplies the text, and Contract rejects null, so DefaultErrorText returns the
    /// text that was passed in.
    /// </summary>
    public class ItemAlreadyInGroupError : ValidationError
    {
        private readonly UiString _DefaultErrorText;

        public ItemAlreadyInGroupError(UiString defaultText)
        {
            Contract.RequiresNotNull(defaultText, nameof(defaultText));
            _DefaultErrorText = defaultText;
        }

        public override UiString DefaultErrorText => _DefaultErrorText;
    }

    /// <summary>
    /// The base constructor runs first, so the text is checked before the item; both must be
    /// non-null.
    /// </summary>
    public class ItemAlreadyInGroupError<TItem> : ItemAlreadyInGroupError
    {
        public TItem Item { get; }

        public ItemAlreadyInGroupError(TItem item, UiString defaultText)
            : base(defaultText)
        {
            Contract.RequiresNotNull(item, nameof(item));
            Item = item;
        }
    }

    /// <summary>
    /// Same shape as the error pair above, but it derives from ValidationWarning and is added to
    /// the warning list instead.
    /// </summary>
    public class ItemAlreadyInGroupWarning : ValidationWarning
    {
        private readonly UiString _DefaultErrorText;

        public ItemAlreadyInGroupWarning(UiString defaultText)
        {
            Contract.RequiresNotNull(defaultText, nameof(defaultText));
            _DefaultErrorText = defaultText;
        }

        public override UiString DefaultErrorText => _DefaultErrorText;
    }

    public class ItemAlreadyInGroupWarning<TItem> : ItemAlreadyInGroupWarning
    {
        public TItem Item { get; }

        public ItemAlreadyInGroupWarning(TItem item, UiString defaultText)
            : base(defaultText)
        {
            Contract.RequiresNotNull(item, nameof(item));
            Item = item;
        }
    }

    /// <summary>
    /// Reported by RemoveItemsFromGroupAction when FailIfItemNotInGroup is true and an item is not
    /// in the group.
    /// </summary>
    public class ItemNotInGroupError : ValidationError
    {
        private readonly UiString _DefaultErrorText;

        public ItemNotInGroupError(UiString defaultText)
        {
            Contract.RequiresNotNull(defaultText, nameof(defaultText));
            _DefaultErrorText = defaultText;
        }

        public override UiString DefaultErrorText => _DefaultErrorText;
    }

    public class ItemNotInGroupError<TItem> : ItemNotInGroupError
    {
        public TItem Item { get; }

        public ItemNotInGroupError(TItem item, UiString defaultText)
            : base(defaultText)
        {
            Contract.RequiresNotNull(item, nameof(item));
            Item = item;
        }
    }

    /// <summary>
    /// Reported by RemoveItemsFromGroupAction instead of the error when FailIfItemNotInGroup is
    /// false, which is the default.
    /// </summary>
    public class ItemNotInGroupWarning : ValidationWarning
    {
        private readonly UiString _DefaultErrorText;

        public ItemNotInGroupWarning(UiString defaultText)
        {
            Contract.RequiresNotNull(defaultText, nameof(defaultText));
            _DefaultErrorText = defaultText;
        }

        public override UiString DefaultErrorText => _DefaultErrorText;
    }

    public class ItemNotInGroupWarning<TItem> : ItemNotInGroupWarning
    {
        public TItem Item { get; }

        public ItemNotInGroupWarning(TItem item, UiString defaultText)
            : base(defaultText)
        {
            Contract.RequiresNotNull(item, nameof(item));
            Item = item;
        }
    }

    /// <summary>
    /// Carries no item and uses a fixed localized text; it is added when the target group has a
    /// query.
    /// </summary>
    public class NotAnExplicitGroupError : ValidationError
    {
        public override UiString DefaultErrorText => global::RENVETIX.ElsaTia.I18N.UiStrings.NotAnExplicitGroupError__Entities_cannot_be_added_to_or_removed_from_a.UiString();
    }

    /// <summary>
    /// Subclasses supply the membership test, the removal itself and the not-in-group text;
    /// executing the action yields the items that were removed.
    /// </summary>
    public abstract class RemoveItemsFromGroupAction<TGroup, TItem> : ProjectBusinessAction<IEnumerable<TItem>, NoExecuteParameters>
        where TGroup : Group
    {
        private TGroup _Group;
        private bool _FailIfItemNotInGroup;

        protected abstract UiString ItemNotInGroupText { get; }

        /// <summary>
        /// Null throws ArgumentNullException. Validation results are cleared only when a different
        /// instance is assigned, so setting the same group again keeps them.
        /// </summary>
        public TGroup Group
        {
            get { return _Group; }
            set
            {
                if (value == null)
                    throw new System.ArgumentNullException();
                bool diffPreValue = !ReferenceEquals(_Group, value);
                _Group = value;
                if (diffPreValue)
                    this.ClearValidationResults();
            }
        }

        private List<TItem> _Items = new List<TItem>();
        /// <summary>
        /// The getter returns a read-only view of the internal list. The setter copies the incoming
        /// sequence, so later changes to the caller's collection do not reach the action. A null
        /// sequence throws from the List constructor, and every assignment clears validation
        /// results, even when the contents are unchanged.
        /// </summary>
        public IReadOnlyList<TItem> Items { get => _Items.AsReadOnly(); set { _Items = new List<TItem>(value); ClearValidationResults(); } }

        /// <summary>
        /// Chooses whether a missing item becomes a blocking error or only a warning; results are
        /// cleared only on an actual change.
        /// </summary>
        public bool FailIfItemNotInGroup
        {
            get { return _FailIfItemNotInGroup; }
            set
            {
                bool diffPreValue = _FailIfItemNotInGroup != value;
                _FailIfItemNotInGroup = value;
                if (diffPreValue)
                    this.ClearValidationResults();
            }
        }

        protected abstract bool GroupContainsItem(TItem item);

        /// <summary>
        /// Returns whether the item was really removed; only items that return true appear in the
        /// result of InternalExecute.
        /// </summary>
        protected abstract bool RemoveItemFromGroup(TItem item);

        public RemoveItemsFromGroupAction(ProjectSession projectSession, TGroup group) : base(projectSession)
        {
            Contract.RequiresNotNull(group, nameof(group));
            // Assigning through the property applies the setter's null check and clears any
            // validation results.
            Group = group;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        /// <summary>
        /// A group with a query stops the check after one NotAnExplicitGroupError, so no per-item
        /// messages follow. Otherwise each non-null item missing from the group adds one message.
        /// Example: Items [a, null, b], with only b missing and FailIfItemNotInGroup false, gives
        /// one warning for b, and the null entry is ignored.
        /// </summary>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // check for smart groups, they cannot be handled in the old way, sorry ...
            if (Group.HasQuery())
            {
                ValidationErrors.Add(new NotAnExplicitGroupError());
                return;
            }
            // check whether the items are there
            foreach (TItem item in Items)
            {
                if (item != null && !GroupContainsItem(item))
                {
                    if (FailIfItemNotInGroup)
                        ValidationErrors.Add(new ItemNotInGroupError<TItem>(item, ItemNotInGroupText));
                    else
                    {
                        ValidationWarnings.Add(
                            new ItemNotInGroupWarning<TItem>(
                                item,
                                ItemNotInGroupText));
                    }

                }
            }
        }

        /// <summary>
        /// Membership is not checked again here; an item whose removal returns false is simply left
        /// out of the result. TriggerNeighborshipModification runs once after the loop, only when
        /// the group is an Entity, and even if nothing was removed.
        /// </summary>
        protected override IEnumerable<TItem> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            List<TItem> removedItems = new List<TItem>();
            foreach (TItem item in Items)
            {
                if (item != null && RemoveItemFromGroup(item))
                {
                    removedItems.Add(item);
                }
            }
            var entity = Group as Entity;
            entity?.TriggerNeighborshipModification();

            return removedItems;
        }
    }

    /// <summary>
    /// Creates a new normal group that copies an existing group's items; TAddItemsAction ties the
    /// create action to the add action type used for this group kind.
    /// </summary>
    public abstract class TakeSnapshotAction<TGroup, TItem, TAddItemsAction>
        : ProjectBusinessAction<TGroup, NoExecuteParameters>
        where TGroup : class, IEntityGroup<TItem>
        where TItem : class
        where TAddItemsAction : AddItemsToGroupAction<TGroup, TItem>
    {
        /// <summary>
        /// Holds the new group's name and supplies the errors and warnings checked for it; it is
        /// set once in the constructor.
        /// </summary>
        protected readonly CreateNormalGroupAction<TGroup, TItem, TAddItemsAction> CreateGroupAction;

        private TGroup _Group;

        protected abstract void CopyItemsTo(TGroup targetGroup);

        public TGroup Group
        {
            get { return _Group; }
            set
            {
                if (value == null)
                    throw new System.ArgumentNullException();
                bool diffPreValue = !ReferenceEquals(_Group, value);
                _Group = value;
                if (diffPreValue)
                    this.ClearValidationResults();
            }
        }

        /// <summary>
        /// Reads and writes the name on CreateGroupAction. The setter clears this action's
        /// validation results on every assignment.
        /// </summary>
        public string Name
        {
            get { return CreateGroupAction.Name; }
            set
            {
                CreateGroupAction.Name = value;
                ClearValidationResults();
            }
        }

        public TakeSnapshotAction(
            ProjectSession projectSession,
            TGroup group,
            CreateNormalGroupAction<TGroup, TItem, TAddItemsAction> createGroupAction
            )
            : base(projectSession)
        {
            Contract.RequiresNotNull(group, nameof(group));
            Contract.RequiresNotNull(createGroupAction, nameof(createGroupAction));

            Group = group;
            CreateGroupAction = createGroupAction;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // Errors and warnings from the create action are merged into this action's own lists,
            // so an invalid name blocks the snapshot.
            ValidationErrors.AddRange(CreateGroupAction.GetValidationErrors());
            ValidationWarnings.AddRange(CreateGroupAction.GetValidationWarnings());
        }

        protected override TGroup InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The create action runs in the same work unit, so it shares this action's
            // transaction. The items are copied only after the new group exists.
            TGroup newGroup = CreateGroupAction.Execute(executeParameters.WorkUnit);
            CopyItemsTo(newGroup);
            return newGroup;
        }
    }
}
