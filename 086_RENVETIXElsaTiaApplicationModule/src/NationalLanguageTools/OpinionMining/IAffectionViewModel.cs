/*
 * Pairs an adverb or adjective with the list of matches found for it.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining;

public interface IAffectionViewModel
{
	string AdverbOrAdjective { get; }
	List<MatchViewModel> Matches { get; }
}
