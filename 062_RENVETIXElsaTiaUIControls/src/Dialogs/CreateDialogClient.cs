namespace RENVETIX.ElsaTia.UI.Controls.Dialogs;

#region

using I18N;

using Common;

#endregion

/// <summary>
///     Describes the data structures and methods required to build a an Atlas dialog that is used to create an entity
///     with a name.
/// </summary>
public abstract class CreateDialogClient : GenericDialogClient
{
	/// <summary>
	/// Defaults for the create case. A subclass constructor runs afterwards and can replace them.
	/// </summary>
	public CreateDialogClient()
	{
		ButtonText = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Create.UiString();
		Watermark = $"{(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Name)}";
	}

	#region Watermark

	private string _Watermark;

	public string Watermark
	{
		get => _Watermark;
		set
		{
			// The value is always stored, but listeners are notified only when it differs.
			var hasChanged = _Watermark != value;
			_Watermark = value;
			if (hasChanged)
				OnPropertyChanged(nameof(Watermark));
		}
	}

	#endregion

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
	///     Called when the dialog is initialized to retrieve the initial name shown in the name text box.
	/// </summary>
	public virtual string CurrentName { get; }

	#endregion
}
