/*
 * Joins the names of a list of entities into one comma-separated display string, cut off with an
 * ellipsis once the next name would pass the length limit.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
   using System.Collections.Generic;
   using RENVETIX.ElsaTia.Common;
   using RENVETIX.ElsaTia.Model.CoreModel;


   ///<summary>Helps the managers</summary>
   public static class ManagerHelper
   {
      /// <summary>
      /// Concatenates the <paramref name="entities"/>s names comma separated.
      /// If the <paramref name="maxLength"/> is exceeded append "...".
      /// </summary>
      public static string ConcatenateEntityNames(this IReadOnlyList<Entity> entities, int maxLength)
		{
         string displayName = string.Empty;
			int displayNameLength = 0;

         bool first = true;
			foreach (Entity entity in entities)
			{
            string name = EntityName(entity);

            // Only the text already added plus the next name is counted, with five characters held
            // back; e.g. maxLength 20 and names Alpha, Beta, Gamma give 5, then 11, then
            // 11+5=16>15, returning "Alpha, Beta...".
            if (displayNameLength + name.Length > maxLength - 5)
            {
               return displayName + "...".NlsNeutral();
            }


            if (first)
				{
               first = false;
				}
				else
				{
               displayName += ", ".NlsNeutral();
					displayNameLength += 2;
				}
				displayName += name;
				displayNameLength += name.Length;
			}

			return displayName;
		}

		/// <summary>
		/// Quotations show their full display name, while other entities show their plain name.
		/// </summary>
		static string EntityName(Entity entity)
      {
         Quotation quotation = entity as Quotation;
         if (quotation is null)
            return entity.Name;

         return quotation.FullDisplayName;
      }
   }
}
