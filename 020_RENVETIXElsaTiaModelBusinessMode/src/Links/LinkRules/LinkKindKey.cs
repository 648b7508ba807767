using System;
using RENVETIX.ElsaTia.CoreFramework;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
	/// <summary>
	/// Represents the key of <see cref="LinkKind"/>s and can be used to look up <see cref="LinkableItem"/>s or link rule
	/// </summary>
	internal abstract class LinkKindKey : IEquatable<LinkKindKey>
	{
		/// <summary>
		/// Subclasses define equality so that keys can be compared when looking up link kinds and
		/// rules.
		/// </summary>
		public abstract bool Equals( LinkKindKey other );
	}
}
