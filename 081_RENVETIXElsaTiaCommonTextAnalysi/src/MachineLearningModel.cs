/*
 * Plain data holder for a language code and a Large flag.
 */
namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
	public class MachineLearningModel
	{
		public string Language { get; set; }

		public bool Large { get; set; }

		public MachineLearningModel()
		{

		}
	}
}
