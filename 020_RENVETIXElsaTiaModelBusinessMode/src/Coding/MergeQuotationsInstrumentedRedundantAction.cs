/*
 * Defines three validation errors for merge checks, each with its own localized default text: no
 * source codes given, the target listed among the sources, and a parent that does not match the
 * code's type.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class MergeSourceNotDefinedError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.MergeSourceNotDefinedError__No_codes_to_be_merged〳Period〵.UiString();
    }

    public class MergeSourcesMustNotIncludeTargetError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.MergeSourcesMustNotIncludeTargetError__Source_codes_must_not_include_the_merge_target〳Period〵.UiString();
    }

    public class ParentEffectiveTagMismatchError : ValidationError
    {
        /// <summary>
        /// Extra detail is passed in by whoever raises the error and kept apart from
        /// DefaultErrorText, which stays fixed.
        /// </summary>
        public string Message { get; }

        public ParentEffectiveTagMismatchError(string message)
        {
            Message = message;
        }

        public override UiString DefaultErrorText => UiStrings.ParentEffectiveTagMismatchError__The_code〳SglQuotClose〵s_parent_does_not_match_the_code〳SglQuotClose〵s_type.UiString();
    }
}
