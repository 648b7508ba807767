using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{

    /// <summary>
    /// Validation error raised when moving a tag under an invalid parent
    /// or assigning an invalid parent-child relationship (e.g., category value without category, mixed kind).
    /// </summary>
    public class InvalidTagParentError : ValidationError
    {
        /// <summary>
        /// Child is optional, for errors that concern only the parent.
        /// </summary>
        internal InvalidTagParentError(string message, Tag parent, Tag child = null)
        {
            Message = message;
            Parent = parent;
            Child = child;
        }

        public Tag Parent { get; }
        public Tag Child { get; }
        public string Message { get; }

        public override UiString DefaultErrorText => global::RENVETIX.ElsaTia.I18N.UiStrings.InvalidTagParentError__Cannot_move_code_under_this_parent〳Period〵.UiString();

        /// <summary>
        /// Falls back to the base text when no message was given.
        /// </summary>
        public override string ToString() => Message ?? base.ToString();
    }

    /// <summary>
    /// Validation error raised when attempting to add a new category value under a category that already
    /// contains mutually exclusive values applied to quotations.
    /// </summary>
    public class MutiallyExclusiveCategoryValueError : ValidationError
    {
        public Tag Category { get; }
        public Tag CategoryValue { get; }
        public IReadOnlyCollection<(Quotation Quotation, Tag CategoryValue)> Conflicts { get; }

        public MutiallyExclusiveCategoryValueError(Tag category, Tag categoryValue, IReadOnlyCollection<(Quotation Quotation, Tag CategoryValue)> conflicts)
        {
            Category = category;
            CategoryValue = categoryValue;
            Conflicts = conflicts;
        }

        public override UiString DefaultErrorText => string.Format(
            global::RENVETIX.ElsaTia.I18N.UiStrings.MutiallyExclusiveCategoryValueError__Cannot_move_〳Apos〵〳0〵〳Apos〵_under_〳Apos〵〳1〵〳Apos〵〳Period〵_Quotations_may_be_coded,
            CategoryValue.LocalName, Category.LocalName).UiString();
    }
}
