namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings
{
	using System.Collections.Generic;

	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.Model.CoreModel;

	/// <summary>
	/// Represents a model tag code
	/// </summary>
	public sealed class TagCode : Code
	{
		/// <summary>
		/// The model tag.
		/// </summary>
		public Tag Tag { get; }

		/// <summary>
		/// Identity rests on the tag reference; see IsSame.
		/// </summary>
		public TagCode(Tag tag)
		{
			Contract.RequiresNotNull(tag);
			this.Tag = tag;
		}
		/// <inheritdoc/>
		public override string ToString()
			=> string.Format("Code: Tag {0}".NlsNeutral(), this.Tag?.Name);

		/// <summary>
		/// Available groups for this code.
		/// </summary>
		public IReadOnlyList<TagGroupCode> Groups { get; private set; } = [];

		/// <summary>
		/// sets the groups for this code.
		/// </summary>
		/// <param name="groups">The groups for this code.</param>
		internal void SetGroups(IReadOnlyList<TagGroupCode> groups)
		{
			// Replaced as a whole each time; filled only when group aggregation is on, otherwise
			// empty.
			groups.RequiresNotNull();

			this.Groups = groups;
		}

		/// <inheritdoc/>
		public override bool IsSame(Code other)
			=> other is TagCode codeTag && codeTag.Tag == this.Tag;

		/// <inheritdoc/>
		protected internal override Code Clone() => new TagCode(this.Tag);
	}
}
