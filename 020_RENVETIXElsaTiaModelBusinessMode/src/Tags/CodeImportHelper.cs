/*
 * Looks up a project color definition whose foreground equals the requested color. When there is
 * none, it creates one, records its creation by the owner and adds it to the project, so later
 * calls reuse it.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public static class CodeImportHelper
	{
		/// <summary>
		/// Gets an existing matching ColorDefinition or creates a new one
		/// </summary>
		public static ColorDefinition GetOrCreateColorDefinition(Project project, User owner, RgbColorValue requestedForgroundColor)
		{
			var result = project.ColorDefinitions.FirstOrDefault(cd => cd.ForgroundColorValue == requestedForgroundColor);
			if (result == null)
			{
				// The name keeps only the low 24 bits as six uppercase hex digits. For example,
				// 0xFF336699 gives "#336699".
				result = ColorDefinition.Recreate(string.Format("#{0:X6}".NlsNeutral(), requestedForgroundColor.ToInt32() & 0x00FFFFFF), requestedForgroundColor, null, owner, null);
				result.RecordCreation(owner);
				project.AddColorDefinition(result);
			}
			return result;
		}
	}
}
