/*
 * Establishes numbering lists on a DevExpress DocumentModel, either from per-level unordered or
 * ordered descriptions or from a single bullet string or ordered style. The single-style forms
 * also take character formatting and a first-line indent. Each method returns a
 * NumberingListIndex, which may be null.
 */
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
	internal interface IListStyleModelManager
	{
		NumberingListIndex? EstablishUnorderedListOnDocumentModel(
			DocumentModel				documentModel,
			IReadOnlyCollection<IUnorderedListLevelDescription>	levels);

		NumberingListIndex? EstablishOrderedListOnDocumentModel(
			DocumentModel				documentModel,
			IReadOnlyCollection<IOrderedListLevelDescription>	levels);

		NumberingListIndex? EstablishBulletListOnDocumentModel(      
			DocumentModel				documentModel,
			string					displayString,
			char					separator,
			CharacterFormattingBase	            characterFormatting,
			int					firstLineIndent,
            bool					allowCustomStyleForUnknown);

		NumberingListIndex? EstablishNumberedListOnDocumentModel(      
			DocumentModel				documentModel,
			OrderedListStyle			orderedListStyle,
			int					start,
			CharacterFormattingBase	            characterFormatting,
			int					firstLineIndent,
			string					textBefore,
			string					textAfter);
	}
}
