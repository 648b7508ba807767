namespace RENVETIX.ElsaTia.UI.Controls.Dialogs;

#region Using

using I18N;

using Common;

#endregion

/// <summary>
///     Describes the data structures and methods required to build a an Atlas dialog that is used to change an entity's
///     name.
/// </summary>
public abstract class RenameDialogClient : GenericDialogClient
{
	#region Validate :: UiString

	/// <summary>
	///     Called when new text has been entered in the name text box. The text is the text in the text box.
	///     Returns a string to display under the text box. Use null or empty to clear the error display.
	/// </summary>
	/// <returns>Null for no error, empty string to clear the message, or text to display below the text box.</returns>
	public abstract UiString Validate(string newName);

	#endregion

	#region CurrentName :: string

	/// <summary>
	///     Called when the dialog is initialized to retrieve the name of the object being renamed. It should return the current
	///     name.
	/// </summary>
	public abstract string CurrentName { get; }

	#endregion

	/// <summary>
	/// Sets the default accept button text for renaming. A subclass constructor runs afterwards and
	/// can change it.
	/// </summary>
	public RenameDialogClient() => ButtonText = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Rename.UiString();
}
