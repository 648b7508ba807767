using System;
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel {
    public static class ImageUrl {
        public const string UrlScheme = "atlastext3";
        public const string UrlHost = "image";
        /// <summary>
        /// Declared before UrlBasePath, but that is a const, so it is already available during
        /// static initialisation.
        /// </summary>
        public static readonly Uri UrlBase = new Uri(UrlBasePath);
        public const string UrlBasePath = "atlastext3://image/";

        public static bool IsAtlastiImage(this Uri url) {
            if(url is null)
                return false;
            return UrlBase.IsBaseOf(url);
        }

        public static string AtlastiImageLocalPath(this Uri url) {
            if(!url.IsAtlastiImage())
                return null;

            var localPath = url.LocalPath;
            if(String.IsNullOrEmpty(localPath))
                return null;

            // this can happen because unlike file:/// uris it is being parsed as two segments 
            if(localPath[0] == '/' || localPath[1] == '\\')
                localPath = localPath.Substring(1);

            // The base URL itself leaves nothing after the leading slash is stripped.
            if(localPath.Length == 0)
                return null;

            return localPath;
        }

        /// <summary>
        /// Given a relative local path, craft a proper URI for referencing the image
        /// </summary>
        public static Uri CreateImageUrl(string relativePath) {
            // Blank paths yield null rather than the base URL.
            if(String.IsNullOrWhiteSpace(relativePath))
                return null;
            return new Uri(UrlBase, relativePath);
        }
    }
}
