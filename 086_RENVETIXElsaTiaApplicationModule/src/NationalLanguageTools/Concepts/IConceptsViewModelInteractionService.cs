/*
 * Actions a concepts view model hands to its view: exporting the cloud and tree map as bitmaps,
 * creating a memo from title fragments, and reading the current cloud item.
 */
using RENVETIX.ElsaTia.Common.Text;
using System.Collections.Generic;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts;

public interface IConceptsViewModelInteractionService
{
	void ExportCloudToBitmap();
	void ExportTreeMapToBitmap();
	void CreateMemo(ScopeEntityClassification classification, List<string> titleFragments);
	ConceptCloudItem GetCurrentCloudItem(ICollectionView conceptsCollectionView);
}
