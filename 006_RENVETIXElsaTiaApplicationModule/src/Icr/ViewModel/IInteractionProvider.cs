/*
 * Abstracts the user dialogs the Icr view model relies on. It exposes a UI service plus three
 * prompts that let the user pick users, documents or codes from given candidates. Each prompt also
 * receives a FrameworkElement and returns the chosen items as a list.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System.Collections.Generic;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
	public interface IInteractionProvider
	{
		IBasicUiService UiService { get; }

		List<User> AskUsers(IEnumerable<User> availableUsers, FrameworkElement button);

		List<RENVETIX.ElsaTia.Model.CoreModel.Document> AskDocuments(IEnumerable<RENVETIX.ElsaTia.Model.CoreModel.Document> availableDocuments, FrameworkElement button);

		List<Tag> AskCodes(IEnumerable<Tag> availableTags, FrameworkElement button);
	}
}
