/*
 * Abstracts the dialogs the Icr2 view model uses. It offers a UI service, prompts to pick users,
 * documents or codes that each receive a FrameworkElement, and a prompt that takes a semantic
 * domain's old name and returns a string.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System.Collections.Generic;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
	public interface IInteractionProvider
	{
		IBasicUiService UiService { get; }

		List<User> AskUsers(IEnumerable<User> availableUsers, FrameworkElement button);
		/// <summary>
		/// Documents and codes are asked for with two sets each: a filtered one and the full one.
		/// </summary>
		List<RENVETIX.ElsaTia.Model.CoreModel.Document> AskDocuments(IEnumerable<RENVETIX.ElsaTia.Model.CoreModel.Document> filteredDocument, IEnumerable<RENVETIX.ElsaTia.Model.CoreModel.Document> allDocuments, FrameworkElement button);
		List<Tag> AskCodes(IEnumerable<Tag> filteredTags, IEnumerable<Tag> allTags, FrameworkElement button);
		string RenameSemanticDomain(string oldName);
	}
}
