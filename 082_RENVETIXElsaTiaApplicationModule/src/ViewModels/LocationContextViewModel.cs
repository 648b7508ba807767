/*
 * Turns a LocationContext, meaning a quotation's place in a document or memo, into display strings
 * and a numeric sort key. Update runs whenever Context, ShowFirstFewLetters or ShowSource changes.
 * It chooses between a resolved path and an unresolved path, or clears values when there is no
 * context. Each path fills Id, then Reference and SortReference, then Title. The order matters
 * because Title is built from Id and Reference. How the reference is written and how the sort key
 * is packed depend on the source medium's content type.
 */
using System;
using System.Globalization;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ApplicationModules.Common.Surveys;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels
{
    public class LocationContextViewModel : ViewModelBase
    {
        private bool _ShowFirstFewLetters = false;
        private bool _ShowSource = false;
        private string _QuotationName;
        private string _Id;
        private MediaContentType _ContentType;
        private LocationContext _Context;
        private string _Title;
        private string _Extent;
        private string _Reference;


        /// <summary>
        /// Update runs before the notification, so listeners reading Title or QuotationName in the
        /// handler already see the refreshed values.
        /// </summary>
        public bool ShowFirstFewLetters 
        {
            get { return _ShowFirstFewLetters; }
            set
            {
                var changed = _ShowFirstFewLetters != value;
                _ShowFirstFewLetters = value;
                if (changed)
                {
                    Update();
                    OnPropertyChanged(nameof(ShowFirstFewLetters));
                }
            }
        }

        public bool ShowSource 
        {
            get { return _ShowSource; }
            set
            {
                var changed = _ShowSource != value;
                _ShowSource = value;
                if (changed)
                {
                    Update();
                    OnPropertyChanged(nameof(ShowSource));
                }
            } 
        }

        public string QuotationName 
        { 
            get { return _QuotationName; }
            set
            {
                var changed = _QuotationName != value;
                _QuotationName = value;
                if (changed) OnPropertyChanged(nameof(QuotationName));
            }
        }

        /// <summary>
        /// This reads the quotation's own name, not QuotationName. QuotationName may hold plain
        /// text taken from FirstFewLetters.
        /// </summary>
        public bool IsQuotationNamed => Context?.Quotation?.Name != null;

        public string SourceName => Context?.Source?.Name;

        /// <summary>
        /// A memo source gets the memo icon. A document source gets an icon from DocIconConverter,
        /// using its medium type, or None when it has no medium. Anything else, including a null
        /// context, gets the generic document icon.
        /// </summary>
        public string SourceIconPath
        {
            get
            {
                if (Context?.Source is Memo)
                    return "UI/Entities/Memo".NlsNeutral();

                if (Context?.Source is Document document)
                    return DocIconConverter.GetImageName(document.Medium?.MediaType ?? MediaContentType.None, false, document.IsTranscript);

                return "UI/Entities/GenericDocument";
            }
        }

        /// <summary>
        /// QuotationName is only set on the resolved path, so this reflects the most recent
        /// resolved update.
        /// </summary>
        public bool HasName => this?.QuotationName is not null;

        public string Id 
        { 
            get { return _Id; }
            set
            {
                var changed = _Id != value;
                _Id = value;
                if (changed) OnPropertyChanged(nameof(Id));
            }
        } 

        public MediaContentType ContentType
        {
            get { return _ContentType; }
            set
            {
                var changed = _ContentType != value;
                _ContentType = value;
                if (changed) OnPropertyChanged(nameof(ContentType));
            }
        }

        /// <summary>
        /// Assigning the same instance does nothing. A new context triggers a full Update.
        /// </summary>
        public LocationContext Context 
        { 
            get { return _Context; }
            set 
            {
                var changed = _Context != value;
                _Context = value;
                if (changed) 
                {
                    Update();
                    OnPropertyChanged(nameof(Context));
                }
            } 
        }

        public string Title 
        { 
            get { return _Title; }
            set
            {
                var changed = _Title != value;
                _Title = value;
                if (changed) OnPropertyChanged(nameof(Title));
            }
        }

        public string Extent
        {
            get { return _Extent; }
            set
            {
                var changed = _Extent != value;
                _Extent = value;
                if (changed) OnPropertyChanged(nameof(Extent));
            }
        }

        public string Reference 
        {
            get { return _Reference; }
            set
            {
                var changed = _Reference != value;
                _Reference = value;
                if (changed) OnPropertyChanged(nameof(Reference));
            }
        }

        /// <summary>
        /// Ordering key built in UpdateReference for each media type. If the media type matches no
        /// case, the previous value is kept.
        /// </summary>
        public ulong SortReference { get; private set; }

        /// <summary>
        /// Leaves Context null. Assigning Context later runs Update through its setter.
        /// </summary>
        public LocationContextViewModel() { }

        /// <summary>
        /// Fields are written directly so that the setters do not each run Update. Update then runs
        /// once at the end. This constructor turns ShowSource on, while the parameterless one
        /// leaves it off.
        /// </summary>
        public LocationContextViewModel(LocationContext context, bool showFirstFewLetters = false)
        {
            this._Context = context;
            this._ShowFirstFewLetters = showFirstFewLetters;
            this._ShowSource = true;
            Update();
        }

        public LocationContextViewModel(Quotation quotation, bool showFirstFewLetters = false) : this(new LocationContext(quotation), showFirstFewLetters)
        { }

        /// <summary>
        /// A null context empties only Reference and Extent. Id, Title and QuotationName keep their
        /// previous values.
        /// </summary>
        public void Update()
        {
            if (Context == null)
            {
                ClearProperties();
                return;
            }

            UpdateProperties();
        }

        private void UpdateProperties()
        {
            // An unresolved context builds its title without a quotation name, because
            // UpdateUnresolvedTitle does not read Context.Quotation.
            if (Context.IsUnresolved)
            {
                UpdatePropertiesUnresolved();
                return;
            }

            UpdatePropertiesResolved();
        }

        private void UpdatePropertiesResolved()
        {
            // Id and Reference must be up to date before the title is built, because the title
            // interpolates them. Raising "Context" makes bindings that go through Context re-read.
            UpdateId();
            UpdateReference();
            UpdateResolvedTitle();
            OnPropertyChanged("Context");
        }

        private void UpdatePropertiesUnresolved()
        {
            UpdateId();
            UpdateReference();
            UpdateUnresolvedTitle();
            OnPropertyChanged("Context");
        }

        private void ClearProperties()
        {
            Reference = string.Empty;
            Extent = string.Empty;
            OnPropertyChanged("Context");
        }

        /// <summary>
        /// When there is a co-occurring context, both ids are joined with the lower-cased
        /// Global__AND string. For example, 3:7 and 3:9 become "3:7 &lt;and&gt; 3:9". If the
        /// co-occurring id is empty, only the main id is used.
        /// </summary>
        private void UpdateId()
        {
            string cooccurringId = string.Empty;
            if (Context?.CooccurringContext != null) cooccurringId = GetIdString(Context.CooccurringContext);

            string mainId = GetIdString(Context);

            if (cooccurringId.Length > 0)
            {
                Id = $"{mainId} {UiStrings.Global__AND.ToLower()} {cooccurringId}";
            }
            else
            {
                Id = mainId;
            }
            
        }

        /// <summary>
        /// A null document or quotation counts as number 0, which is treated as absent. For
        /// example, d=3, q=7 gives "3:7", d=3, q=0 gives "3", d=0, q=7 gives "7", and both zero
        /// give an empty string. A quotation-only id looks the same as a document-only id.
        /// </summary>
        private string GetIdString(LocationContext context)
        {
            int d = context?.Document?.Number ?? 0;
            int q = context?.Quotation?.Number ?? 0;

            if (d == 0)
            {
                if (q == 0)
                    return string.Empty;
                else
                    return string.Format(CultureInfo.CurrentCulture, "{0}".NlsNeutral(), q);
            }
            else
            {
                if (q == 0)
                    return string.Format(CultureInfo.CurrentCulture, "{0}".NlsNeutral(), d);
                else
                    return string.Format(CultureInfo.CurrentCulture, "{0}:{1}".NlsNeutral(), d, q);
            }
        }

        private void UpdateReference()
        {
            string reference = string.Empty;
            // The medium type decides the format. A missing source or medium counts as None, which
            // matches no case and leaves the reference empty.
            switch (Context.Source?.Medium?.MediaType ?? MediaContentType.None)
            {
                case MediaContentType.Pdf:
                    {
                        if (Context.Location is PDFTextLocation textLocation)
                        {
                            // The page and the character index are made zero-based and packed, so
                            // entries sort by page and then by position on the page. A single page
                            // reads "p 4". A range reads "pp 4 – 6", with thin spaces around the
                            // dash.
                            SortReference = PackedValue.Convert(textLocation.FirstPage - 1, textLocation.FirstIndex - 1);
                            var firstPage = textLocation.FirstPage;
                            var lastPage = textLocation.LastPage;
                            if (firstPage == lastPage)
                            {
                                reference = string.Format("p {0}".NlsNeutral(), firstPage);
                            }
                            else
                            {
                                reference = string.Format("pp {0}\u2009–\u2009{1}".NlsNeutral(), firstPage, lastPage);
                            }
                        }
                        if (Context.Location is PDFGraphicLocation graphicLocation)
                        {
                            var firstPage = graphicLocation.FirstPage;
                            var lastPage = graphicLocation.LastPage;
                            var rectangle = RENVETIX.ElsaTia.Common.Geometry.RectConverter.Convert(graphicLocation.Rectangle);
                            // For a region on a PDF page, entries sort by page and then by the
                            // rectangle's top edge. The reference shows the page and the size
                            // rounded to whole numbers, for example "p 2, 120 × 80".
                            SortReference = PackedValue.Convert(firstPage - 1, rectangle.Top);
                            reference = $"p\u2009{firstPage:D0}, {rectangle.Width:F0}\u2009×\u2009{rectangle.Height:F0}".NlsNeutral();

                        }

                    }
                    break;

                case MediaContentType.Audio:
                case MediaContentType.Video:
                    {
                        IMultimediaLocation mediaLocation = Context.Location as IMultimediaLocation;
                        // Interval indexes are milliseconds. SortReference is the start time in
                        // milliseconds, not a packed value. Only the start time is shown: 45000
                        // gives "45s", and 3725000 gives "1h 2m 5s".
                        TimeSpan startTimeSpan = TimeSpan.FromMilliseconds(mediaLocation.Interval.FirstIndex);
                        TimeSpan endTimeSpan = TimeSpan.FromMilliseconds(mediaLocation.Interval.LastIndex);
                        SortReference = Convert.ToUInt32(mediaLocation.Interval.FirstIndex.AtLeast(0));
                        if (startTimeSpan.TotalSeconds < 60)
                            reference = $"{startTimeSpan.Seconds:F0}s".NlsNeutral();
                        else if (startTimeSpan.TotalMinutes < 60)
                            reference = $"{startTimeSpan.Minutes:F0}m\u2009{startTimeSpan.Seconds:F0}s".NlsNeutral();
                        else
                            reference = $"{startTimeSpan.Hours:F0}h\u2009{startTimeSpan.Minutes:F0}m\u2009{startTimeSpan.Seconds:F0}s".NlsNeutral();
                    }
                    break;

                case MediaContentType.Image:
                    {
                        // The reference is the bounding rectangle's width × height, rounded to
                        // whole numbers. The value left in SortReference comes from the second
                        // assignment, based on the rectangle's top.
                        Rectangle rect = (Context.Location as IGraphicLocation).BoundingRectangle;
                        SortReference = PackedValue.Convert(0, rect.Top);
                        SortReference = Convert.ToUInt32(rect.Top.AtLeast(0));
                        reference = $"{rect.Width:F0}\u2009×\u2009{rect.Height:F0}".NlsNeutral();
                    }
                    break;

                case MediaContentType.Camera: 
                    { 
                        CameraLocation cameraLocation = Context.Location as CameraLocation;
                        float longitude = cameraLocation.Longitude;
                        float latitude = cameraLocation.Latitude;
                        // Adding 90 shifts latitudes from −90…90 to 0…180, so southern locations
                        // do not become negative before the conversion to uint.
                        SortReference = Convert.ToUInt32((latitude + 90).AtLeast(0).AtMost(0xffffffff));
                        reference = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Lat_U2009__0__Comma__Lon_U2009__1_.UiString(), latitude, longitude);
                    }
                    break;

                case MediaContentType.Survey:
                    {
                        // Unlike the other cases, a location that is not a SurveyLocation is
                        // skipped here, which leaves the reference empty.
                        var surveyLocation = Context.Location as SurveyLocation;
                        if (surveyLocation != null)
                        {
                            this.SortReference = SurveySortKey.ForCell(surveyLocation);
                            reference = Surveys.SurveyReference.Format(surveyLocation, SurveyNameColumnIndexCache.ForSource(Context.Source));
                        }
                    }
                    break;

                case MediaContentType.Rich:
                    {
                        // The paragraph range comes from the library form of the location. The
                        // text offset is used only when the start position is inside text, and is
                        // 0 otherwise. Entries sort by paragraph and then by offset. The reference
                        // reads "¶ 2" or "¶ 2 – 5".
                        var textLocation = Context.Location.ToLibraryLocation() as RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation;
                        var textRange = textLocation!.TextRange;
                        int startParagraphNumber = textLocation.StartParagraphNumber;
                        int endParagraphNumber = textLocation.EndParagraphNumber;
                        TextPosition start = textRange.Start;
                        int textOffset = 0;
                        if (start.IsText)
                        {
                            textOffset = start.TextOffset;
                        }
                        SortReference = PackedValue.Convert(startParagraphNumber, textOffset);
                        if (startParagraphNumber == endParagraphNumber)
                        {
                            reference = string.Format("¶ {0}".NlsNeutral(), startParagraphNumber);
                        }
                        else
                        {
                            reference = string.Format("¶ {0}\u2009–\u2009{1}".NlsNeutral(), startParagraphNumber, endParagraphNumber);
                        }
                    }
                    break;
            }

            Reference = reference;
        }

        /// <summary>
        /// Builds the longer Extent text for each media type, mostly from resource formats. Types
        /// with no case leave Extent empty.
        /// </summary>
        private void UpdateExtent()
        {
            string extent = string.Empty;
            switch (Context.Source?.Medium?.MediaType ?? MediaContentType.None)
            {
                case MediaContentType.Pdf:
                    {
                        if (Context.Location is PDFTextLocation textLocation)
                        {
                            var firstPage = textLocation.FirstPage;
                            var lastPage = textLocation.LastPage;
                            if (firstPage == lastPage)
                            {
                                extent = string.Format(UiStrings.PackedValue_LocationContextViewModel__Page_〳0〵, firstPage);
                            }
                            else
                            {
                                extent = string.Format(UiStrings.PackedValue_LocationContextViewModel__Page_〳0〵_〳EnDash〵_〳1〵, firstPage, lastPage);
                            }
                        }
                    }
                    break;

                case MediaContentType.Audio:
                case MediaContentType.Video:
                    {
                        MultimediaLocation locationMM = Context.Location as MultimediaLocation;
                        TimeSpan startTimeSpan = TimeSpan.FromMilliseconds(locationMM.Interval.FirstIndex);
                        TimeSpan endTimeSpan = TimeSpan.FromMilliseconds(locationMM.Interval.LastIndex);

                        // Start and end are shown as H:MM:SS-H:MM:SS. For example, 65000 to 125000
                        // ms gives "0:01:05-0:02:05".
                        extent = string.Format("{0:D1}:{1:D2}:{2:D2}-{3:D1}:{4:D2}:{5:D2}".NlsNeutral(),
                            startTimeSpan.Hours, startTimeSpan.Minutes, startTimeSpan.Seconds,
                            endTimeSpan.Hours, endTimeSpan.Minutes, endTimeSpan.Seconds);
                    }
                    break;

                case MediaContentType.Image:
                    {
                        Rectangle rect = (Context.Location as GraphicLocation).BoundingRectangle;
                        // The bounding rectangle is written as (left, top; right, bottom).
                        extent = string.Format("({0:D}, {1:D}; {2:D}, {3:D})".NlsNeutral(), rect.Left, rect.Top, rect.Right, rect.Bottom);
                    }
                    break;

                case MediaContentType.Camera:
                    {
                        CameraLocation locationCam = Context.Location as CameraLocation;
                        extent = string.Format("({0})".NlsNeutral(), locationCam.StartDescription);
                    }
                    break;

                case MediaContentType.Rich:
                    {
                        TextLocation textLocation = Context.Location as TextLocation;
                        var firstParagraph = textLocation.StartParagraphNumber;
                        var lastParagraph = textLocation.EndParagraphNumber;
                        if (firstParagraph == lastParagraph)
                        {
                            extent = string.Format(UiStrings.PackedValue_LocationContextViewModel__Paragraph_〳0〵, firstParagraph);
                        }
                        else
                        {
                            extent = string.Format(UiStrings.PackedValue_LocationContextViewModel__Paragraph_〳0〵_〳EnDash〵_〳1〵, firstParagraph, lastParagraph);
                        }
                    }
                    break;
            }

            Extent = extent;
        }

        private void UpdateResolvedTitle()
        {
            // ShowFirstFewLetters falls back to the quotation's text when it has no name.
            // Otherwise only the name is used, and it may be null.
            if (ShowFirstFewLetters)
            {
                QuotationName = FirstFewLetters();
            }
            else
            {
                QuotationName = Context.Quotation.Name;
            }

            if (QuotationName != null)
            {
                // For example, with Id "3:7", Reference "p 4", name "Intro" and source "Report",
                // the title is "3:7 p 4, Intro in Report". A null name drops the ", name" part.
                if (ShowSource) Title = $"{Id} {Reference}, {QuotationName} in {SourceName}".NlsNeutral();
                else Title = $"{Id} {Reference}, {QuotationName}".NlsNeutral();
            }
            else 
            {
                if (ShowSource) Title = $"{Id} {Reference} in {SourceName}".NlsNeutral();
                else Title = $"{Id} {Reference}".NlsNeutral();
            } 
        }

        private void UpdateUnresolvedTitle()
        {
            // Unresolved titles always include the source name, whatever ShowSource says, and
            // never include a quotation name.
            Title = $"{Id} {Reference} in {SourceName}".NlsNeutral();
        }

        /// <summary>
        /// A non-empty name wins. Otherwise the plain text is used, with "…" appended when the
        /// quotation is abbreviated. If there is neither, null is returned, and the title then
        /// leaves out the name part.
        /// </summary>
        public string FirstFewLetters()
        {
            var name = this.Context.Quotation.Name;
            if (!string.IsNullOrEmpty(name))
                return name;

            var presentation = this.Context.Quotation.PlainText;
            if (presentation != null)
            {
                if (this.Context.Quotation.IsAbbreviated)
                    return presentation + "…".NlsNeutral();
                else
                    return presentation;
            }

            return null;
        }
    }
}
