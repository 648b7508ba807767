/*
 * Supplies the ambient properties that a hosted ActiveX control reads from its container, keyed by
 * OLE dispatch id. A static table of AmbientPropertyDefinition rows gives each known id a name, an
 * optional default and an optional accessor. Each AmbientProperties instance keeps only the values
 * set on it, in Values. Managed code reads and writes through the typed properties, which route to
 * GetProperty and SetProperty. The COM side asks through GetValue, which turns the stored value,
 * or else the default, into a VARIANT. Each write notifies the host's current control and then the
 * host itself, and the host is fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Media;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Ole;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
    public class AmbientProperties
    {
        /// <summary>
        /// One row of the static table. It holds the dispatch id it answers and the name passed to
        /// tracing and to change notifications. It also holds a fallback value and an optional
        /// accessor; when the accessor is set, it replaces the default marshalling completely.
        /// </summary>
        private class AmbientPropertyDefinition
        {
            public readonly string Name;
            public readonly int DispId;
            public readonly object DefaultValue;

            /// <summary>
            /// Assigned only by the constructor. When non-null, GetValue passes it the stored value
            /// (or the NotPresent marker) and the VARIANT pointer, returns whatever it returns, and
            /// never looks at DefaultValue.
            /// </summary>
            public Func<object, IntPtr, HRESULT> Accessor
            {
                get;
            }

            /// <summary>
            /// Has neither a default nor an accessor, so this id is answered only after a value has
            /// been set; before that it yields DISP_E_MEMBERNOTFOUND.
            /// </summary>
            public AmbientPropertyDefinition(int dispId, string name)
                : this(dispId, name, NotPresent, null)
            {
            }

            /// <summary>
            /// The default is used while no value is stored. A null default is still a real value
            /// here, distinct from NotPresent, so it would be marshalled rather than reported
            /// missing.
            /// </summary>
            public AmbientPropertyDefinition(int dispId, string name, object defaultValue)
                : this(dispId, name, defaultValue, null)
            {
            }


            public AmbientPropertyDefinition(int dispId, string name, Func<object, IntPtr, HRESULT> accessor)
                : this(dispId, name, NotPresent, accessor)
            {
            }

            public AmbientPropertyDefinition(int dispId, string name, object defaultValue, Func<object, IntPtr, HRESULT> accessor)
            {
                // The name is required because tracing and Host.OnAmbientPropertyChanged both
                // receive it.
                Contract.RequiresNotNull(name, nameof(name));

                Name = name;
                DispId = dispId;
                DefaultValue = defaultValue;
                Accessor = accessor;
            }

            /// <summary>
            /// Resolves a COM read in three steps: a non-null accessor wins outright, a missing
            /// stored value falls back to DefaultValue, and a missing default reports the member
            /// absent. For example, UserMode with nothing stored takes the default true and is
            /// written as a boolean VARIANT with S_OK.
            /// </summary>
            internal HRESULT GetValue(object value, IntPtr pVarResult)
            {
                if (Accessor != null)
                    return Accessor(value, pVarResult);

                if (value == NotPresent)
                    value = DefaultValue;

                if (value == NotPresent)
                    return HRESULT.DISP_E_MEMBERNOTFOUND;

                // Writes straight into caller-supplied memory, so pVarResult must point to
                // writable VARIANT storage.
                Marshal.GetNativeVariantForObject(value, pVarResult);
                return HRESULT.S_OK;
            }
        }


        /// <summary>
        /// Sentinel meaning "no value", compared by reference, so null can still be stored and
        /// returned as a real value. Static initializers run in textual order and the table below
        /// reads this field while it is built. Moving it below PropertyDefinitions would therefore
        /// give those rows a null default instead of the marker.
        /// </summary>
        private static readonly object NotPresent = new object();

        /// <summary>
        /// Shared by all instances and keyed by dispatch id. Names may repeat (two rows use
        /// CodePage), but the collection initializer calls Add, so a repeated key would throw while
        /// the type initializes. Rows with an accessor (BackColor, ForeColor, Font, Palette,
        /// TransferPriority, UserAgent and the two negative ids) answer DISP_E_MEMBERNOTFOUND
        /// through it whatever is stored. UserMode, ShowGrabHandles, ShowHatching, AutoClip and
        /// DownloadControl carry defaults.
        /// </summary>
        private static readonly Dictionary<int, AmbientPropertyDefinition> PropertyDefinitions = new Dictionary<int, AmbientPropertyDefinition>()
            {
                {DISPID.AMBIENT_BACKCOLOR, new AmbientPropertyDefinition(DISPID.AMBIENT_BACKCOLOR, @"BackColor", GetColor)},
                {DISPID.AMBIENT_DISPLAYNAME, new AmbientPropertyDefinition(DISPID.AMBIENT_DISPLAYNAME, @"DisplayName")},
                {DISPID.AMBIENT_FONT, new AmbientPropertyDefinition(DISPID.AMBIENT_FONT, @"Font", (val, pVar) => HRESULT.DISP_E_MEMBERNOTFOUND)},
                {DISPID.AMBIENT_FORECOLOR, new AmbientPropertyDefinition(DISPID.AMBIENT_FORECOLOR, @"ForeColor", GetColor)},
                {DISPID.AMBIENT_LOCALEID, new AmbientPropertyDefinition(DISPID.AMBIENT_LOCALEID, @"LocaleID")},
                {DISPID.AMBIENT_MESSAGEREFLECT, new AmbientPropertyDefinition(DISPID.AMBIENT_MESSAGEREFLECT, @"MessageReflect")},
                {DISPID.AMBIENT_SCALEUNITS, new AmbientPropertyDefinition(DISPID.AMBIENT_SCALEUNITS, @"ScaleUnits")},
                {DISPID.AMBIENT_TEXTALIGN, new AmbientPropertyDefinition(DISPID.AMBIENT_TEXTALIGN, @"TextAlign")},
                {DISPID.AMBIENT_USERMODE, new AmbientPropertyDefinition(DISPID.AMBIENT_USERMODE, @"UserMode", true)},
                {DISPID.AMBIENT_UIDEAD, new AmbientPropertyDefinition(DISPID.AMBIENT_UIDEAD, @"UIDead")},
                {DISPID.AMBIENT_SHOWGRABHANDLES, new AmbientPropertyDefinition(DISPID.AMBIENT_SHOWGRABHANDLES, @"ShowGrabHandles", false)},
                {DISPID.AMBIENT_SHOWHATCHING, new AmbientPropertyDefinition(DISPID.AMBIENT_SHOWHATCHING, @"ShowHatching", false)},
                {DISPID.AMBIENT_DISPLAYASDEFAULT, new AmbientPropertyDefinition(DISPID.AMBIENT_DISPLAYASDEFAULT, @"DisplayAsDefaultButton")},
                {DISPID.AMBIENT_SUPPORTSMNEMONICS, new AmbientPropertyDefinition(DISPID.AMBIENT_SUPPORTSMNEMONICS, @"SupportsMnemonics")},
                {DISPID.AMBIENT_AUTOCLIP, new AmbientPropertyDefinition(DISPID.AMBIENT_AUTOCLIP, @"AutoClip", true)},
                {DISPID.AMBIENT_APPEARANCE, new AmbientPropertyDefinition(DISPID.AMBIENT_APPEARANCE, @"Appearance")},
                {DISPID.AMBIENT_PALETTE, new AmbientPropertyDefinition(DISPID.AMBIENT_PALETTE, @"Palette", (val, pVar) => HRESULT.DISP_E_MEMBERNOTFOUND)},
                {DISPID.AMBIENT_TRANSFERPRIORITY, new AmbientPropertyDefinition(DISPID.AMBIENT_TRANSFERPRIORITY, @"TransferPriority", (val, pVar) => HRESULT.DISP_E_MEMBERNOTFOUND)},
                {DISPID.AMBIENT_RIGHTTOLEFT, new AmbientPropertyDefinition(DISPID.AMBIENT_RIGHTTOLEFT, @"RightToLeft")},
                {DISPID.AMBIENT_CODEPAGE, new AmbientPropertyDefinition(DISPID.AMBIENT_CODEPAGE, @"CodePage")},
                {DISPID.AMBIENT_CHARSET, new AmbientPropertyDefinition(DISPID.AMBIENT_CHARSET, @"Charset")},
                {DISPID.AMBIENT_TOPTOBOTTOM, new AmbientPropertyDefinition(DISPID.AMBIENT_TOPTOBOTTOM, @"TopToBottom")},
                {-5501, new AmbientPropertyDefinition(-5501, @"CodePage", (val, pVar) => HRESULT.DISP_E_MEMBERNOTFOUND)},
                {-5502, new AmbientPropertyDefinition(-5502, @"Silent", (val, pVar) => HRESULT.DISP_E_MEMBERNOTFOUND)},
                {DISPID.AMBIENT_DLCONTROL, new AmbientPropertyDefinition(DISPID.AMBIENT_DLCONTROL, @"DownloadControl", 0x7008F710)},
                {DISPID.AMBIENT_USERAGENT, new AmbientPropertyDefinition(DISPID.AMBIENT_USERAGENT, @"UserAgent", (val, pVar) => HRESULT.DISP_E_MEMBERNOTFOUND)}
            };

        /// <summary>
        /// Values set on this instance, keyed by dispatch id and boxed as the setter's type. An id
        /// missing here means "not set", which is not the same as a stored null.
        /// </summary>
        private readonly Dictionary<int, object> Values = new Dictionary<int, object>();


        /// <summary>
        /// Receives change notifications and supplies the current control. It is readonly and
        /// checked non-null in the constructor, so SetProperty uses it without a further check.
        /// </summary>
        private readonly IAmbientPropertiesHost Host;

        public AmbientProperties(IAmbientPropertiesHost host)
        {
            Contract.RequiresNotNull(host, nameof(host));
            Host = host;
        }

        #region IOleControl-KnownProperties

        /// <summary>
        /// Each typed property is a thin pair over GetProperty and SetProperty with a fixed id. The
        /// getter's type must match the type the setter boxes, because GetProperty unboxes with a
        /// direct cast. A Color set here is visible to managed readers, but COM reads of this id go
        /// through GetColor instead.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return GetProperty<Color>(DISPID.AMBIENT_BACKCOLOR);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_BACKCOLOR, value);
            }
        }

        public String DisplayName
        {
            get
            {
                return GetProperty<String>(DISPID.AMBIENT_DISPLAYNAME);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_DISPLAYNAME, value);
            }
        }

        /// <summary>
        /// Font is stored and notified like any other property, but COM reads of this id go through
        /// its accessor, which reports the member absent.
        /// </summary>
        public object Font
        {
            get
            {
                return GetProperty<object>(DISPID.AMBIENT_FONT);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_FONT, value);
            }
        }

        public Color ForeColor
        {
            get
            {
                return GetProperty<Color>(DISPID.AMBIENT_FORECOLOR);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_FORECOLOR, value);
            }
        }

        public Int32 LocaleID
        {
            get
            {
                return GetProperty<Int32>(DISPID.AMBIENT_LOCALEID);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_LOCALEID, value);
            }
        }

        public Boolean MessageReflect
        {
            get
            {
                return GetProperty<Boolean>(DISPID.AMBIENT_MESSAGEREFLECT);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_MESSAGEREFLECT, value);
            }
        }

        public String ScaleUnits
        {
            get
            {
                return GetProperty<String>(DISPID.AMBIENT_SCALEUNITS);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_SCALEUNITS, value);
            }
        }

        public Int16 TextAlign
        {
            get
            {
                return GetProperty<Int16>(DISPID.AMBIENT_TEXTALIGN);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_TEXTALIGN, value);
            }
        }

        /// <summary>
        /// Reads true until set, from the table default. Properties without a default read as
        /// default(T), such as false or 0.
        /// </summary>
        public Boolean UserMode
        {
            get
            {
                return GetProperty<Boolean>(DISPID.AMBIENT_USERMODE);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_USERMODE, value);
            }
        }

        public Boolean UIDead
        {
            get
            {
                return GetProperty<Boolean>(DISPID.AMBIENT_UIDEAD);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_UIDEAD, value);
            }
        }

        public Boolean ShowGrabHandles
        {
            get
            {
                return GetProperty<Boolean>(DISPID.AMBIENT_SHOWGRABHANDLES);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_SHOWGRABHANDLES, value);
            }
        }

        public Boolean ShowHatching
        {
            get
            {
                return GetProperty<Boolean>(DISPID.AMBIENT_SHOWHATCHING);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_SHOWHATCHING, value);
            }
        }

        public Boolean DisplayAsDefaultButton
        {
            get
            {
                return GetProperty<Boolean>(DISPID.AMBIENT_DISPLAYASDEFAULT);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_DISPLAYASDEFAULT, value);
            }
        }

        public Boolean SupportsMnemonics
        {
            get
            {
                return GetProperty<Boolean>(DISPID.AMBIENT_SUPPORTSMNEMONICS);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_SUPPORTSMNEMONICS, value);
            }
        }

        public Boolean AutoClip
        {
            get
            {
                return GetProperty<Boolean>(DISPID.AMBIENT_AUTOCLIP);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_AUTOCLIP, value);
            }
        }

        public Int16 Appearance
        {
            get
            {
                return GetProperty<Int16>(DISPID.AMBIENT_APPEARANCE);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_APPEARANCE, value);
            }
        }

        /// <summary>
        /// The handle is stored as a boxed IntPtr with no ownership taken. COM reads of this id go
        /// through the accessor, not this value.
        /// </summary>
        public IntPtr Palette
        {
            get
            {
                return GetProperty<IntPtr>(DISPID.AMBIENT_PALETTE);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_PALETTE, value);
            }
        }

        public Boolean RightToLeft
        {
            get
            {
                return GetProperty<Boolean>(DISPID.AMBIENT_RIGHTTOLEFT);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_RIGHTTOLEFT, value);
            }
        }

        /// <summary>
        /// Uses only the AMBIENT_CODEPAGE id, so the separate -5501 row, also named CodePage, is
        /// not affected by this setter.
        /// </summary>
        public Int32 CodePage
        {
            get
            {
                return GetProperty<Int32>(DISPID.AMBIENT_CODEPAGE);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_CODEPAGE, value);
            }
        }

        public String Charset
        {
            get
            {
                return GetProperty<String>(DISPID.AMBIENT_CHARSET);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_CHARSET, value);
            }
        }

        public Boolean TopToBottom
        {
            get
            {
                return GetProperty<Boolean>(DISPID.AMBIENT_TOPTOBOTTOM);
            }

            set
            {
                SetProperty(DISPID.AMBIENT_TOPTOBOTTOM, value);
            }
        }

        #endregion

        /// <summary>
        /// COM-facing read. The definition is looked up before trace is called so its name can be
        /// logged (null for unknown ids). The actual resolution runs only when trace invokes the
        /// delegate it receives, and whatever trace returns is the result.
        /// </summary>
        internal HRESULT GetValue(int dispId, IntPtr pVarResult, Func<Diagnostics.Interface, string, Func<string>, Func<HRESULT>, HRESULT> trace)
        {
            AmbientPropertyDefinition property = null;

            PropertyDefinitions.TryGetValue(dispId, out property);

            return trace(Diagnostics.Interface.AmbientProperty, property?.Name, null, () =>
                {

                    // Ids missing from the table are reported absent even if a value was stored
                    // for them.
                    if (property == null)
                        return HRESULT.DISP_E_MEMBERNOTFOUND;

                    object value;

                    if (!Values.TryGetValue(dispId, out value))
                        value = NotPresent;

                    return property.GetValue(value, pVarResult);
                });
        }

        /// <summary>
        /// Managed read that tries the stored value first, then the table default, then
        /// default(TValue). Accessors are not consulted here, unlike in GetValue. A boxed value of
        /// another type throws InvalidCastException; for example, a stored int read as Int16 fails.
        /// </summary>
        private TValue GetProperty<TValue>(int dispId)
        {
            object value;

            if (!Values.TryGetValue(dispId, out value))
                value = NotPresent;

            if (value != NotPresent)
                return (TValue)value;

            AmbientPropertyDefinition property = null;

            PropertyDefinitions.TryGetValue(dispId, out property);

            if (property != null)
                value = property.DefaultValue;

            if (value != NotPresent)
                return (TValue)value;

            // Reached when there is neither a stored value nor a default; for example, LocaleID
            // read before it is set returns 0.
            return default(TValue);
        }

        /// <summary>
        /// Stores the value first and notifies afterwards, so any read made during a notification
        /// already sees the new value. Setting an equal value still notifies. The host callback
        /// fires only for ids in the table, which covers every typed property.
        /// </summary>
        private void SetProperty<TValue>(int dispId, TValue value)
        {
            Values[dispId] = value;

            // Read on every call rather than cached, so a control created or replaced after
            // construction is still notified; a null control is skipped.
            var activeXControl = Host.ActiveXControl;

            activeXControl?.OnAmbientPropertyChange(dispId);

            AmbientPropertyDefinition property = null;

            PropertyDefinitions.TryGetValue(dispId, out property);

            if (property != null)
                Host.OnAmbientPropertyChanged(dispId, property.Name);
        }

        /// <summary>
        /// Accessor for BackColor and ForeColor. It writes nothing to pVarResult and reports the
        /// member absent.
        /// </summary>
        private static HRESULT GetColor(object value, IntPtr pVarResult)
        {
            return HRESULT.DISP_E_MEMBERNOTFOUND;
        }


        private static HRESULT GetFont(object value, IntPtr pVarResult)
        {
            return HRESULT.DISP_E_MEMBERNOTFOUND;
        }


        /// <summary>
        /// Implemented by the owner. It supplies the currently hosted control, which may be null,
        /// and receives a callback after each change with the id and its table name.
        /// </summary>
        public interface IAmbientPropertiesHost
        {
            IOleControl ActiveXControl
            {
                get;
            }

            void OnAmbientPropertyChanged(int dispId, string propertyName);
        }
    }
}
