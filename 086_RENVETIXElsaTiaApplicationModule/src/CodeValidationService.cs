/*
 * Validates the names proposed for the codes that a split will create, and turns any problems into
 * a codes validation result. The service is built with the code being split, the project and the
 * split operation, and ValidateCodes then checks each name against the original code's name,
 * against the reserved undecided-code name for sub-code splits, and against existing smart codes
 * at the original code's level. Collected errors go to the base class's CreateValidationResult. If
 * there are none, the shared Valid result is returned. The error classes below store the offending
 * name and format it into their message.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using System.Collections.Generic;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes;
using System.Linq;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools
{
    public class SplitCodeNewCodesValidationService : CodesValidationService, IValidationService
    {
        private Tag OriginaCode;
        private Project Project;
        private SplitOperation Operation;

        public SplitCodeNewCodesValidationService(Tag originalTag, Project project, SplitOperation operation)
        {
            Operation = operation;
            Project = project;
            OriginaCode = originalTag;
        }

       /// <summary>
       /// Declared with new rather than override, so a call made through a reference typed as
       /// CodesValidationService still reaches the base implementation, not this one.
       /// </summary>
       public new CodesValidationResult ValidateCodes(string[] codeNames)
        {
            List<ValidationResult> validationResults =  new List<ValidationResult>();

            // The uniqueness scope matches where the new codes will live. A top-level code is
            // compared with every parentless tag in the project, and a child code is compared only
            // with its parent's children.
            UniqueNamingRule namingRule = null;

            if (OriginaCode.Parent == null)
            {
                namingRule = new UniqueNamingRule(() => Project.Tags.Where(c => c.Parent == null));
            }
            else
            {
                namingRule = new UniqueNamingRule(() => OriginaCode.Parent.Children);
            }

            foreach (string name in codeNames)
            {
                // String == is an ordinal, case-sensitive comparison, so "Topic" is rejected when
                // the original code is "Topic", but "topic" passes this check.
                if (name == OriginaCode.Name)
                {
                    validationResults.Add(new InvalidSplitCodeTagNameError(OriginaCode.Name));
                }

                // The reserved undecided-code name is rejected only for sub-code splits. Other
                // operations accept it.
                if (Operation == SplitOperation.SplitIntoSubTags && name == SplitCodeViewModel.NameForUndecidedCode)
                {
                    validationResults.Add(new UndecidedSplitCodeTagNameError(name));
                }

                // One rule instance is reused for the whole loop, and its Name is reset before
                // each lookup.
                namingRule.Name = name;

                // An existing code with the same name is an error only when it is smart. A
                // same-named ordinary code adds nothing here, and == true adds the error only for
                // a true value.
                if (namingRule.FirstExistingEntityIfAny() is Tag existingTag)
                {
                    if (existingTag.IsSmart == true)
                    {
                        validationResults.Add(new ExistingSmartCodeError(name));
                    }
                }
            }

            // One name can add several errors, for example when it equals the original name and is
            // also the reserved name. Results that are not ValidationError instances are dropped
            // here.
            List<ValidationError> errors = validationResults.OfType<ValidationError>().ToList();

            if (errors.Count == 0)
            {
                return CodesValidationResult.Valid;
            }

            else
            {
                return CreateValidationResult(errors, codeNames);
            }
        }
    }

    /// <summary>
    /// Error for a proposed name that equals the name of the code being split.
    /// </summary>
    public class InvalidSplitCodeTagNameError : ValidationError
    {
        private string OriginalCodeName;
        public InvalidSplitCodeTagNameError(string name)
        {
            OriginalCodeName = name;
        }

        public override UiString DefaultErrorText => string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__It_is_not_allowed_to_choose_a_name__0_.UiString(), OriginalCodeName).UiString();
    }

    public class DuplicateSplitCodeTagNameError : ValidationError
    {

        private string CodeName;
        public DuplicateSplitCodeTagNameError(string name)
        {
            CodeName = name;
        }

        public override UiString DefaultErrorText => String.Format(UiStrings.Global__It_is_not_allowed_to_add_a_code_name.UiString(), CodeName).UiString();
    }

    /// <summary>
    /// Error for the reserved undecided-code name, raised only when splitting into sub-codes.
    /// </summary>
    public class UndecidedSplitCodeTagNameError : ValidationError
    {
        private string CodeName;
        public UndecidedSplitCodeTagNameError(string name)
        {
            CodeName = name;
        }

        public override UiString DefaultErrorText => string.Format(String.Format(UiStrings.SplitCodeNewCodesValidationService_InvalidSplitCodeTagNameError_DuplicateSplitCodeTagNameError_UndecidedSplitCodeTagNameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_and_cannot_be_used, CodeName), CodeName).UiString();

    }

    /// <summary>
    /// Error for a name that matches an existing smart code in the checked scope. Its message is a
    /// fixed English literal rather than a UiStrings entry.
    /// </summary>
    public class ExistingSmartCodeError : ValidationError
    {

        private string CodeName;
        public ExistingSmartCodeError(string name)
        {
            CodeName = name;
        }

        public override UiString DefaultErrorText => string.Format(String.Format("The smart code \"{0}\" cannot be used as a target of a code split operation", CodeName), CodeName).UiString();
    }
}
