/*
 * Defines the validation error raised when categories would be merged with subcodes, and the
 * parameters of a tag merge: the selected tag, whether comments are merged, and an optional
 * inter-coder reliability flag.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities
{
    public class MergeCategoryError : ValidationError
    {
        public override UiString DefaultErrorText
        {
            get { return UiStrings.Global__Categories_cannot_be_merged_with_subcodes.UiString(); }
        }
    }

    public class MergeParameters
    {
        public MergeParameters(Tag tag, bool merge)
        {
            SelectedTag = tag;
            MergeComments = merge;
        }

        public MergeParameters(Tag tag, bool merge, bool icr) : this(tag, merge)
        {
            ForInterCoderReliability = icr;
        }

        public Tag SelectedTag { get; set; }
        public bool MergeComments { get; set; }
        /// <summary>
        /// Stays null when the two-argument constructor is used; only the three-argument
        /// constructor sets it.
        /// </summary>
        public bool? ForInterCoderReliability { get; set; }
    }
}
