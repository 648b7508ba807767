/*
 * Fills the bindable properties of a map tooltip from an annotation group. Setting
 * AnnotationGroup, through the constructor or a binding, runs AnnotationGroupChanged and then
 * SetAnnotationGroup. That method takes either the group's quotation or, for a location-based
 * group, its camera coordinates. SetValues then fills the description, the code and memo lists,
 * the creation text and the coordinate strings. It ends with DeterminAddress, which looks up an
 * address and wraps it for display. The Quotation field and the coordinate properties carry over
 * between group changes unless a later step overwrites them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Resources;
using System.Windows.Controls;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS
{
    public partial class GISQuotationTooltipControl : UserControl
    {
        /// <summary>
        /// The change callback of this property drives every other property. WPF invokes it only
        /// when the value actually changes, so assigning the same group again does not refresh the
        /// tooltip.
        /// </summary>
        public static readonly DependencyProperty AnnotationGroupProperty = DependencyProperty.Register("AnnotationGroup", typeof(AnnotationGroup), typeof(GISQuotationTooltipControl), new PropertyMetadata(default(AnnotationGroup), AnnotationGroupChanged));

        public static readonly DependencyProperty TooltipDescriptionProperty = DependencyProperty.Register("TooltipDescription", typeof(string),
            typeof(GISQuotationTooltipControl), new UIPropertyMetadata(String.Empty));

        public static readonly DependencyProperty CodesCountProperty = DependencyProperty.Register("CodesCount", typeof(int), typeof(GISQuotationTooltipControl), new UIPropertyMetadata(0));
        /// <summary>
        /// This is registered under the name "MemosCount", which bindings must use. The MemosCount
        /// wrapper reads and writes it through this field.
        /// </summary>
        public static readonly DependencyProperty MemoCountsProperty = DependencyProperty.Register("MemosCount", typeof(int), typeof(GISQuotationTooltipControl), new UIPropertyMetadata(0));

        public static readonly DependencyProperty CodesListProperty = DependencyProperty.Register("CodesList", typeof(string), typeof(GISQuotationTooltipControl), new UIPropertyMetadata(String.Empty));
        public static readonly DependencyProperty MemoListsProperty = DependencyProperty.Register("MemosList", typeof(string), typeof(GISQuotationTooltipControl), new UIPropertyMetadata(String.Empty));

        public static readonly DependencyProperty CreatedTermProperty = DependencyProperty.Register("CreatedTerm", typeof(string), typeof(GISQuotationTooltipControl), new UIPropertyMetadata(String.Empty));

        public static readonly DependencyProperty LongitudeProperty = DependencyProperty.Register("Longitude", typeof(double), typeof(GISQuotationTooltipControl), new UIPropertyMetadata(0.0));
        public static readonly DependencyProperty LatitudeProperty = DependencyProperty.Register("Latitude", typeof(double), typeof(GISQuotationTooltipControl), new UIPropertyMetadata(0.0));
        public static readonly DependencyProperty LatitudeDMSProperty = DependencyProperty.Register("LatitudeDMS", typeof(string), typeof(GISQuotationTooltipControl), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty LongitudeDMSProperty = DependencyProperty.Register("LongitudeDMS", typeof(string), typeof(GISQuotationTooltipControl), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty LatLonProperty = DependencyProperty.Register("LatLon", typeof(string), typeof(GISQuotationTooltipControl), new PropertyMetadata(string.Empty));
        /// <summary>
        /// This defaults to true and keeps that value until DeterminAddress runs and sets it from
        /// the lookup result.
        /// </summary>
        public static readonly DependencyProperty HasGISAdressProperty = DependencyProperty.Register("HasGISAdress", typeof(bool), typeof(GISQuotationTooltipControl), new UIPropertyMetadata(true));
        public static readonly DependencyProperty GISAddressProperty = DependencyProperty.Register("GISAddress", typeof(string), typeof(GISQuotationTooltipControl), new UIPropertyMetadata(String.Empty));

        public static readonly DependencyProperty HasQuotationProperty = DependencyProperty.Register("HasQuotation", typeof(bool), typeof(GISQuotationTooltipControl), new UIPropertyMetadata(false));

        /// <summary>
        /// This is assigned only from a QuotationAnnotationGroup and is never set back to null
        /// here. A later group of another kind therefore still shows the last quotation's data.
        /// </summary>
        private Quotation Quotation;

        public GISQuotationTooltipControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The default of AnnotationGroup is null, so assigning a non-null group here fires
        /// AnnotationGroupChanged and populates the tooltip at construction.
        /// </summary>
        public GISQuotationTooltipControl(AnnotationGroup group)
        {
            InitializeComponent();
            AnnotationGroup = group;
        }

        public AnnotationGroup AnnotationGroup
        {
            get { return (AnnotationGroup)GetValue(AnnotationGroupProperty); }
            set { SetValue(AnnotationGroupProperty, value); }
        }

        private static void AnnotationGroupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((GISQuotationTooltipControl)d).SetAnnotationGroup((AnnotationGroup)e.NewValue);
        }

        /// <summary>
        /// A null group returns at once and leaves every displayed value unchanged. A quotation
        /// group only stores its quotation, and its coordinates are read later in SetValues. A
        /// location-based group writes Latitude and Longitude directly. Any other group kind
        /// changes nothing before SetValues runs.
        /// </summary>
        private void SetAnnotationGroup(AnnotationGroup group)
        {
            if (group == null)
            {
                return;
            }

            var result = group as QuotationAnnotationGroup;
            if (result == null)
            {
                if (group is LocationBasedAnnotationGroup lba)
                {
                    // The as cast gives null for a FinalLocation that is not an ICameraLocation,
                    // and such a location falls back to the 0,0 pair.
                    var camLoc = lba.FinalLocation as ICameraLocation;

                    if (camLoc == null)
                    {
                        // Zero coordinates make SetValues skip the DMS formatting, because that
                        // step requires both values to be non-zero.
                        Latitude = 0.0;
                        Longitude = 0.0;
                    }
                    else
                    {
                        Latitude = camLoc.Latitude;
                        Longitude = camLoc.Longitude;
                    }
                }
            }
            else
            {
                Quotation = result.Quotation;
            }

            SetValues();
        }

        private void SetValues()
        {
            // This stays null for location-only groups. The DMS strings then come from the
            // Latitude and Longitude set earlier.
            ICameraLocation Location = null;
            // HasQuotation is derived from the field and not from the current group. A retained
            // quotation from an earlier group keeps it true.
            HasQuotation = Quotation != null;
            
            if (Quotation == null)
            {
                SetupEmptyValues();
            }
            else
            {
                // Without a layer, TooltipDescription keeps whatever text it had before.
                if (Quotation.Layer != null)
                {
                    var resultDoc = Quotation.Layer.Source as Model.CoreModel.Document;
                    // For document number 3 and quotation number 12 with no quotation name, the
                    // result is "3:12 " followed by the document's name.
                    TooltipDescription = $"{resultDoc.Number}:{Quotation.Number} {Quotation.Name ?? resultDoc.Name}";
                }

                // Codes are the incoming links whose source is of type Code. The same filtering is
                // repeated below for memos.
                var links = Quotation.IncomingLinks.Where(l => l.SourceType == EntityType.Code).ToList();
                CodesCount = links.Count;
                if (links.Count == 0)
                {
                    CodesList = String.Empty;
                }
                else
                {
                    CodesList = CreateNameTerm(links);
                }

                links = Quotation.IncomingLinks.Where(l => l.SourceType == EntityType.Memo).ToList();
                MemosCount = links.Count;
                if (links.Count == 0)
                {
                    MemosList = String.Empty;
                }
                else
                {
                    MemosList = CreateNameTerm(links);
                }

                // The custom pattern gives day, month, four-digit year and 24-hour time. The ':'
                // characters are the culture's time separator.
                var date = Quotation.CreationTimestamp.ToString("dd.MM.yyyy HH:mm:ss");
                var creator = Quotation.Creator.Name;
                // The localized pattern receives the date as its first argument and the creator
                // name as its second.
                CreatedTerm = String.Format(UiStrings.Global__〳0〵_by_〳1〵, date, creator);

                Location = Quotation.Location as ICameraLocation;
            }

            if (Location == null)
            {
                // Both values must be non-zero. A point with exactly one zero coordinate gets no
                // new DMS text, and the DMS properties keep their previous strings.
                if (Latitude != 0 && Longitude != 0)
                {
                    // A temporary CameraLocation is built with longitude first and latitude
                    // second. The doubles are narrowed to float and the altitude is 0, only to
                    // obtain its DMS strings.
                    var location = new CameraLocation((float)Longitude, (float)Latitude, 0, AltitudeMode.Unknown);
                    LongitudeDMS = location.LongitudeDMS;
                    LatitudeDMS = location.LatitudeDMS;
                    LatLon = location.LatLonDMS;
                }
            }
            else
            {
                // The quotation's own location overrides any coordinates set earlier from the
                // group.
                Latitude = Location.Latitude;
                LatitudeDMS = Location.LatitudeDMS();
                Longitude = Location.Longitude;
                LongitudeDMS = Location.LongitudeDMS();
                LatLon = Location.LatLonDMS();
            }

            // The address lookup runs on every call, including when both coordinates are still 0.
            DeterminAddress();
        }

        /// <summary>
        /// This resets only the description and the code and memo values. CreatedTerm, the
        /// coordinates and the DMS strings keep their previous contents.
        /// </summary>
        private void SetupEmptyValues()
        {
            TooltipDescription = (string)UiStrings.Global__Location.UiString();
            CodesCount = 0;
            CodesList = String.Empty;
            MemosCount = 0;
            MemosList = String.Empty;
        }

        public string TooltipDescription
        {
            get { return (string)GetValue(TooltipDescriptionProperty); }
            set { SetValue(TooltipDescriptionProperty, value); }
        }

        public int CodesCount
        {
            get { return (int)GetValue(CodesCountProperty); }
            set { SetValue(CodesCountProperty, value); }
        }

        public int MemosCount
        {
            get { return (int)GetValue(MemoCountsProperty); }
            set { SetValue(MemoCountsProperty, value); }
        }

        public string CodesList
        {
            get { return (string)GetValue(CodesListProperty); }
            set { SetValue(CodesListProperty, value); }
        }

        public string MemosList
        {
            get { return (string)GetValue(MemoListsProperty); }
            set { SetValue(MemoListsProperty, value); }
        }

        public string CreatedTerm
        {
            get { return (string)GetValue(CreatedTermProperty); }
            set { SetValue(CreatedTermProperty, value); }
        }

        public double Longitude
        {
            get { return (double)GetValue(LongitudeProperty); }
            set { SetValue(LongitudeProperty, value); }
        }

        public double Latitude
        {
            get { return (double)GetValue(LatitudeProperty); }
            set { SetValue(LatitudeProperty, value); }
        }

        public string LatitudeDMS
        {
            get { return (string)GetValue(LatitudeDMSProperty); }
            set { SetValue(LatitudeDMSProperty, value); }
        }

        public string LongitudeDMS
        {
            get { return (string)GetValue(LongitudeDMSProperty); }
            set { SetValue(LongitudeDMSProperty, value); }
        }

        public string LatLon
        {
            get { return (string)GetValue(LatLonProperty); }
            set { SetValue(LatLonProperty, value); }
        }

        public bool HasGISAdress
        {
            get { return (bool)GetValue(HasGISAdressProperty); }
            set { SetValue(HasGISAdressProperty, value); }
        }

        public string GISAddress
        {
            get { return (string)GetValue(GISAddressProperty); }
            set { SetValue(GISAddressProperty, value); }
        }

        public bool HasQuotation
        {
            get { return (bool)GetValue(HasQuotationProperty); }
            set { SetValue(HasQuotationProperty, value); }
        }

        /// <summary>
        /// This joins the source names of at most 16 links with ", " and appends ", ..." when the
        /// list is longer. The cut takes the first 16 links in list order before sorting. With 18
        /// links, the two dropped are the last two in the list, not the last two alphabetically.
        /// </summary>
        private string CreateNameTerm(List<Link> links)
        {
            string linkString = String.Empty;

            List<Link> linksConsidered;
            if (links.Count > 16)
            {
                linksConsidered = links.GetRange(0, 16);
            }
            else
            {
                linksConsidered = links;
            }

            // Only the kept links are ordered by source name, so the output is sorted within the
            // truncated set.
            foreach(var link in linksConsidered.OrderBy(l => l.Source.Name))
            {
                if (String.IsNullOrEmpty(linkString))
                {
                    linkString = link.Source.Name;
                }
                else
                {
                    linkString = $"{linkString}, {link.Source.Name}";
                }
            }

            // The original count is checked again here, so the ellipsis appears exactly when links
            // were dropped.
            if (links.Count > 16)
            {
                linkString = $"{linkString}, ...";
            }

            return linkString;
        }

        /// <summary>
        /// A null result or an empty display name hides the address. Otherwise the text is the
        /// wrapped display name, then a blank line, then TagAndQuotationName.
        /// </summary>
        private void DeterminAddress()
        {
            var address = GeoCoding.DeterminAddress(Latitude, Longitude);

            if (address == null || String.IsNullOrEmpty(address.DisplayName))
            {
                HasGISAdress = false;
                GISAddress = String.Empty;
            }
            else
            {
                HasGISAdress = true;
                GISAddress = WrapGISAddress(address.DisplayName) + "\n\n" + address.TagAndQuotationName;
            }
        }

        /// <summary>
        /// Addresses of 42 characters or fewer are returned unchanged. Longer ones are split at
        /// commas and the trimmed, non-empty parts are filled greedily into lines. Each written
        /// part adds its length plus 2 for the ", " separator to the line length. For parts of
        /// lengths 20, 15 and 10, the line length reaches 22 and then 39. Since 39 + 10 exceeds 42,
        /// the third part starts a new line.
        /// </summary>
        private string WrapGISAddress(string address)
        {
            int desiredLineWidth = 42;
            if (address.Length > desiredLineWidth)
            {
                StringWriter newTextWriter = new StringWriter();
                var parts = address.Split(',');

                int actualLineLength = 0;
                for (int i = 0; i < parts.Length; i++)
                {
                    string part = parts[i].Trim();
                    if (String.IsNullOrEmpty(part))
                    {
                        continue;
                    }

                    // A part that would overflow either ends the current line or, at the start of
                    // a line, is written on a line of its own. In the second case the length stays
                    // 0, so the next part also starts a fresh line.
                    if (actualLineLength + part.Length > desiredLineWidth)
                    {
                        if (actualLineLength == 0)
                        {
                            if (i != parts.Length - 1)
                            {
                                newTextWriter.WriteLine(part + ",");

                            }
                            else
                            {
                                newTextWriter.WriteLine(part);
                            }

                            continue;
                        }
                        else
                        {
                            // After this break, the overflowing part is written normally at the
                            // start of the new line, even when it alone is longer than 42.
                            newTextWriter.WriteLine(String.Empty);
                        }


                        actualLineLength = 0;
                    }

                    newTextWriter.Write(part);
                    // Every part except the last in the split array gets ", ". The current line
                    // therefore ends with a trailing space before a later break.
                    if (i != parts.Length - 1)
                    {
                        newTextWriter.Write(", ");
                    }

                    actualLineLength = actualLineLength + part.Length + 2;
                }

                address = newTextWriter.ToString();
            }

            return address;
        }

    }
}
