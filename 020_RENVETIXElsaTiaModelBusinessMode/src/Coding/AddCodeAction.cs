/*
 * Validates and creates a batch of child codes under one parent tag, within a transaction. Setting
 * ParentTag builds the naming rule, and both setters clear earlier validation results so the
 * checks run again. InternalCheckRules rejects parents that are variables, variable values or
 * subcodes, and then checks each name with the shared rule. InternalExecute turns an untyped
 * parent into a code, then creates one CodeInCode child per name, using the rule's conforming
 * name.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using static RENVETIX.ElsaTia.Common.Contract;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class AddCodeAction : ProjectBusinessAction<IReadOnlyList<Tag>, NoExecuteParameters>
    {
        TagNamingRule Rule;
        private Tag _ParentTag;
        public Tag ParentTag
        {
            get => _ParentTag;
            set
            {
                // Compared before assigning, so setting the same tag again keeps the validation
                // results, though the rule is still rebuilt.
                bool pResetValidationResults = _ParentTag != value;
                _ParentTag = value;
                // A null parent keeps the previous Rule.
                if (value is object)
                    Rule = TagNamingRule.WithParentTagScopeForCodes(Session.Project, value);
                if (pResetValidationResults)
                    ClearValidationResults();
            }
        }
        private List<string> _CodeNames = new List<string>();

        public IReadOnlyList<string> CodeNames
        {
            get => _CodeNames;
            set
            {
                // Copies the caller's list, so later changes to it don't alter the names.
                _CodeNames = new List<string>(value);
                ClearValidationResults();
            }
        }

        /// <summary>
        /// An unset parent reads as Undefined, just like a parent with no type yet.
        /// </summary>
        private EffectiveType ParentEffectiveType => ParentTag?.EffectiveType ?? EffectiveType.Undefined;

        public AddCodeAction(ProjectSession session) : base(session)
        {
        }

        public AddCodeAction(ProjectSession session, Tag parent) : this(session)
        {
            RequiresNotNull(parent, nameof(parent));
            if (parent is object)
            {
                // Assigning ParentTag sets the naming rule; until a parent is set there is no
                // naming rule for the checks and execution below.
                ParentTag = parent;
            }
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // Returns on the first parent error, so names are validated only under an allowed
            // parent.
            if (ParentEffectiveType == EffectiveType.Variable || ParentEffectiveType == EffectiveType.VariableValue)
            {
                ValidationErrors.Add(new CannotCreateVariableOrVariableValueError());
                return;
            }

            if (ParentEffectiveType == EffectiveType.CodeInCode)
            {
                ValidationErrors.Add(new ParentEffectiveTagMismatchError(UiStrings.AddCodeAction__Cannot_add_codes_to_subcodes.UiString()));
                return;
            }

            foreach (string codeName in CodeNames)
            {
                // Rule holds one name at a time, so Name is set before each check and the whole
                // list is passed alongside.
                Rule.Name = codeName;
                AddValidationResults(Rule.ValidateName(CodeNames));
            }
        }

        protected override IReadOnlyList<Tag> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var createdCodes = new List<Tag>();
            if (ParentEffectiveType == EffectiveType.Undefined)
                ParentTag.ChangeEffectiveType(EffectiveType.Code);

            var newEffectiveType = EffectiveType.CodeInCode;
            foreach (var name in CodeNames)
            {
                Rule.Name = name;
                var createdCode = Tag.CreateTag(CurrentProject, Rule.ConformingName, Author, Owner, TagType.Normal, ParentTag, newEffectiveType);
                // This is evaluated inside the loop, after the parent's type may have changed
                // above.
                if (ParentEffectiveType == EffectiveType.Code)
                    createdCode.ColorDefinition = ParentTag.ColorDefinition;
                createdCodes.Add(createdCode);
            }
            return createdCodes;
        }
    }
}
