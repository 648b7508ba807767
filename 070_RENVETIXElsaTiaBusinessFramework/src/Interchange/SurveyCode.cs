namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents a imported or exported code of a survey.
    /// </summary>
    public class SurveyCode
    {
        /// <summary>
        /// The backing field for the <see cref="ChildIds"/> property.
        /// </summary>
        private readonly List<int> _childIds = [];

        /// <summary>
        /// Creates a new <see cref="SurveyCode"/> instance with the provided <paramref name="name"/>, 
        /// <paramref name="comment"/> and <paramref name="codeType"/>.
        /// </summary>
        /// <param name="name">The name of this code.</param>
        /// <param name="comment">The comment of this code.</param>
        /// <param name="codeType">The type of this code.</param>
        public SurveyCode(string name, string comment, SurveyCodeType codeType)
        {
            // Name is dereferenced without a null check, so a null name throws here, while a null
            // comment below stays null.
            Name = name.Trim();
            // Only leading and trailing whitespace is removed; an all-blank comment becomes an
            // empty string, not null.
            Comment = comment?.Trim();
            CodeType = codeType;
        }

        /// <summary>
        /// Gets the name of this code.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the comment of this code or <see langword="null"/> if this code has no comment.
        /// </summary>
        public string? Comment { get; }

        /// <summary>
        /// Gets the <see cref="SurveyCodeType"/> of this code.
        /// </summary>
        public SurveyCodeType CodeType { get; }

        /// <summary>
        /// Gets the index of the parent code of this code within the codes owned by the <see cref="SurveyTable"/>
        /// owns or <see langword="null"/> if this code has no parent,
        /// </summary>
        public int? ParentId { get; internal set; }

        /// <summary>
        /// Gets the collection of indices of the codes into the codes owned by the <see cref="SurveyTable"/>
        /// that are parented by this code.
        /// </summary>
        public IReadOnlyList<int> ChildIds => _childIds;

        /// <summary>
        /// Add the provided index of a child code to the list of child codes of this code.  The provided index must
        /// have already been checked for any integrity rules before calling this method
        /// </summary>
        /// <param name="childId">The index of the child code to add.</param>
        internal void AddChildId(int childId)
        {
            // Duplicate child indices are ignored, so repeated AddChild calls for the same pair
            // leave one entry. The check is a linear scan over the current children.
            if (!_childIds.Contains(childId))
            {
                _childIds.Add(childId);
            }
        }
    }
}
