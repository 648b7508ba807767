/*
 * Provides the shared logic of group-creation dialogs around a create action that implements
 * IUniqueNameAction, and the non-generic class lets callers fetch the created group without
 * knowing the type arguments. Derived constructors call a SetSuggestedName overload, which feeds a
 * name to the action and lets UnifyName conform it, and CurrentName then shows the result.
 * Validate passes each typed name through SetNewName and maps the action's first error to a
 * message. ExecuteWorker runs the action and stores Group.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups
{
    public abstract class CreateGroupDialogClient : CreateDialogClient
    {
        public abstract Entity GetGroup ();
    }

    internal abstract class CreateGroupDialogClient<TAction, TGroup> : CreateGroupDialogClient
        where TAction : ProjectBusinessAction<TGroup, NoExecuteParameters>, IUniqueNameAction
        where TGroup : Entity
    {
        public string SuggestedName { get; private set; }

        protected readonly TAction CreateAction;

        public TGroup Group { get; private set; }

        public CreateGroupDialogClient (ProjectSession session, TAction createAction)
        {
            // session is only checked here, not kept; the subclasses pass it to the action they
            // build.
            Contract.RequiresNotNull (session, "session");
            Contract.RequiresNotNull (createAction, "createAction");

            CreateAction = createAction;
        }

        /// <summary>
        /// Picks the separator for a query-based name: And gives " &amp; ", ExclusiveOr gives " ^
        /// ", and every other operator, Union included, gives " + ".
        /// </summary>
        protected void SetDefaultName (IEnumerable<Entity> items, DefaultQueryOperator queryOperator)
        {
            switch (queryOperator)
            {
                case DefaultQueryOperator.And:
                    SetDefaultName (items, " & ".NlsNeutral ());
                    break;
                case DefaultQueryOperator.ExclusiveOr:
                    SetDefaultName (items, " ^ ".NlsNeutral ());
                    break;
                default:
                    SetDefaultName (items, " + ".NlsNeutral ());
                    break;
            }
        }

        protected void SetDefaultName (IEnumerable<Entity> items, string separator)
        {
            SetDefaultName (items, separator, 5);
        }

        /// <summary>
        /// Takes the first maxItems non-null items in input order and only then sorts them by name.
        /// So with items C, A, B, D, E, F and five allowed, the name is "A + B + C + D + E" and F
        /// is dropped. A null or empty list leaves SuggestedName untouched.
        /// </summary>
        protected void SetDefaultName (IEnumerable<Entity> items, string separator, int maxItems)
        {
            if (items == null)
            {
                return;
            }

            var itemList = items.ExceptNulls ().ToList ();
            if (!itemList.Any ())
            {
                return;
            }
		
            SetSuggestedName (string.Join (separator, itemList.Take (maxItems).OrderBy (e => e.Name).Select (e => e.Name)));
        }

        protected void SetSuggestedName (string name)
        {
            // A null name becomes empty before UnifyName runs. SuggestedName takes the action's
            // ConformingName, so the shown text may differ from the one passed in.
            CreateAction.Name = name ?? string.Empty;
            CreateAction.UnifyName ();

            SuggestedName = CreateAction.ConformingName;
        }

        protected void SetSuggestedName (bool suggestName, string defaultName)
        {
            if (suggestName)
            {
                SetDefaultName ();
            }
            else
            {
                SetSuggestedName (defaultName);

                // When the SuggestedName is invalid (i.e., the name of a 
                // deleted group is suggested and there are no new items)
                // switch to the default name again.
                if (string.IsNullOrWhiteSpace (SuggestedName))
                {
                    SetDefaultName ();
                }
            }
        }

        /// <summary>
        /// Unlike the two-argument overload, the blank check runs after either branch. If
        /// defaultItems is null or empty, SetDefaultName(items, op) returns early, so when nothing
        /// was suggested before, SuggestedName is still blank and the subclass default is used.
        /// </summary>
        protected void SetSuggestedName (bool suggestName, string defaultName, IEnumerable<Entity> defaultItems, DefaultQueryOperator defaultOperator)
        {
            if (suggestName)
            {
                SetDefaultName (defaultItems, defaultOperator);
            }
            else
            {
                SetSuggestedName (defaultName);
            }

            // When the SuggestedName is invalid (i.e., the name of a 
            // deleted group is suggested and there are no new items)
            // switch to the default name again.
            if (string.IsNullOrWhiteSpace (SuggestedName))
            {
                SetDefaultName ();
            }
        }

        protected abstract void SetDefaultName ();

        public override string CurrentName
        {
            get { return SuggestedName; }
        }

        /// <summary>
        /// Null until ExecuteWorker has run.
        /// </summary>
        public override Entity GetGroup ()
        {
            return Group;
        }
		
        public override UiString Validate (string newName)
        {
            // Returns UiString.Empty here, while a valid name yields UiString.Null.
            if (CreateAction == null)
            {
                return UiString.Empty;
            }

            SetNewName(newName);

			var error = CreateAction.GetValidationErrors ().FirstOrDefault ();
			if (error == null)
			{
				return UiString.Null;
			}

			// Only an InvalidNameError is replaced: a blank name gets the must-have-name text and
			// any other invalid name gets the name-is-invalid text. Other errors keep their own
			// DefaultErrorText.
			if (error is InvalidNameError)
			{
				if (string.IsNullOrWhiteSpace (newName))
				{
					return GroupMustHaveNameErrorMessage;
				}
				
				return GroupNameIsInvalidErrorMessage;
			}

			return error.DefaultErrorText;
		}

		public override bool IsValid
		{
			get { return CreateAction.IsValid (); }
		}

		/// <summary>
		/// Virtual so subclasses can change how the typed name reaches the action; Validate calls
		/// it before reading errors.
		/// </summary>
		protected virtual void SetNewName (string newName)
		{
			CreateAction.Name = newName;
		}

		public override WorkUnit.WorkOutcome ExecuteWorker (AsyncWorkUnit workUnit)
		{
		    // Group stays null until this runs, and Completed is returned whenever Execute
		    // returns.
		    Group = CreateAction.Execute (workUnit);
		    return WorkUnit.WorkOutcome.Completed;
		}

		protected abstract UiString GroupMustHaveNameErrorMessage { get; }

		protected abstract UiString GroupNameIsInvalidErrorMessage { get; }		
    }
}
