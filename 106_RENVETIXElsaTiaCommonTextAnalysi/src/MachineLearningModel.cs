/*
 * A plain data holder that pairs a language string with a Large flag.
 */
namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    public class MachineLearningModel
    {
        public string Language { get; set; }

        public bool Large { get; set; }
    }
}
