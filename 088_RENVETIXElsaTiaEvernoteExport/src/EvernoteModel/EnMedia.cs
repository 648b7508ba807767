/*
 * Holds the attributes read from one en-media tag: its hex hash as bytes, its MIME type split into
 * type and extension, and its width and height. ChunkProcessor supplies the tag text and its
 * ReadTag parser. Note matches DataHash against attachment body hashes and uses IsImageReference
 * to decide which attachments belong inline.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.EvernoteExport.EvernoteModel {
    class EnMedia {

        internal string MimeType { get; }
        internal string Type { get; }
        internal string Extension { get; }
        internal byte[] DataHash { get; }
        internal int Width { get; }
        internal int Height { get; }



        /// <summary>
        /// DataHash stays null when the tag has no hash attribute.
        /// </summary>
        internal EnMedia(string mediaContent, ENMLtoHTML.ChunkProcessor processor) {
            string content = processor.ReadTag(mediaContent, "hash=".NlsNeutral());
            if (!string.IsNullOrEmpty(content)) {
                DataHash = ConvertStringToByteArray(content);
            }

            string heightString = processor.ReadTag(mediaContent, "height=".NlsNeutral());
            Height = 0;
            int value = 0;
            // A missing or non-integer height leaves 0; width below follows the same rule.
            if (!string.IsNullOrEmpty(heightString) && int.TryParse(heightString, out value)) {
                Height = value;
            }
            string widthString = processor.ReadTag(mediaContent, "width=".NlsNeutral());
            Width = 0;
            value = 0;
            if (!string.IsNullOrEmpty(widthString) && int.TryParse(widthString, out value)) {
                Width = value;
            }

            content = processor.ReadTag(mediaContent, "type=".NlsNeutral());
            if (!string.IsNullOrEmpty(content)) {
                MimeType = content;
                var comps = content.Split('/');
                // 'image/png' gives Type 'image' and Extension 'png'. A MIME value without exactly
                // one slash leaves both null, while MimeType keeps the full text.
                if (comps.Length == 2) {
                    Type = comps.First();
                    Extension = comps.Last();
                }
            }
        }

        /// <summary>
        /// True only with a non-empty hash and a MIME type.
        /// </summary>
        internal bool IsValid {
            get {
                var result = DataHash.Length > 0;
                result &= !string.IsNullOrEmpty(MimeType);
                return result;
            }
        }
        internal bool IsImageReference => Type == "image".NlsNeutral();

        /// <summary>
        /// Same hex parsing as ChunkProcessor: an odd length gets a leading '0', so 'f01' becomes
        /// {0x0F, 0x01}.
        /// </summary>
        private byte[] ConvertStringToByteArray(string stringToConvert) {
            var count = stringToConvert.Length;
            var bytecount = count / 2;
            if (count % 2 == 0) {
                bytecount--;
            }
            else {
                stringToConvert = "0".NlsNeutral() + stringToConvert;
            }
            var result = new byte[bytecount + 1];
            for (int i = 0; i <= bytecount; i++) {
                result[i] = Convert.ToByte(stringToConvert.Substring(i * 2, 2), 16);
            }
            return result;
        }

    }

    }
