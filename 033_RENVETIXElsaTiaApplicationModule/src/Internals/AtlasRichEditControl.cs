/*
 * Rich edit control that swaps in the custom inner control, native document and mouse handler. It
 * also turns changes of its vertical and horizontal scroll dependency properties into
 * VerticalScroll and HorizontalScroll events that carry the old and new values.
 */
using System;
using System.Windows;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Mouse;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    internal class AtlasRichEditControl : RichEditControl, IInnerRichEditControlOwner
    {
        public class ScrollEventArgs : System.EventArgs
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
        /// These casts hold because CreateInnerControl creates an AtlasInnerRichEditControl, which
        /// in turn creates an AtlasNativeDocument.
        /// </summary>
        public new AtlasInnerRichEditControl InnerControl => (AtlasInnerRichEditControl) base.InnerControl;
		public new AtlasNativeDocument Document => (AtlasNativeDocument) base.Document;

        /// <summary>
        /// Exposes the base control's protected DocumentModel under a public name.
        /// </summary>
        public DocumentModel DiagDocumentModel => base.DocumentModel;

		protected override InnerRichEditControl CreateInnerControl()
        {
            // Passes the control's DpiX and DpiY, which the inner control writes into its document
            // server fields.
            return new AtlasInnerRichEditControl(this, DpiX, DpiY);
        }


        RichEditMouseHandler IInnerRichEditControlOwner.CreateMouseHandler()
        {
            return new AtlasRichEditMouseHandler(this);
        }



        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Events fire after the base class has handled the change, and only when a handler is
            // attached. The old and new values are cast to long.
            if (e.Property == VerticalScrollValueProperty)
                VerticalScroll?.Invoke(this, new ScrollEventArgs((long)e.OldValue, (long)e.NewValue));

            if (e.Property == HorizontalScrollValueProperty)
                HorizontalScroll?.Invoke(this, new ScrollEventArgs((long) e.OldValue, (long) e.NewValue));
        }



        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }



        public event EventHandler<ScrollEventArgs> VerticalScroll;
        public event EventHandler<ScrollEventArgs> HorizontalScroll;
    }
}
