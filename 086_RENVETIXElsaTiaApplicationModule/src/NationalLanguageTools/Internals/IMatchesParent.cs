/*
 * Lets a container be told which matches view model was selected.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;

public interface IMatchesParent
{
	void MatchesSelected(IMatchesViewModel selected);
}
