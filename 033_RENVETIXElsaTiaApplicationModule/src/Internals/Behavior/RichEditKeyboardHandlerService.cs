/*
 * Filters keyboard input before it reaches a wrapped DevExpress keyboard handler service, so the
 * rich edit control reacts only to listed shortcuts. Key-down and key-up events are passed on only
 * when their full KeyData is in the set for the control's current mode. That key data is the key
 * plus its modifiers, and the mode comes from ReadOnly at the time of each event. Key-press events
 * are passed on without filtering. Both sets are static, filled once by the static constructor and
 * shared by every instance. Registering a read-mode key also adds it to the edit-mode set, so
 * anything allowed while read-only stays allowed while editing.
 */
using DevExpress.Portable.Input;
using DevExpress.Services;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Behavior
{
    internal class RichEditKeyboardHandlerService : IKeyboardHandlerService
    {
        /// <summary>
        /// The wrapped service that acts on keys. This class only decides whether an event is
        /// passed on to it.
        /// </summary>
        private readonly IKeyboardHandlerService InnerService;
        /// <summary>
        /// Its ReadOnly flag is read on every key-down and key-up to choose which set applies.
        /// </summary>
        private readonly AtlasRichEditControl RichEditControl;

        /// <summary>
        /// Key combinations passed on while the control is read-only.
        /// </summary>
        private static readonly HashSet<PortableKeys> ReadModeHandledKeys = new HashSet<PortableKeys>();
        /// <summary>
        /// Key combinations passed on while the control is editable. This is a superset of the
        /// read-mode set, because RegisterReadModeKeyHandler adds to both.
        /// </summary>
        private static readonly HashSet<PortableKeys> EditModeHandledKeys = new HashSet<PortableKeys>();

        public RichEditKeyboardHandlerService(AtlasRichEditControl richEditControl, IKeyboardHandlerService innerService)
        {
            RichEditControl = richEditControl;
            InnerService = innerService;
        }

        /// <summary>
        /// A key-down that fails the filter is dropped here, so the inner service never sees it and
        /// does nothing for that key.
        /// </summary>
        public void OnKeyDown(PortableKeyEventArgs e)
        {
            if (ShouldHandle(e))
            {
                InnerService.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Character input is forwarded whenever an inner service exists, whatever the mode or key
        /// sets. Filtering happens only at key-down and key-up.
        /// </summary>
        public void OnKeyPress(PortableKeyPressEventArgs e)
        {
            InnerService?.OnKeyPress(e);
        }

        /// <summary>
        /// Uses the same filter as OnKeyDown, so the down and up events of a key reach the inner
        /// service together or not at all, unless ReadOnly changes between them.
        /// </summary>
        public void OnKeyUp(PortableKeyEventArgs e)
        {
            if (ShouldHandle(e))
            {
                InnerService.OnKeyUp(e);
            }
        }

        /// <summary>
        /// Matches e.KeyData exactly against the current mode's set. For example, Ctrl+Shift+Home
        /// passes only because Home|Shift|Control was registered, while Alt+Home is dropped because
        /// no entry has that value.
        /// </summary>
        private bool ShouldHandle(PortableKeyEventArgs e)
        {
            // Read on each call, so switching ReadOnly takes effect on the next key without
            // rebuilding either set.
            if (RichEditControl.ReadOnly)
            {
                return ReadModeHandledKeys.Contains(e.KeyData);
            }
            return EditModeHandledKeys.Contains(e.KeyData);
        }

        /// <summary>
        /// The static field initializers run before this body, so both sets already exist when the
        /// Register calls add to them.
        /// </summary>
        static RichEditKeyboardHandlerService()
        {
            // Read-mode entries are Left, Right, Up, Down, Home, End, PageUp and PageDown, each in
            // four variants: no modifier, Shift, Control and Shift|Control. Ctrl+A, Ctrl+NumPad5,
            // Ctrl+Clear, Ctrl+C and Ctrl+Insert are added as well.
            RegisterReadModeKeyHandler(PortableKeys.Left, PortableKeys.None);
            RegisterReadModeKeyHandler(PortableKeys.Right, PortableKeys.None);
            RegisterReadModeKeyHandler(PortableKeys.Left, PortableKeys.Shift);
            RegisterReadModeKeyHandler(PortableKeys.Right, PortableKeys.Shift);
            RegisterReadModeKeyHandler(PortableKeys.Left, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.Right, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.Left, PortableKeys.Shift | PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.Right, PortableKeys.Shift | PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.Home, PortableKeys.None);
            RegisterReadModeKeyHandler(PortableKeys.End, PortableKeys.None);
            RegisterReadModeKeyHandler(PortableKeys.Home, PortableKeys.Shift);
            RegisterReadModeKeyHandler(PortableKeys.End, PortableKeys.Shift);
            RegisterReadModeKeyHandler(PortableKeys.Up, PortableKeys.None);
            RegisterReadModeKeyHandler(PortableKeys.Down, PortableKeys.None);
            RegisterReadModeKeyHandler(PortableKeys.Up, PortableKeys.Shift);
            RegisterReadModeKeyHandler(PortableKeys.Down, PortableKeys.Shift);
            RegisterReadModeKeyHandler(PortableKeys.Up, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.Down, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.Up, PortableKeys.Shift | PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.Down, PortableKeys.Shift | PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.PageUp, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.PageDown, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.PageUp, PortableKeys.Shift | PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.PageDown, PortableKeys.Shift | PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.PageUp, PortableKeys.None);
            RegisterReadModeKeyHandler(PortableKeys.PageDown, PortableKeys.None);
            RegisterReadModeKeyHandler(PortableKeys.PageUp, PortableKeys.Shift);
            RegisterReadModeKeyHandler(PortableKeys.PageDown, PortableKeys.Shift);
            RegisterReadModeKeyHandler(PortableKeys.Home, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.End, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.Home, PortableKeys.Shift | PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.End, PortableKeys.Shift | PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.A, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.NumPad5, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.Clear, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.C, PortableKeys.Control);
            RegisterReadModeKeyHandler(PortableKeys.Insert, PortableKeys.Control);
            // Edit-only entries start here. Plain Insert is allowed only in edit mode, while
            // Ctrl+Insert, registered above, works in both modes.
            RegisterEditModeKeyHandler(PortableKeys.Insert, PortableKeys.None);
            RegisterEditModeKeyHandler(PortableKeys.Z, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.Y, PortableKeys.Control);
            // Alt+Backspace and Alt+Shift+Backspace need separate entries because matching is
            // exact, so every modifier combination must be listed on its own.
            RegisterEditModeKeyHandler(PortableKeys.Back, PortableKeys.Alt);
            RegisterEditModeKeyHandler(PortableKeys.Back, PortableKeys.Alt | PortableKeys.Shift);
            RegisterEditModeKeyHandler(PortableKeys.Enter, PortableKeys.None);
            RegisterEditModeKeyHandler(PortableKeys.Enter, PortableKeys.Shift);
            RegisterEditModeKeyHandler(PortableKeys.Tab, PortableKeys.None);
            RegisterEditModeKeyHandler(PortableKeys.Tab, PortableKeys.Shift);
            RegisterEditModeKeyHandler(PortableKeys.Tab, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.Space, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.Space, PortableKeys.Control | PortableKeys.Shift);
            RegisterEditModeKeyHandler(PortableKeys.Subtract, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.Subtract, PortableKeys.Control | PortableKeys.Alt);
            RegisterEditModeKeyHandler(PortableKeys.C, PortableKeys.Control | PortableKeys.Alt);
            RegisterEditModeKeyHandler(PortableKeys.R, PortableKeys.Control | PortableKeys.Alt);
            RegisterEditModeKeyHandler(PortableKeys.T, PortableKeys.Control | PortableKeys.Alt);
            RegisterEditModeKeyHandler(PortableKeys.OemPeriod, PortableKeys.Control | PortableKeys.Alt);
            RegisterEditModeKeyHandler(PortableKeys.B, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.I, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.U, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.OemPeriod, PortableKeys.Control | PortableKeys.Shift);
            RegisterEditModeKeyHandler(PortableKeys.Oemcomma, PortableKeys.Control | PortableKeys.Shift);
            RegisterEditModeKeyHandler(PortableKeys.OemCloseBrackets, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.OemOpenBrackets, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.Oemplus, PortableKeys.Control | PortableKeys.Shift);
            RegisterEditModeKeyHandler(PortableKeys.Oemplus, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.D, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.K, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.L, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.E, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.R, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.J, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.D1, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.D2, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.D5, PortableKeys.Control);
            // Delete and Backspace in all their listed forms are edit-only, so in read-only mode
            // they never reach the inner service.
            RegisterEditModeKeyHandler(PortableKeys.Delete, PortableKeys.None);
            RegisterEditModeKeyHandler(PortableKeys.Back, PortableKeys.None);
            RegisterEditModeKeyHandler(PortableKeys.Back, PortableKeys.Shift);
            RegisterEditModeKeyHandler(PortableKeys.Delete, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.Back, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.V, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.V, PortableKeys.Control | PortableKeys.Alt);
            RegisterEditModeKeyHandler(PortableKeys.Insert, PortableKeys.Shift);
            RegisterEditModeKeyHandler(PortableKeys.X, PortableKeys.Control);
            RegisterEditModeKeyHandler(PortableKeys.Delete, PortableKeys.Shift);
            // Alt+Shift+Left and Alt+Shift+Right are edit-only, although the other Left and Right
            // combinations are allowed in read mode.
            RegisterEditModeKeyHandler(PortableKeys.Left, PortableKeys.Alt | PortableKeys.Shift);
            RegisterEditModeKeyHandler(PortableKeys.Right, PortableKeys.Alt | PortableKeys.Shift);
        }

        /// <summary>
        /// Combines key and modifier into one flags value, the form KeyData uses, and adds it to
        /// both sets. HashSet ignores a combination that is already present, so a repeated
        /// registration is harmless.
        /// </summary>
        private static void RegisterReadModeKeyHandler(PortableKeys key, PortableKeys modifier)
        {
            ReadModeHandledKeys.Add(key | modifier);
            EditModeHandledKeys.Add(key | modifier);
        }

        /// <summary>
        /// Adds the combined value to the edit-mode set only, so read-only behaviour is unchanged.
        /// </summary>
        private static void RegisterEditModeKeyHandler(PortableKeys key, PortableKeys modifier)
        {
            EditModeHandledKeys.Add(key | modifier);
        }
    }
}
