/*
 * Wraps one RelationCategory, exposed read-only through Value, which only the constructor sets.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes
{
    public class RelationCategoryViewModel
    {
        public RelationCategory Value { get; }

        public RelationCategoryViewModel(RelationCategory value)
        {
            Value = value;
        }
    }
}
