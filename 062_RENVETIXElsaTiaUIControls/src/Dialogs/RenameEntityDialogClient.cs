namespace RENVETIX.ElsaTia.UI.Controls.Dialogs;

/// <summary>
///     Describes the data structures and methods required to build a an Atlas dialog that is used to change an entity's
///     name.
/// </summary>
public abstract class RenameEntityDialogClient : RenameDialogClient
{
	/// <summary>
	/// Protected, so only subclasses can create instances. This class adds no members of its own.
	/// </summary>
	protected RenameEntityDialogClient()
	{
	}
}
