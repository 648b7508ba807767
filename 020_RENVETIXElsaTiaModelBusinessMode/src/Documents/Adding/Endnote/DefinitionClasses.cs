/*
 * Maps flat child elements of one EndNote-style record element into string properties.
 * LibraryDefinition holds the library and holding data, PublicationRecordDefinition holds the
 * publication data, and PeriodicalDescription covers the nested periodical block. Each constructor
 * looks up every child by its exact tag name and converts it through the inherited PlainText
 * helper, so a missing or misspelled tag affects only its own property. EndnoteRecordDescription
 * passes the same record element to both definition classes, so they read siblings of the other
 * record fields rather than a nested element. The record also builds PeriodicalDescription on its
 * own through CreateDescription.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    //for section
    //<reviewed-item></reviewed-item>
    //<availability></availability>
    //<remote-source></remote-source>
    //<meeting-place></meeting-place>
    //<work-location></work-location>
    //<work-extent></work-extent>
    //<pack-method></pack-method>
    //<size></size>
    //<repro-ratio></repro-ratio>
    //<remote-database-name></remote-database-name>
    //<remote-database-provider></remote-database-provider>
    public class LibraryDefinition : AbstractEndnoteDescription
    {
        /// <summary>
        /// Each property keeps whatever PlainText returns for its tag, and the hyphenated tag names
        /// listed above map one-to-one onto these properties in the same order.
        /// </summary>
        public string ReviewedItem {get;}
        public string Availability {get;}
        public string RemoteSource {get;}
        public string MeetingPlace {get;}
        public string WorkLocation {get;}
        public string WorkExtent {get;}
        public string PackMethod {get;}
        public string Size {get;}
        public string ReproRatio {get;}
        public string RemoteDatabaseName {get;}
        public string RemoteDatabaseProvider {get;}

        /// <summary>
        /// Expects the record element itself, not a wrapper, because every tag below is searched
        /// for among its direct children. The reads are independent of each other, so their order
        /// does not matter.
        /// </summary>
        public LibraryDefinition(SSDXElement redordData)
        {
            this.ReviewedItem = this.PlainText(redordData.GetChildNamed("reviewed-item"));
            this.Availability = this.PlainText(redordData.GetChildNamed("availability"));
            this.RemoteSource = this.PlainText(redordData.GetChildNamed("remote-source"));
            this.MeetingPlace = this.PlainText(redordData.GetChildNamed("meeting-place"));
            this.WorkLocation = this.PlainText(redordData.GetChildNamed("work-location"));
            this.WorkExtent = this.PlainText(redordData.GetChildNamed("work-extent"));
            this.PackMethod = this.PlainText(redordData.GetChildNamed("pack-method"));
            this.Size = this.PlainText(redordData.GetChildNamed("size"));
            this.ReproRatio = this.PlainText(redordData.GetChildNamed("repro-ratio"));
            this.RemoteDatabaseName = this.PlainText(redordData.GetChildNamed("remote-database-name"));
            this.RemoteDatabaseProvider = this.PlainText(redordData.GetChildNamed("remote-database-provider"));
        }
    }

    //for periodical: it can be in multi element
    //<full-title></full-title>
    //<abbr-1></abbr-1>
    //<abbr-2></abbr-2>
    //<abbr-3></abbr-3>
    public class PeriodicalDescription : AbstractEndnoteDescription
    {
        public string FullTitle { get; }
        public string FirstAbbreviation { get; }
        public string SecondaryAbbreviation { get; }
        public string TertiaryAbbreviation { get; }

        /// <summary>
        /// Reads the four name forms of one periodical. Callers use CreateDescription so that an
        /// absent periodical element yields a null property instead of a constructed object.
        /// </summary>
        public PeriodicalDescription(SSDXElement periodicalData)
        {
            this.FullTitle = this.PlainText(periodicalData.GetChildNamed("full-title"));
            this.FirstAbbreviation = this.PlainText(periodicalData.GetChildNamed("abbr-1"));
            this.SecondaryAbbreviation = this.PlainText(periodicalData.GetChildNamed("abbr-2"));
            this.TertiaryAbbreviation = this.PlainText(periodicalData.GetChildNamed("abbr-3"));
        }

        /// <summary>
        /// Returns null when the element is missing, so properties filled through it are null
        /// rather than holding empty strings. Any non-null element, even an empty one, yields an
        /// instance.
        /// </summary>
        public static PeriodicalDescription CreateDescription(SSDXElement element)
        {
            if (element == null) return null;
            return new PeriodicalDescription(element);
        }

    }

    /// <summary>
    /// word-varints describe also a publication content
    /// </summary>
    public class PublicationRecordDefinition : AbstractEndnoteDescription
    {
        /// <summary>
        /// Built from the record's own periodical child, separately from
        /// EndnoteRecordDescription.Periodical, which reads the same child into a second instance.
        /// It is null when the record has no periodical element.
        /// </summary>
        public PeriodicalDescription Periodical { get; }

        //<pages></pages>
        public string Pages { get; }

        //<volume></volume>
        public string Volume { get; }

        //<number>
        public string Number { get; }

        //<secondary-volume></secondary-volume>
        public string SecondaryVolume { get; }

        //<num-vols></num-vols>
        public string NumberOfVolumes { get; }

        //<edition></edition>
        public string Edition { get; }

        //<reprint-edition></reprint-edition>
        public string ReprintEdition { get; }

        //<reprint-status></reprint-status>
        public string ReprintStatus { get; }


        //<issue></issue>
        public string Issue { get; }

        //<secondary-issue></secondary-issue>
        public string SecondaryIssue { get; }

        //<section></section>
        public string Section { get; }

        //<publisher></publisher>
        public string Publisher { get; }

        //<pub-location></pub-location>
        public string PublicationLocation { get; }

        //<orig-pub></orig-pub>
        public string OriginalPublication { get; }

        //<isbn></isbn>
        public string ISBN { get; }

        //<accession-num>
        public string AccessionNumber { get; }

        //<call-num>
        public string CallNumber { get; }

        //<coden></coden>
        public string CodenNumber { get; }

        //<electronic-resource-num></electronic-resource-num>
        public string ElectronicResourceNumber { get; }


        /// <summary>
        /// Reads its tags from the record element itself, the same element that LibraryDefinition
        /// receives. Number is assigned after NumberOfVolumes although it is declared earlier,
        /// which is harmless because each read is independent.
        /// </summary>
        public PublicationRecordDefinition(SSDXElement redordData)
        {
            // Goes through the null-checking factory rather than PlainText, so this property is
            // null when the record has no periodical child.
            this.Periodical = PeriodicalDescription.CreateDescription(redordData.GetChildNamed("periodical"));
            this.Pages = this.PlainText(redordData.GetChildNamed("pages"));
            this.Volume = this.PlainText(redordData.GetChildNamed("volume"));
            this.SecondaryVolume = this.PlainText(redordData.GetChildNamed("secondary-volume"));
            this.NumberOfVolumes = this.PlainText(redordData.GetChildNamed("num-vols"));
            this.Number = this.PlainText(redordData.GetChildNamed("number"));
            this.Edition = this.PlainText(redordData.GetChildNamed("edition"));
            this.ReprintEdition = this.PlainText(redordData.GetChildNamed("reprint-edition"));
            this.ReprintStatus = this.PlainText(redordData.GetChildNamed("reprint-status"));
            this.Issue = this.PlainText(redordData.GetChildNamed("issue"));
            this.SecondaryIssue = this.PlainText(redordData.GetChildNamed("secondary-issue"));
            this.Section = this.PlainText(redordData.GetChildNamed("section"));
            this.Publisher = this.PlainText(redordData.GetChildNamed("publisher"));
            this.PublicationLocation = this.PlainText(redordData.GetChildNamed("pub-location"));
            this.OriginalPublication = this.PlainText(redordData.GetChildNamed("orig-pub"));
            this.ISBN = this.PlainText(redordData.GetChildNamed("isbn"));
            this.AccessionNumber = this.PlainText(redordData.GetChildNamed("accession-num"));
            this.CallNumber = this.PlainText(redordData.GetChildNamed("call-num"));
            this.CodenNumber = this.PlainText(redordData.GetChildNamed("coden"));
            this.ElectronicResourceNumber = this.PlainText(redordData.GetChildNamed("electronic-resource-num"));
        }
    }
}
