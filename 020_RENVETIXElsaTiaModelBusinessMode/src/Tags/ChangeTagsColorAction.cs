/*
 * Business action that gives every tag in a non-empty list the same color definition, inside a
 * transaction. Setting either input clears the cached validation results, so the rules are checked
 * again before the next run.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.CoreFramework;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public class ChangeTagsColorAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        /// <summary>
        /// Kept as an array copy, so later changes to the caller's sequence do not change the tags
        /// this action colors.
        /// </summary>
        private Tag[] _Tags;
        public IEnumerable<Tag> Tags
        {
            get => _Tags;
            set
            {
                // Rejects a null, empty or null-containing sequence before it is copied; a failed
                // check leaves the previous tags in place.
                Contract.RequiresNotNull(value, "value");
                Contract.CollectionMustContainValues(value, "value");
                Contract.CollectionMayNotContainNulls(value, "value");
                _Tags = value.ToArray();
                ClearValidationResults();
            }
        }

        private ColorDefinition _Color;

        public ColorDefinition Color
        {
            get => _Color;
            set
            {
                _Color = value;
                ClearValidationResults();
            }
        }


        public ChangeTagsColorAction(ProjectSession session, ColorDefinition color, IEnumerable<Tag> tags) : base(session)
        {
            Color = color;
            // The constructor goes through both setters, so the contract checks also apply to the
            // constructor's arguments.
            Tags = tags;
        }

        /// <summary>
        /// Execution needs a transaction, so all color changes are applied within the one
        /// transaction.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            foreach(var tag in _Tags)
            {
              tag.ColorDefinition = this.Color;
           }
            return true;
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
        }
    }
}
