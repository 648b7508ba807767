/*
 * Forwards help requests from UI objects to the session's help system. The object overload returns
 * false when the session is null or not Ready, takes a topic from an IItemWithHelp if there is
 * one, and then calls the string overload. OpenContextHelp instead passes control to an
 * IHelpInitiator.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI
{
	public static class ContextHelpHelper
	{

		public static bool RequestHelp(Session session, object frameworkOrItemWithHelpElement, bool openOnlyForSpecificTopic = false) {
			if (session == null || session.State != SessionState.Ready) {
				return false;
			}

			// Objects that aren't IItemWithHelp give a null topic, which is still sent unless
			// openOnlyForSpecificTopic is set.
			string helpSubject = (frameworkOrItemWithHelpElement as IItemWithHelp)?.GetHelpTopic();
			if (openOnlyForSpecificTopic && string.IsNullOrEmpty(helpSubject)) {
				return false;
			}

			RequestHelp(session, helpSubject);
			return true;
		}

		public static void RequestHelp(Session session, string mainTopic = null, string subTopic = null) {
			session.RequestHelp(mainTopic, subTopic);
		}

		public static void OpenContextHelp(object control) {
			IHelpInitiator helpInitiator = control as IHelpInitiator;
			if (helpInitiator == null) {
				return;
			}
			helpInitiator.OpenContextHelp();
		}

	}
}
