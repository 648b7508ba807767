/*
 * Gives names to relation types that have an empty or null name, handling symmetric and
 * antisymmetric types separately. Numbering continues after the highest number already used by
 * names of the form "R n" in the same category. Because the two categories are numbered
 * independently, a symmetric and an antisymmetric type can end up with the same name.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    /// <summary>
    /// A repair rule for names of relation types with the same name
    /// </summary>
    class RelationTypeDuplicateNameRule : RepairModelInconsistencyRule
    {
        public override void Repair(RepairModelContext context)
        {
            IEnumerable<RelationType> generics = null;

            // ToList fixes the list of unnamed types before any renaming happens.
            var relationTypesSymetric = context.Session.Project.RelationTypes.Where(rt => rt.Category == RelationCategory.Symmetric && String.IsNullOrEmpty(rt.Name)).ToList();
            if (relationTypesSymetric.Count > 0)
            {
                int number = 1;
                // The query is lazy: Count and GetMaxNumber each evaluate it again, and both do so
                // before any renaming.
                generics = context.Session.Project.RelationTypes.Where(rt => rt.Category == RelationCategory.Symmetric && IsGeneric(rt.Name));

                if (generics.Count() > 0)
                {
                    // Example: existing names "R 2" and "R 7" give a maximum of 7, so numbering
                    // starts at 8.
                    number = GetMaxNumber(generics) + 1;
                }
                else
                {
                    number = 1;
                }

                // The loop starts at index 1, so the first unnamed type keeps its empty name. With
                // three unnamed types and a start of 8, the second becomes "R 8" and the third "R
                // 9".
                for (int i = 1; i < relationTypesSymetric.Count; i++)
                {
                    String name = String.Format("R {0}".NlsNeutral(), number);
                    ++number;
                    relationTypesSymetric[i].Name = name;
                }
            }
            

            var relationTypesAntisymetric = context.Session.Project.RelationTypes.Where(rt => rt.Category == RelationCategory.Antisymmetric && String.IsNullOrEmpty(rt.Name)).ToList();
            if (relationTypesAntisymetric.Count > 0)
            {
                int number = 1;
                // Same as the symmetric pass, but for antisymmetric types.
                generics = context.Session.Project.RelationTypes.Where(rt => rt.Category == RelationCategory.Antisymmetric && IsGeneric(rt.Name));
                if (generics.Count() > 0)
                {
                    number = GetMaxNumber(generics) + 1;
                }
                else
                {
                    number = 1;
                }

                for (int i = 1; i < relationTypesAntisymetric.Count; i++)
                {
                    String name = String.Format("R {0}".NlsNeutral(), number);
                    ++number;
                    relationTypesAntisymetric[i].Name = name;
                }                
            }
        }

        /// <summary>
        /// A name is generic when it has more than two characters, starts with the prefix, and the
        /// rest parses as an int. For example, "R 12" is generic, while "R", "R x" and a number
        /// that overflows int are not.
        /// </summary>
        bool IsGeneric(string relationTypeName)
        {
            if (String.IsNullOrEmpty(relationTypeName))
                return false;

            if (relationTypeName.Length > 2)
            {
                if (relationTypeName.StartsWith("R ".NlsNeutral()))
                {
                    String number = relationTypeName.Substring(2);
                    int parsedNumber = 0;

                    return int.TryParse(number, out parsedNumber);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            
        }

        /// <summary>
        /// Callers pass only names that IsGeneric accepted, so Substring(2) always finds the number
        /// text. The result starts at 0, so negative numbers never lower it.
        /// </summary>
        int GetMaxNumber(IEnumerable<RelationType> relations)
        {
            int number = 0;
            foreach (var rt in relations)
            {
                String sNumber = rt.Name.Substring(2);
                int n = 0;
                if (int.TryParse(sNumber, out n))
                {
                    number = Math.Max(number, n);
                }
            }
            return number;
        }
    }
}
