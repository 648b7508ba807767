using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	/// <summary>
	/// Finds the project's codes that suggested codes name.
	/// </summary>
	public static class SuggestedTagExtensions
	{
		/// <summary>
		/// The project's codes whose names, compared without case, are among the names of the
		/// given suggested codes.
		/// </summary>
		public static IEnumerable<Tag> GetCodes(this Project self, IEnumerable<SuggestedTag> suggested)
		{
			var names = new HashSet<string>(suggested.Select(each => each.Name).Where(name => name != null), StringComparer.CurrentCultureIgnoreCase);
			return self.Tags.Where(tag => tag.Name != null && names.Contains(tag.Name));
		}
	}
}
