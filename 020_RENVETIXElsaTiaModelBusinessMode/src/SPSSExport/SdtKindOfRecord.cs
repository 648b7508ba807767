using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport
{
  /// <summary>
  /// This data structure holds one record of a statistical export.
  /// </summary>
    public class StatisticalExportRecord
    {
        /// <summary>
        /// Gets the quotation this record is based on.
        /// </summary>
        /// <value>
        /// The quotation.
        /// </value>
        public Quotation Quotation { get; private set; }

        /// <summary>
        /// Gets the source this record is based on.
        /// </summary>
        /// <value>
        /// The source.
        /// </value>
        public Source Source { get; private set; }

        /// <summary>
        /// Gets the type of the media.
        /// </summary>
        /// <value>
        /// The type of the media.
        /// </value>
        public MediaContentType MediaType { get; private set; }

        /// <summary>
        /// Gets the quotation start position (for text quotations).
        /// </summary>
        /// <value>
        /// The quotation start.
        /// </value>
        public StatisticalExportRecordItem QuotationStart { get; private set; }

        /// <summary>
        /// Gets the quotation end position (for text quotations).
        /// </summary>
        /// <value>
        /// The quotation end.
        /// </value>
        public StatisticalExportRecordItem QuotationEnd { get; private set; }

        /// <summary>
        /// Gets the quotation row (for survey quotations).
        /// </summary>
        /// <value>
        /// The quotation row.
        /// </value>
        public StatisticalExportRecordItem QuotationRow { get; private set; }

        /// <summary>
        /// Gets the quotation column (for survey quotations).
        /// </summary>
        /// <value>
        /// The quotation column.
        /// </value>
        public StatisticalExportRecordItem QuotationColumn { get; private set; }

        /// <summary>
        /// Gets the quotation start time (for multimedia quotations).
        /// </summary>
        /// <value>
        /// The quotation start time.
        /// </value>
        public StatisticalExportRecordItem QuotationStartTime { get; private set; }

        /// <summary>
        /// Gets the quotation end time (for multimedia quotations).
        /// </summary>
        /// <value>
        /// The quotation end time.
        /// </value>
        public StatisticalExportRecordItem QuotationEndTime { get; private set; }

        /// <summary>
        /// Gets the quotation left value (for graphic quotations).
        /// </summary>
        /// <value>
        /// The quotation left.
        /// </value>
        public StatisticalExportRecordItem QuotationLeft { get; private set; }

        /// <summary>
        /// Gets the quotation top value (for graphic quotations).
        /// </summary>
        /// <value>
        /// The quotation top.
        /// </value>
        public StatisticalExportRecordItem QuotationTop { get; private set; }

        /// <summary>
        /// Gets the quotation right value (for graphic quotations).
        /// </summary>
        /// <value>
        /// The quotation right.
        /// </value>
        public StatisticalExportRecordItem QuotationRight { get; private set; }

        /// <summary>
        /// Gets the quotation bottom value (for graphic quotations).
        /// </summary>
        /// <value>
        /// The quotation bottom.
        /// </value>
        public StatisticalExportRecordItem QuotationBottom { get; private set; }

        /// <summary>
        /// Gets the document groups this record's source is in.
        /// </summary>
        /// <value>
        /// The document groups.
        /// </value>
        public Dictionary<string, StatisticalExportRecordItem> DocumentGroups { get; private set; }

        /// <summary>
        /// Gets the tags of this record.
        /// </summary>
        /// <value>
        /// The tags.
        /// </value>
        public Dictionary<string, StatisticalExportRecordItem> Tags { get; private set; }

        /// <summary>
        /// Gets the tag groups of this record.
        /// </summary>
        /// <value>
        /// The tag groups.
        /// </value>
        public Dictionary<string, StatisticalExportRecordItem> TagGroups { get; private set; }

        /// <summary>
        /// Initializes a new instance of the class StatisticalExportRecord.
        /// </summary>
        public StatisticalExportRecord(Quotation quotation)
        {
            // The quotation must not be null; its Source may be null, which leaves the record
            // invalid (see IsValid).
            this.Quotation = quotation;
            this.Source = quotation.Source;
            this.DocumentGroups = new Dictionary<string, StatisticalExportRecordItem>();
            this.Tags = new Dictionary<string,StatisticalExportRecordItem>();
            this.TagGroups = new Dictionary<string, StatisticalExportRecordItem>();
            // Without a source or medium MediaType keeps its default value, so only the location
            // fields are filled.
            if (this.Source != null && this.Source.Medium != null)
            {
                this.MediaType = this.Source.Medium.MediaType;
            }
            // Runs last because it reads this.Quotation, set above.
            this.SetupLocationParameter();
        }

        /// <summary>
        /// Gets the quotation name.
        /// </summary>
        /// <value>
        /// The quotation name.
        /// </value>
        public string QuotationName
        {
            // SourceId is set by the caller after construction; until then it is 0, giving names
            // like "Q0_5" for quotation number 5.
            get { return String.Format("Q{0}_{1}".NlsNeutral(), this.SourceId, Quotation.Number); }
        }

        /// <summary>
        /// Gets or sets the ID of the source.
        /// </summary>
        /// <value>
        /// The source id.
        /// </value>
        public int SourceId { get; set; }

        /// <summary>
        /// Gets or sets the source main name.
        /// </summary>
        /// <value>
        /// The name of the souce including its memo name path.
        /// </value>
        public string SourceFullName { get; set; }

        /// <summary>
        /// Gets the name of the type of media the quotation belongs to.
        /// </summary>
        /// <value>
        /// The name of the media type.
        /// </value>
        public string MediaTypeName
        {
            get
            {
                // Any media type not listed below, including UndefinedMedium, yields an empty
                // name.
                String mediaName = String.Empty;
                switch (this.MediaType)
                {
                    case MediaContentType.Text:
                        mediaName = "text".NlsNeutral();
                        break;
                    case MediaContentType.PDF:
                        mediaName = "PDF".NlsNeutral();
                        break;
                    case MediaContentType.Graphic:
                        mediaName = "image".NlsNeutral();
                        break;
                    case MediaContentType.Audio:
                        mediaName = "audio".NlsNeutral();
                        break;
                    case MediaContentType.Video:
                        mediaName = "video".NlsNeutral();
                        break;
                    case MediaContentType.Geo:
                        mediaName = "geo".NlsNeutral();
                        break;
                    case MediaContentType.Survey:
                        mediaName = "survey".NlsNeutral();
                        break;

                }
                return mediaName;
            }
        }

        /// <summary>
        /// Validates whether the quotation is valid.
        /// </summary>
        /// <value>
        /// Is the quotation valid?
        /// <c>true</c> if the quotation is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid
        {
            // A record with no source or an undefined medium should be skipped by the exporter.
            get { return this.Source != null && this.MediaType != MediaContentType.UndefinedMedium; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is text quotation.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is text quotation; otherwise, <c>false</c>.
        /// </value>
        public bool IsTextQuotation
        {
            get { return this.MediaType == MediaContentType.Text; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is PDF text quotation.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is PDF text quotation; otherwise, <c>false</c>.
        /// </value>
        public bool IsPDFTextQuotation
        {
            // QuotationStart and QuotationEnd are never null after construction, so this is true
            // for every PDF record, including graphic ones.
            get { return this.MediaType == MediaContentType.PDF && this.QuotationStart != null && this.QuotationEnd != null;  }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is PDF graphic quotation.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is PDF graphic quotation; otherwise, <c>false</c>.
        /// </value>
        public bool IsPDFGraphicQuotation
        {
            get 
            {
                // The four rectangle items are always non-null after construction, so this holds
                // for every PDF record as well; text and graphic PDF records are told apart by
                // their headers, not by nulls.
                return this.MediaType == MediaContentType.PDF && this.QuotationLeft != null && this.QuotationTop != null &&
                       this.QuotationRight != null && this.QuotationBottom != null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is graphic quotation.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is graphic quotation; otherwise, <c>false</c>.
        /// </value>
        public bool IsGraphicQuotation
        {
            get { return this.MediaType == MediaContentType.Graphic; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is multimedia quotation.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is multimedia quotation; otherwise, <c>false</c>.
        /// </value>
        public bool IsMultimediaQuotation
        {
            get { return this.MediaType == MediaContentType.Audio || this.MediaType == MediaContentType.Video; }
        }

        /// <summary>
        /// Adds the group document group.
        /// </summary>
        /// <param name="item">The item.</param>
        public void AddDocumentGroup(StatisticalExportRecordItem item)
        {
            // The first item added under a header wins; later items with the same header are
            // ignored.
            if (!DocumentGroups.ContainsKey(item.Header))
            {
                DocumentGroups[item.Header] = item;
            }
        }

        /// <summary>
        /// Adds the tag group document group.
        /// </summary>
        /// <param name="item">The item.</param>
        public void AddTagGroup(StatisticalExportRecordItem item)
        {
            // Unlike the other adders, a later tag group with the same header replaces the earlier
            // one.
            TagGroups[item.Header] = item;
        }

        /// <summary>
        /// Adds the tag.
        /// </summary>
        /// <param name="item">The item.</param>
        public void AddTag(StatisticalExportRecordItem item)
        {
            if (!this.Tags.ContainsKey(item.Header))
            {
                this.Tags[item.Header] = item;
            }
        }

        /// <summary>
        /// Fills every location column with an empty text item first, so columns that don't apply
        /// to this media type still export as blank text cells under an empty header.
        /// </summary>
        private void SetupLocationParameter()
        {
            this.QuotationStart = new StatisticalExportRecordItem(String.Empty, String.Empty);
            this.QuotationEnd = new StatisticalExportRecordItem(String.Empty, String.Empty);
            this.QuotationRow = new StatisticalExportRecordItem(String.Empty, String.Empty);
            this.QuotationColumn = new StatisticalExportRecordItem(String.Empty, String.Empty);
            this.QuotationStartTime = new StatisticalExportRecordItem(String.Empty, String.Empty);
            this.QuotationEndTime = new StatisticalExportRecordItem(String.Empty, String.Empty);
            this.QuotationLeft = new StatisticalExportRecordItem(String.Empty, String.Empty);
            this.QuotationRight = new StatisticalExportRecordItem(String.Empty, String.Empty);
            this.QuotationTop = new StatisticalExportRecordItem(String.Empty, String.Empty);
            this.QuotationBottom = new StatisticalExportRecordItem(String.Empty, String.Empty);

            // Location types are tested in a fixed order and the first match returns; a location
            // matching none leaves all columns empty.
            Location locationParam = this.Quotation.Location;            
            TextLocation textLocation = locationParam as TextLocation;
            if (textLocation != null)
            {
                // The interval indices are used as they stand, so their type picks the constructor
                // overload and with it the cell format.
                this.QuotationStart =
                    new StatisticalExportRecordItem("Quote_Start".NlsNeutral(), textLocation.Interval.FirstIndex);
                this.QuotationEnd =
                    new StatisticalExportRecordItem("Quote_End".NlsNeutral(), textLocation.Interval.LastIndex);
                return;
            }

            PDFTextLocation pdfTextLocation = locationParam as PDFTextLocation;
            if (pdfTextLocation != null)
            {
                this.QuotationStart =
                    new StatisticalExportRecordItem("Quote_Start".NlsNeutral(), pdfTextLocation.AbsoluteStart);
                this.QuotationEnd =
                    new StatisticalExportRecordItem("Quote_End".NlsNeutral(), pdfTextLocation.AbsoluteEnd);
                return;
            }

            SurveyLocation surveyLocation = locationParam as SurveyLocation;
            if (surveyLocation != null)
            {
                this.QuotationStart =
                    new StatisticalExportRecordItem("Quote_Start".NlsNeutral(), surveyLocation.FirstIndex);
                this.QuotationEnd =
                    new StatisticalExportRecordItem("Quote_End".NlsNeutral(),  surveyLocation.LastIndex);
                this.QuotationRow =
                    new StatisticalExportRecordItem("Quote_Row".NlsNeutral(), surveyLocation.Row);
                this.QuotationColumn =
                    new StatisticalExportRecordItem("Quote_Col".NlsNeutral(), surveyLocation.Column);
                return;
            }

            // PDF graphic is tested before plain graphic so it is caught by its own branch even if
            // it shares a base type with GraphicLocation.
            PDFGraphicLocation pdfGraphicLocation = locationParam as PDFGraphicLocation;
            if (pdfGraphicLocation != null)
            {
                // The rectangle edges go out as start/end X and Y; a double edge is rounded to an
                // int cell, e.g. 12.5 becomes 12 under banker's rounding.
                this.QuotationLeft =
                    new StatisticalExportRecordItem("SX".NlsNeutral(), pdfGraphicLocation.Rectangle.Left);
                this.QuotationTop =
                    new StatisticalExportRecordItem("SY".NlsNeutral(), pdfGraphicLocation.Rectangle.Top);
                this.QuotationRight =
                    new StatisticalExportRecordItem("EX".NlsNeutral(), pdfGraphicLocation.Rectangle.Right);
                this.QuotationBottom =
                    new StatisticalExportRecordItem("EY".NlsNeutral(), pdfGraphicLocation.Rectangle.Bottom);
                return;
            }

            GraphicLocation graphicLocation = locationParam as GraphicLocation;
            if (graphicLocation != null)
            {
                this.QuotationLeft =
                    new StatisticalExportRecordItem("SX".NlsNeutral(), graphicLocation.Rectangle.Left);
                this.QuotationTop =
                    new StatisticalExportRecordItem("SY".NlsNeutral(), graphicLocation.Rectangle.Top);
                this.QuotationRight =
                    new StatisticalExportRecordItem("EX".NlsNeutral(), graphicLocation.Rectangle.Right);
                this.QuotationBottom =
                    new StatisticalExportRecordItem("EY".NlsNeutral(), graphicLocation.Rectangle.Bottom);
                return;
            }

            // This branch is last, so no return is needed.
            MultimediaLocation multimediaLocation = locationParam as MultimediaLocation;
            if (multimediaLocation != null)
            {
                // The time columns take the interval indices unchanged; their unit is whatever the
                // multimedia interval uses.
                this.QuotationStartTime =
                    new StatisticalExportRecordItem("Start_Time".NlsNeutral(), multimediaLocation.Interval.FirstIndex);
                this.QuotationEndTime =
                    new StatisticalExportRecordItem("End_Time".NlsNeutral(), multimediaLocation.Interval.LastIndex);
            }
        }

        
    }

    /// <summary>
    /// This data structure holds one cell element of a statistical export for one quotation.
    /// It does also specify the element's cell format type. So all cells of a coloumn get the same cell format type in excel.
    /// </summary>
    public class StatisticalExportRecordItem
    {
        /// <summary>
        /// Gets the name of the column this record cell beloongs to.
        /// </summary>
        /// <value>
        /// The header.
        /// </value>
        public string Header { get; private set; }

        /// <summary>
        /// Gets the string value of this record cell.
        /// </summary>
        /// <value>
        /// The string content.
        /// </value>
        public string TextContent { get; private set; }

        /// <summary>
        /// Gets the integer value of this record cell.
        /// </summary>
        /// <value>
        /// The integer content.
        /// </value>
        public int IntegerContent { get; private set; }

        /// <summary>
        /// Gets the float value of this record cell.
        /// </summary>
        /// <value>
        /// The float content.
        /// </value>
        public float FloatContent { get; private set; }

        /// <summary>
        /// Gets the excel cell format of this record cell.
        /// </summary>
        /// <value>
        /// The format.
        /// </value>
        public CellFormat Format { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticalExportRecordItem"/> class. This CTOR is called for a string type record element.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="content">The content.</param>
        public StatisticalExportRecordItem(String header, String content)
        {
            this.Header = header;
            this.TextContent = content;
            // Integer and float content stay 0 for text items.
            this.Format = CellFormat.EXCEL_TEXT; //Type String can be matched with standard cell format
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticalExportRecordItem"/> class. This CTOR is called for an integer type record element.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="content">The content.</param>
        public StatisticalExportRecordItem(String header, int content)
        {
            this.Header = header;
            this.IntegerContent = content;
            this.Format = CellFormat.EXCEL_INT; //Type int can be matched with standard cell format
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticalExportRecordItem"/> class. This CTOR is called for an long type record element.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="content">The content.</param>
        public StatisticalExportRecordItem(String header, long content)
        {
            this.Header = header;
            // Values beyond int range do not throw here; an unchecked cast wraps them, e.g.
            // 2147483648 becomes -2147483648.
            this.IntegerContent = (int)content;
            this.Format = CellFormat.EXCEL_INT; //Type int can be matched with standard cell format
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticalExportRecordItem"/> class. This CTOR is called for an double type record element.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="content">The content.</param>
        public StatisticalExportRecordItem(String header, double content)
        {
            this.Header = header;
            // Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4; the fraction is
            // lost.
            this.IntegerContent = (int)Math.Round(content);          //convert to integer
            this.Format = CellFormat.EXCEL_INT; //Therefore use standard cell format for type int
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticalExportRecordItem"/> class. This CTOR is called for an float type record element.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="content">The content.</param>
        public StatisticalExportRecordItem(String header, float content)
        {
            this.Header = header;
            this.FloatContent = content;
            this.Format = CellFormat.EXCEL_FLOAT; //Type float can be matched with cell format
        }
    }
}
