/*
 * Menu entry offering one candidate relation type for a link: it carries the shared command plus a
 * parameter object holding the link and the candidate, and reports whether that candidate matches
 * the link's current relation.
 */
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public class ChangeRelationCommandItem : IMenuCommandItem
	{
		readonly EditorVM.ChangeRelationTypeCommandParameters _CommandParameters;

		public ICommand Command { get; }

		public bool IsHeader => false;

		public string Name => _CommandParameters.NewRelation.Name;

		/// <summary>
		/// Computed on each read, so it follows later changes to the link's relation type.
		/// </summary>
		public bool IsSame => _CommandParameters.Link.RelationType == _CommandParameters.NewRelation;

		public bool IsDifferent => !IsSame;

		public object CommandParameters => _CommandParameters;

		public ChangeRelationCommandItem(ICommand command, EditorVM.ChangeRelationTypeCommandParameters commandParameters)
		{
			Command = command;
			_CommandParameters = commandParameters;
		}
	}
}
