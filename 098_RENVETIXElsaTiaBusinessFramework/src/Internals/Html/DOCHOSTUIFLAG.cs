namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
	using System;
	using ElsaTia.BusinessFramework.HtmlControls;

	/// <summary>
	/// Each member is one bit. ATLAS_DEFAULTS ORs twelve of them and leaves SCROLL_NO, both UTF-8
	/// URL flags and DISABLE_SCRIPT_INACTIVE unset.
	/// </summary>
	[Flags]
	public enum DOCHOSTUIFLAG
	{
		DIALOG = 0x00000001,
		DISABLE_HELP_MENU = 0x00000002, // Disables the Help menu. (Memphis only)
		NO3DBORDER = 0x00000004, // No 3D border. Override host's if necessary.
		SCROLL_NO = 0x00000008, // Do not display scrollbars.
		DISABLE_SCRIPT_INACTIVE = 0x00000010, // Disable script execution if html document is inactive. 
		OPENNEWWIN = 0x00000020,
		DISABLE_OFFSCREEN = 0x00000040, // For Enable/DisableOffscreen.(Memphis only)
		FLAT_SCROLLBAR = 0x00000080,
		DIV_BLOCKDEFAULT = 0x00000100, // For Default DIV of "block".
		ACTIVATE_CLIENTHIT_ONLY = 0x00000200,
		OVERRIDEBEHAVIORFACTORY = 0x00000400, // For Dynamic Behavior.
		CODEPAGELINKEDFONTS = 0x00000800, // For Codepage Compat. on GetFont.(Memphis only)
		URL_ENCODING_DISABLE_UTF8 = 0x00001000, // For switching off UTF8 support in URL encoding.
		URL_ENCODING_ENABLE_UTF8 = 0x00002000, // For switching on UTF8 support in URL encoding.
		ENABLE_FORMS_AUTOCOMPLETE = 0x00004000, // For supporting autocomplete in forms.
		/// <summary>
		/// Bit 0x00008000 is unassigned, so the values jump from 0x4000 to 0x10000.
		/// </summary>
		ENABLE_INPLACE_NAVIGATION = 0x00010000,
		IME_ENABLE_RECONVERSION = 0x00020000, // For enabling reconversion during IME composition.
		/// <summary>
		/// THEME and NOTHEME are opposites, and ATLAS_DEFAULTS sets only THEME.
		/// </summary>
		THEME = 0x00040000, // Enable theming for this document.
		NOTHEME = 0x00080000, // Do not enable theming for this document.
		NOPICS = 0x00100000,
		NO3DOUTERBORDER = 0x00200000, // No 3D border.
		DISABLE_EDIT_NS_FIXUP = 0x00400000,
		LOCAL_MACHINE_ACCESS_CHECK = 0x00800000,
		DISABLE_UNTRUSTEDPROTOCOL = 0x01000000, // Disable support for ms-itssites:, its:, mk:
		HOST_NAVIGATES = 0x02000000, // For host navigation.
		ENABLE_REDIRECT_NOTIFICATION = 0x04000000, // For enabling redirect notifications.
		USE_WINDOWLESS_SELECTCONTROL = 0x08000000,
		USE_WINDOWED_SELECTCONTROL = 0x10000000,
		ENABLE_ACTIVEX_INACTIVATE_MODE = 0x20000000,
		/// <summary>
		/// This is the highest bit used. A 0x80000000 member would need unchecked((int)...),
		/// because the underlying type is int.
		/// </summary>
		DPI_AWARE = 0x40000000,

		// The flags used by default for a hosted HTML document.
		ATLAS_DEFAULTS = DISABLE_HELP_MENU | NO3DBORDER | OVERRIDEBEHAVIORFACTORY | IME_ENABLE_RECONVERSION | THEME | NO3DOUTERBORDER | DISABLE_EDIT_NS_FIXUP | LOCAL_MACHINE_ACCESS_CHECK | DISABLE_UNTRUSTEDPROTOCOL | HOST_NAVIGATES | ENABLE_REDIRECT_NOTIFICATION | DPI_AWARE
	}
}
