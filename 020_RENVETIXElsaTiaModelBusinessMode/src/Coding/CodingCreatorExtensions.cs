/*
 * Link extension that reports whether the link's creator is an AI principal. A null link or a null
 * creator gives false.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public static class CodingCreatorExtensions
    {
        public static bool IsCreatedByAi(this Link link)
        {
            return link?.Creator?.IsAiPrincipal() ?? false;
        }
    }
}
