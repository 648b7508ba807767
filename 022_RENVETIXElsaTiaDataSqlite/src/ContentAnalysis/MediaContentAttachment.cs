/*
 * Row types for media and for their attachment and child content, plus the enumeration of media
 * content types. Attachment and child rows point to their owning medium through MediumId and to a
 * content handle through HandleId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    public class Medium : Entity 
    {
        /// <summary>
        /// Id of the content handle that holds this medium's current content.
        /// </summary>
        public Guid CurrentContentHandleId { get; set; }

        public MediaContentType MediaType { get; set; }

        public string FileExtension { get; set; }
    }

    public enum MediaContentType
    {
        Unknown = 0,
        PDF = 5,
        Audio = 6,
        Video = 7,
        Graphic = 8,
        Geographic = 9,
        AHtml21 = 10,
        AHtml1 = 11,
        AText30 = 12
    }

    public class MediaContentAttachment
    {
        [Key]
        public Guid Id { get; set; }

        public Guid MediumId { get; set; }

        public Guid HandleId { get; set; }

        /// <summary>
        /// Stored as a plain integer; the shown code assigns it no meaning.
        /// </summary>
        public int Category { get; set; }

        public string Name { get; set; }
    }

    public class MediaContentChild
    {
        [Key]
        public Guid Id { get; set; }

        public Guid MediumId { get; set; }

        public Guid HandleId { get; set; }
    }
}
