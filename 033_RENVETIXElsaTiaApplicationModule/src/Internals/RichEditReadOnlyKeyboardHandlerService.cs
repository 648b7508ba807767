/*
 * Wraps another keyboard handler service and forwards key-down and key-up events only for a fixed
 * set of combinations. These are arrow, Home, End, Page Up and Page Down with their Shift and
 * Control variants, plus Control with A, C, Insert, NumPad5 or Clear. Every other key-down and
 * key-up is dropped before reaching the inner service, while key-press events always pass through
 * when an inner service is set. The set is filled once by the static constructor and only read
 * afterwards.
 */
using DevExpress.Services;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals {
	internal class RichEditReadOnlyKeyboardHandlerService : IKeyboardHandlerService {
		private readonly IKeyboardHandlerService InnerService;
		private readonly AtlasRichEditControl RichEditControl;

		/// <summary>
		/// Each entry is a key OR-ed with its modifier bits, the same form as KeyEventArgs.KeyData.
		/// </summary>
		private static readonly HashSet<Keys> HandledKeys;

		public RichEditReadOnlyKeyboardHandlerService(AtlasRichEditControl richEditControl, IKeyboardHandlerService innerService) {
			RichEditControl = richEditControl;
			InnerService = innerService;
		}

		public void OnKeyDown(KeyEventArgs e) {
			if (ShouldHandle(e)) InnerService.OnKeyDown(e);
		}

		public void OnKeyPress(KeyPressEventArgs e) {
			// Key presses are not filtered.
			InnerService?.OnKeyPress(e);
		}

		public void OnKeyUp(KeyEventArgs e) {
			if (ShouldHandle(e)) InnerService.OnKeyUp(e);
		}

		/// <summary>
		/// KeyData holds the key and its modifiers together, so the match is exact. Shift+Left
		/// passes, but Alt+Left and Shift+Alt+Left do not.
		/// </summary>
		private bool ShouldHandle(KeyEventArgs e) {
			return HandledKeys.Contains(e.KeyData);
		}



		/// <summary>
		/// Runs before the first use of the type, so HandledKeys is populated before any event is
		/// checked.
		/// </summary>
		static RichEditReadOnlyKeyboardHandlerService() {
			HandledKeys = new HashSet<Keys>();
			RegisterKeyHandler(Keys.Left, Keys.None);
			RegisterKeyHandler(Keys.Right, Keys.None);
			RegisterKeyHandler(Keys.Left, Keys.Shift);
			RegisterKeyHandler(Keys.Right, Keys.Shift);
			RegisterKeyHandler(Keys.Left, Keys.Control);
			RegisterKeyHandler(Keys.Right, Keys.Control);
			RegisterKeyHandler(Keys.Left, Keys.Shift | Keys.Control);
			RegisterKeyHandler(Keys.Right, Keys.Shift | Keys.Control);
			RegisterKeyHandler(Keys.Home, Keys.None);
			RegisterKeyHandler(Keys.End, Keys.None);
			RegisterKeyHandler(Keys.Home, Keys.Shift);
			RegisterKeyHandler(Keys.End, Keys.Shift);
			RegisterKeyHandler(Keys.Up, Keys.None);
			RegisterKeyHandler(Keys.Down, Keys.None);
			RegisterKeyHandler(Keys.Up, Keys.Shift);
			RegisterKeyHandler(Keys.Down, Keys.Shift);
			RegisterKeyHandler(Keys.Up, Keys.Control);
			RegisterKeyHandler(Keys.Down, Keys.Control);
			RegisterKeyHandler(Keys.Up, Keys.Shift | Keys.Control);
			RegisterKeyHandler(Keys.Down, Keys.Shift | Keys.Control);
			RegisterKeyHandler(Keys.PageUp, Keys.Control);
			RegisterKeyHandler(Keys.PageDown, Keys.Control);
			RegisterKeyHandler(Keys.PageUp, Keys.Shift | Keys.Control);
			RegisterKeyHandler(Keys.PageDown, Keys.Shift | Keys.Control);
			RegisterKeyHandler(Keys.PageUp, Keys.None);
			RegisterKeyHandler(Keys.PageDown, Keys.None);
			RegisterKeyHandler(Keys.PageUp, Keys.Shift);
			RegisterKeyHandler(Keys.PageDown, Keys.Shift);
			RegisterKeyHandler(Keys.Home, Keys.Control);
			RegisterKeyHandler(Keys.End, Keys.Control);
			RegisterKeyHandler(Keys.Home, Keys.Shift | Keys.Control);
			RegisterKeyHandler(Keys.End, Keys.Shift | Keys.Control);
			RegisterKeyHandler(Keys.A, Keys.Control);
			RegisterKeyHandler(Keys.NumPad5, Keys.Control);
			RegisterKeyHandler(Keys.Clear, Keys.Control);
			RegisterKeyHandler(Keys.C, Keys.Control);
			RegisterKeyHandler(Keys.Insert, Keys.Control);
		}

		/// <summary>
		/// Keys.None adds no bits, so Left with None stores plain Left.
		/// </summary>
		private static void RegisterKeyHandler(Keys key, Keys modifier) {
			HandledKeys.Add(key | modifier);
		}
	}
}
