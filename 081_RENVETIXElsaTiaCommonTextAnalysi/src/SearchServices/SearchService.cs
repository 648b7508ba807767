/*
 * Abstract base for search services; the static Execute runs a registered SearchService
 * implementation through the global service registry and returns its result.
 */
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public abstract class SearchService : ServiceBase<TextAnalysisParameter, TextAnalysisResult>
    {
        public static TextAnalysisResult Execute(TextAnalysisParameter parameter)
        {
            return ServiceRegistry.Global.ExecuteService<SearchService, TextAnalysisParameter, TextAnalysisResult>(parameter).Result;
        }
    }
}
