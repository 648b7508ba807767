/*
 * Lets callers ask the view to bring an intentional coding question into view.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;

public interface IUserInterfaceAbstraction
{
	void BringIntoView(IntentionalCodingQuestion question);
}
