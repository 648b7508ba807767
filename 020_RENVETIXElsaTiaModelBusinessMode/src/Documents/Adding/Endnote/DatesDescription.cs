using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class DatesDescription : AbstractEndnoteDescription
    {
        public string Year { get; }
        public string PublicationYear
        {
            get
            {
                string pubYear = string.Empty;
                // Example: an empty Year with PublicationDates ["Spring", "2001-03-03"] gives
                // "2001", because "Spring" fails to parse and is skipped. When no date parses, the
                // result is an empty string.
                if (string.IsNullOrEmpty(Year))
                {
                    if (PublicationDates.Count > 0)
                    {
                        pubYear = GetPublicationYear(PublicationDates);
                    }
                }
                else pubYear = Year;
                return pubYear;
            }
        }
        private string GetPublicationYear(List<string> dateTerms)
        {
            foreach (string term in dateTerms)
            {
                DateTime date;
                // TryParse uses the current culture, so whether a term like "03/04/2001" parses
                // can depend on it. Only the year of the parsed date is kept.
                if (DateTime.TryParse(term, out date))
                {
                    return date.Year.ToString();
                }
            }
            return string.Empty;
        }
        public List<String> PublicationDates { get; }
        public List<String> CopyrightDates { get; }

        public DatesDescription(SSDXElement datesData)
        {
            // A missing year child gives an empty string through PlainText, and that empty value
            // is what lets PublicationYear fall back to the dates.
            Year = PlainText(datesData.GetChildNamed("year".NlsNeutral()));
            PublicationDates = new List<string>();
            SSDXElement dateData = datesData.GetChildNamed("pub-dates".NlsNeutral());
            if (dateData != null)
            {
                GetDates(dateData, PublicationDates);
            }
            CopyrightDates = new List<string>();
            dateData = datesData.GetChildNamed("copyright-dates".NlsNeutral());
            if (dateData != null)
            {
                GetDates(dateData, CopyrightDates);
            }
        }

        /// <summary>
        /// Appends to the list passed in instead of returning a new one, keeping the order of the
        /// child elements.
        /// </summary>
        private void GetDates(SSDXElement datesData, List<string> target)
        {
            if (datesData == null)
            {
                return;
            }
            datesData.WithAllChildElementsDo((child) =>
            {
                target.Add(PlainText(child));
            });
        }

        public static DatesDescription CreateDescription(SSDXElement element)
        {
            if (element == null)
            {
                return null;
            }
            return new DatesDescription(element);
        }
    }
}
