using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Product
{
    /// <summary>
    /// The product (platform) and version that created a project or bundle. The creator is kept in
    /// its textual form, as written to and read from bundles ("creator" attribute); the textual
    /// form of a known creator is the name of its <see cref="Product.CreatorId"/> value.
    /// </summary>
    public class ProductInfo
    {
        /// <summary>
        /// The creator as read or written; may be any text for bundles of unknown origin.
        /// </summary>
        public string Creator { get; }

        /// <summary>
        /// Version of the creating product.
        /// </summary>
        public Version Version { get; }

        /// <summary>
        /// The creator parsed into a known id: Undefined when no creator is given, Unknown when the
        /// text names no known creator.
        /// </summary>
        public CreatorId CreatorId { get; }

        public ProductInfo(string creator, Version version)
        {
            Creator = creator;
            Version = version;
            CreatorId = ParseCreatorId(creator);
        }

        /// <summary>
        /// Created on iOS or Android.
        /// </summary>
        public bool IsMobile => CreatorId == CreatorId.IOS || CreatorId == CreatorId.Android;

        public bool IsMac => CreatorId == CreatorId.Mac;

        /// <summary>
        /// True only for creators known not to be mobile (Windows, Mac, Web); an undefined or
        /// unknown creator gives false, like a mobile one.
        /// </summary>
        public bool IsKnownNonMobile => CreatorId == CreatorId.Windows || CreatorId == CreatorId.Mac || CreatorId == CreatorId.Web;

        /// <summary>
        /// Created by the Windows product with major version 7.
        /// </summary>
        public bool IsElsaTiaForWindowsVersion7 => CreatorId == CreatorId.Windows && Version != null && Version.Major == 7;

        /// <summary>
        /// The textual form of this creator, as written to bundles.
        /// </summary>
        public string TextualCreatorId() => Creator;

        /// <summary>
        /// The textual form of a known creator id.
        /// </summary>
        public static string TextualCreatorId(CreatorId creatorId) => creatorId.ToString();

        private static CreatorId ParseCreatorId(string creator)
        {
            if (string.IsNullOrWhiteSpace(creator))
                return CreatorId.Undefined;

            // Only names are accepted: a numeric text would otherwise parse as any enum value.
            if (!char.IsDigit(creator.Trim()[0]) && Enum.TryParse(creator.Trim(), true, out CreatorId id) && id != CreatorId.Undefined)
                return id;

            return CreatorId.Unknown;
        }

        public override string ToString() => $"{Creator} {Version}".NlsNeutral();
    }
}
