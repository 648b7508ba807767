/*
 * Read-only view of a phrase: its name, its concept's name, a display name, and its matches with
 * their count.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts;

public interface IPhraseViewModel
{
	string PhraseName { get; }
	string ConceptName { get; }
	string DisplayName { get; }
	int MatchCount { get; }
	List<MatchViewModel> Matches { get; }
}
