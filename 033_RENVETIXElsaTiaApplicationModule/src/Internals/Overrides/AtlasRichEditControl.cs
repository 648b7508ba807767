/*
 * WPF RichEditControl subclass that plugs in the Atlas inner control and mouse handler, and
 * exposes the document, model and template as Atlas types. It raises VerticalScroll and
 * HorizontalScroll with the old and new values whenever the matching scroll-value dependency
 * property changes. ReplaceService lets a caller build a replacement from the currently registered
 * service, for example to wrap it.
 */
using System;
using System.ComponentModel.Design;
using System.Windows;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Mouse;
using DevExpress.XtraRichEdit.Services;
using MediaFoundation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides
{
    internal class AtlasRichEditControl : RichEditControl, IInnerRichEditControlOwner
    {
        /// <summary>
        /// Raised from OnPropertyChanged each time VerticalScrollValueProperty changes.
        /// </summary>
        public event EventHandler<ScrollEventArgs> VerticalScroll;

        /// <summary>
        /// Raised from OnPropertyChanged each time HorizontalScrollValueProperty changes.
        /// </summary>
        public event EventHandler<ScrollEventArgs> HorizontalScroll;

        public new AtlasInnerRichEditControl InnerControl => (AtlasInnerRichEditControl)base.InnerControl;

        public AtlasDocumentModel AtlasDocumentModelTemplate => InnerControl.AtlasDocumentModelTemplate;

        public new AtlasNativeDocument Document => (AtlasNativeDocument)base.Document;

        public new AtlasDocumentModel DocumentModel => (AtlasDocumentModel)base.DocumentModel;

        /// <summary>
        /// Carries the previous and new scroll positions as long values.
        /// </summary>
        public class ScrollEventArgs : EventArgs
        {
            public long OldValue { get; }

            public long NewValue { get; }

            public ScrollEventArgs(long oldValue, long newValue)
            {
                OldValue = oldValue;
                NewValue = newValue;
            }
        }

        /// <summary>
        /// The factory receives the current service of type T and its result is registered in its
        /// place. For example, ReplaceService&lt;T&gt;(old =&gt; new Wrapper(old)) decorates the
        /// existing service rather than discarding it.
        /// </summary>
        public void ReplaceService<T>(Func<T, T> getNewService) where T : class
        {
            var service = GetService<T>();
            var newService = getNewService(service);
            ReplaceService(newService);
        }

        /// <summary>
        /// Passes this control's DPI, which the inner control writes into the base server's fields.
        /// </summary>
        protected override InnerRichEditControl CreateInnerControl() => new AtlasInnerRichEditControl(this, DpiX, DpiY);

        /// <summary>
        /// Implemented explicitly on the owner interface so the inner control gets an
        /// AtlasRichEditMouseHandler.
        /// </summary>
        RichEditMouseHandler IInnerRichEditControlOwner.CreateMouseHandler() => new AtlasRichEditMouseHandler(this);

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // The base handler runs first, so the control has processed the change before
            // subscribers see it.
            base.OnPropertyChanged(e);
            if (e.Property == VerticalScrollValueProperty)
            {
                // Unboxing to long requires both property values to be boxed longs.
                VerticalScroll?.Invoke(this, new ScrollEventArgs((long) e.OldValue, (long) e.NewValue));
            }

            if(e.Property == HorizontalScrollValueProperty)
            {
                HorizontalScroll?.Invoke(this, new ScrollEventArgs((long)e.OldValue, (long)e.NewValue));
            }
        }
    }
}
