/*
 * Menu entry offering one relation type to switch to; the entry for the current relation is
 * disabled, and the relation is passed to the command as its parameter.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public class ChangeRelationItem : IMenuCommandItem
{

    public RelationTypeVM Relation { get; }
    public bool IsEnabled => !IsCurrentRelation;
    public bool IsCurrentRelation { get; }
    public ICommand? Command { get; }
    public bool IsHeader => false;

    public object? CommandParameters => Relation;

    public ChangeRelationItem() { }
    public ChangeRelationItem(ICommand command, RelationTypeVM relation, bool isCurrent)
    {
        Command = command;
        Relation = relation;
        IsCurrentRelation = isCurrent;

    }

}
