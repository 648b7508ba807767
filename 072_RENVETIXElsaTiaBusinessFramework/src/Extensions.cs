using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	/// <summary>
	/// Extension methods for analysis continua and observers.
	/// </summary>
	public static class Extensions
	{
		/// <summary>
		/// Try to get the observer that is representing a user.
		/// </summary>
		/// <returns> the first observer or <c>null</c>.</returns>
		public static UserObserver GetObserver(this Continuum self, User user)
		{
			Contract.RequiresNotNull(self, "self");
			// Only UserObserver instances are searched, and users compare by reference.
			return self.Observers.OfType<UserObserver>().FirstOrDefault(observer => observer.User == user);
		}

		/// <summary>
		/// Try get a code that has been used to represent a <see cref="Tag"/>.
		/// </summary>
		/// <param name="self">This continuum.</param>
		/// <param name="tag">The tag.</param>
		/// <returns>The code associated to the tag or <c>null</c>.</returns>
		public static TagCode GetCode(this Continuum self, Tag tag)
		{
			Contract.RequiresNotNull(self, "self");
			// Returns the first match; other code kinds are ignored.
			return self.Codes.OfType<TagCode>().FirstOrDefault(code => code.Tag == tag);
		}

		/// <summary>
		/// Try get a code that has been used to represent a <see cref="TagGroup"/>.
		/// </summary>
		/// <param name="self">This continuum.</param>
		/// <param name="group">The group.</param>
		/// <returns>The code associated to the tag-group or <c>null</c>.</returns>
		public static TagGroupCode GetCode(this Continuum self, TagGroup group)
		{
			Contract.RequiresNotNull(self, "self");
			return self.Codes.OfType<TagGroupCode>().FirstOrDefault(code => code.TagGroup == group);
		}
	}
}
