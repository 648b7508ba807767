namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings
{
	using System.Collections.Generic;

	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.Model.CoreModel.Groups;

	/// <summary>
	/// Represents a model tag group code.
	/// </summary>
	public sealed class TagGroupCode : Code
	{
		/// <summary>
		/// The model tag group.
		/// </summary>
		public TagGroup TagGroup { get; }

		/// <summary>
		/// Identity rests on the group reference; see IsSame.
		/// </summary>
		public TagGroupCode(TagGroup group)
		{
			Contract.RequiresNotNull(group);
			this.TagGroup = group;
		}

		/// <inheritdoc/>
		public override string ToString()
			=> string.Format("Code: Group {0}".NlsNeutral(), this.TagGroup?.Name);

		/// <summary>
		/// Available tags in this group.
		/// </summary>
		public IReadOnlyList<TagCode> Tags { get; private set; } = [];

		/// <summary>
		/// sets the tags for this group.
		/// </summary>
		/// <param name="tags">The tags for this group.</param>
		internal void SetTags(IReadOnlyList<TagCode> tags)
		{
			// Set only during group aggregation, with the coded tags that belong to this group.
			tags.RequiresNotNull();

			this.Tags = tags;
		}

		/// <inheritdoc/>
		public override bool IsSame(Code other)
			=> other is TagGroupCode codeGroup && codeGroup.TagGroup == this.TagGroup;

		/// <inheritdoc/>
		protected internal override Code Clone() => new TagGroupCode(this.TagGroup);
	}
}
