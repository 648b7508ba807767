/*
 * Scroll and zoom handling for the multimedia viewer, whose vertical extent is the media length.
 * Length and ZoomRange are bound to the viewer's multimedia content. A change in Length, or in the
 * viewport extent reported through OnPropertyChanged, recomputes the minimum zoom factor: the zoom
 * at which the whole length fits the viewport height. When that minimum changes, a new list of
 * predefined zoom steps is built between it and the maximum, and change notifications are raised.
 * Mouse wheel scrolling moves the offset; once the offset stops changing, the wheel distance is
 * passed to the viewer to move the seek position instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Internals;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    class MultimediaScrollAndZoomManager : ScrollAndZoomManager
    {
        #region Fields

        /// <summary>
        /// Each change reruns SetZoomProperties. The default of 0 is treated by GetMinimumValue as
        /// having no length.
        /// </summary>
        public static readonly DependencyProperty LengthProperty =
            DependencyProperty.Register("Length", typeof(long), typeof(MultimediaScrollAndZoomManager), new PropertyMetadata(0L, LengthChanged));

        public static readonly DependencyProperty ZoomRangeProperty =
            DependencyProperty.Register("ZoomRange", typeof(LongRange), typeof(MultimediaScrollAndZoomManager), new PropertyMetadata(LongRange.Empty, ZoomRangeChanged));

        /// <summary>
        /// Cached result of GetMinimumValue. It starts at 0, and GetMinimumValue only returns
        /// positive values, so the first call to SetZoomProperties always rebuilds the steps.
        /// </summary>
        double _MinimumZoomFactor;

        /// <summary>
        /// Snapshot of the stored predefined zoom values, exposed through PredefinedZoomFactors and
        /// rebuilt together with them.
        /// </summary>
        IReadOnlyList<double> _PredefinedZoomFactors;

        #endregion

        #region Initialization and Cleanup

        public MultimediaScrollAndZoomManager(DocumentViewerHost host) : base(host, 1.0, 1.0, 1, 1, DefaultPredefinedFactors, DefaultZoomMenuFactors)
        {
            // Until SetZoomProperties replaces them, these are the base class's default predefined
            // factors.
            _PredefinedZoomFactors = PredefinedValues.Select(val => val.Value).ToList().AsReadOnly();
            // Both bindings reach through the viewer to its content, and their values trigger the
            // property callbacks below.
            this.Bind(LengthProperty, host, source => (source.DocumentViewer as MultimediaDocumentViewer).MultimediaContent.Length);
            this.Bind(ZoomRangeProperty, host, source => (source.DocumentViewer as MultimediaDocumentViewer).MultimediaContent.ZoomRange);
        }

        #endregion

        public override ScrollBarVisibility VerticalScrollBarVisibility 
        { 
            // The vertical scrollbar is always shown, whatever the content size.
            get => ScrollBarVisibility.Visible;
        }

        /// <summary>
        /// Scrolls by mouse wheel; when the offset cannot change any further, the seek position of the media is moved instead.
        /// </summary>
        /// <param name="e"></param>
        public override void MouseWheelScroll(MouseWheelEventArgs e)
        {
            Contract.RequiresNotNull(e, "e");

            double originalOffset = VerticalOffset;
            // e.Delta / 120 is integer division, so each full notch scrolls three lines and a
            // smaller delta scrolls nothing. Example: Delta 120 gives 3 * OneLineHeight pixels,
            // while Delta 60 gives 0.
            double pixels = e.Delta / 120 * 3 * OneLineHeight;
            double positionNeeded = VerticalOffset - pixels;

            SetVerticalOffset(positionNeeded);

            // this is the technique we use to scroll beyond the Timeline only
            if (VerticalOffset == originalOffset)
            {
                // An unchanged offset means the scroll hit a limit, so the same pixel distance is
                // forwarded as a seek change.
                var contentPresenter = DocumentViewerHost.DocumentViewer as MultimediaDocumentViewer;

                if (contentPresenter != null)
                    contentPresenter.UpdateSeekPosition(pixels);
            }
            
        }


        #region Properties

        public long Length
        {
            get { return (long)GetValue(LengthProperty); }
            set { SetValue(LengthProperty, value); }
        }

        private static void LengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MultimediaScrollAndZoomManager)d).SetZoomProperties();
        }

        public LongRange ZoomRange
        {
            get { return (LongRange)GetValue(ZoomRangeProperty); }
            set { SetValue(ZoomRangeProperty, value); }
        }

        private static void ZoomRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region Overrides / Event Handlers

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // The viewport height feeds GetMinimumValue, so resizing the viewport can change the
            // minimum zoom.
            if (propertyName == "ViewportExtent")
            {
                SetZoomProperties();
            }
        }

        private void SetZoomProperties()
        {
            var minimumZoomFactor = GetMinimumValue();
            // Nothing is rebuilt while the minimum stays the same, so repeated viewport
            // notifications do no extra work.
            if (_MinimumZoomFactor != minimumZoomFactor)
            {
                // Set the minimum value
                _MinimumZoomFactor = minimumZoomFactor;
                OnPropertyChanged("MinimumZoomFactor");

                // Set the predefined values
                var allValues = new List<ZoomValue>();
                int numberOfValues = 100;
                double start = MinimumZoomFactor;
                double end = MaximumZoomFactor;
                // growthFactor makes start * (1 + g)^100 equal end. The loop stops at i = 99, so
                // end itself is not added. Example: start 0.01 and end 1.0 give a ratio of about
                // 1.047 per step.
                double growthFactor = Math.Exp(Math.Log(end / start) / numberOfValues) - 1.0;
                for (int i = 0; i < numberOfValues; ++i)
                {
                    double value = start * Math.Pow(1.0 + growthFactor, i);
                    allValues.Add(new ZoomValue(value));
                }

                // The geometric list is passed to the shared PrimaryZoomClientBase helper with the
                // minimum and maximum. PredefinedValues is read back afterwards, so the cached
                // list matches what was actually stored.
                var predefinedValues = PrimaryZoomClientBase.GetPredefinedValues(MinimumZoomFactor, MaximumZoomFactor, MinimumZoomFactor, allValues);
                this.SetPredefinedValues(predefinedValues);
                _PredefinedZoomFactors = PredefinedValues.Select(val => val.Value).ToList().AsReadOnly();
                OnPropertyChanged("PredefinedZoomFactors");
            }
        }

        private double GetMinimumValue()
        {
            long length = this.Length;
            // Without a length, or without a laid-out viewport, the minimum falls back to 1.0.
            if (length <= 0L)
            {
                return 1.0;
            }
            double viewportHeight = ViewportExtent.Height;
            if (viewportHeight <= 0.0)
            {
                return 1.0;
            }
            
            // Example: a viewport height of 600 and a length of 120000 give a minimum zoom of
            // 0.005, at which the whole length fits on screen.
            return viewportHeight / length;
        }

        #endregion

        #region Interface Implementation

        public override double MinimumZoomFactor
        {
            get { return _MinimumZoomFactor; }
        }

        public override IReadOnlyList<double> PredefinedZoomFactors
        {
            get { return _PredefinedZoomFactors; }
        }

        public override bool ShowZoomBar
        {
            // The zoom bar is hidden for this viewer.
            get { return false; }
        }

        #endregion
    }
}
