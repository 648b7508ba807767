/*
 * Fills in the missing relation type on links from a memo or tag to a quotation. A memo source
 * gets the project's memo-quotation relation type; a tag source gets the code-quotation relation
 * type.
 */
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    class RepairCodingRelationRule : RepairModelInconsistencyRule
    {
        public override void Repair(RepairModelContext context)
        {
            var codeQuotationRelation = context.Session.Project.CodeQuotationRelationType;
            var memoQuotationRelation = context.Session.Project.MemoQuotationRelationType;

            // Only links with both endpoints set and no relation type are considered, so links
            // that already have a type are never changed.
            var links = context.GetAllReachableItems<Link>().Where(l => l.RelationType == null && l.Source != null && l.Target != null);

            foreach (var link in links)
            {
                if (link.Target is Quotation)
                {
                    switch (link.Source.EntityType)
                    {
                        case EntityType.Memo:
                            link.RelationType = memoQuotationRelation;
                            break;
                        case EntityType.Tag:
                            link.RelationType = codeQuotationRelation;
                            break;
                        // Other source types, and links whose target is not a Quotation, keep a
                        // null relation type.
                        default:
                            break;
                    }

                    
                }
            }
        }
    }
}
