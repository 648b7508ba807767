/*
 * Identifies the pages under OpenAICoding, with None as the zero value meaning no page. Every
 * value is fixed explicitly.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;

public enum OpenAIPageKey
{
	None = 0,
	Splashscreen = 1,
	SelectDocuments = 2,
	Progressing = 3,
	Summary = 4,
	ReviewCoding = 5,
	ReviewSummary = 6,
	IntentionalCodingIntent = 7,
	IntentionalCodingQuestions = 8,
	ConvertionalAI = 9,
}
