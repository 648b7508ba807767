using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using Microsoft.VisualBasic.ApplicationServices;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
	/// <summary>
	/// Prompts the user to pick users, documents or codes; the button is passed so a picker can be
	/// placed relative to it.
	/// </summary>
	public interface IInteractionProvider
	{
		IBasicUiService UiService { get; }

		List<User> AskUsers(IEnumerable<User> availableUsers, FrameworkElement button);

		List<Document> AskDocuments(IEnumerable<Document> availableDocuments, FrameworkElement button);

		List<Tag> AskCodes(IEnumerable<Tag> availableTags, FrameworkElement button);
	}
}
