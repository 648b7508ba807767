/*
 * Lets a view model ask its user interface to come to the front.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;

internal interface IOpenAIToolUiService
{
	void BringToFront();
}
