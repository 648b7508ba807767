/*
 * Ordered list level that adds an OrderedListStyle and a list item number to the shared level
 * fields.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
	internal interface IOrderedListLevelDescription : IListLevelDescription
	{
		OrderedListStyle OrderedListStyle { get; }
		int ListItemNumber { get; }
	}
}
