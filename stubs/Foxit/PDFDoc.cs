// Stand-in for the Foxit PDF SDK's document (foxit.pdf.PDFDoc), written from part 108's callers.
// The file is opened and read by the served PdfPig package.
using System;
using System.IO;
using foxit.common;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Exceptions;

namespace foxit.pdf
{
    /// <summary>
    /// A PDF document opened from a file.
    /// </summary>
    public class PDFDoc : IDisposable
    {
        private readonly string FileName;

        /// <summary>
        /// The document read by PdfPig; null until <see cref="LoadW"/> succeeds.
        /// </summary>
        internal PdfDocument Document { get; private set; }

        /// <summary>
        /// A document for the given file; nothing is read before <see cref="LoadW"/>.
        /// </summary>
        public PDFDoc(string fileName)
        {
            FileName = fileName;
        }

        /// <summary>
        /// Opens the file with the given password (empty for none).
        /// </summary>
        public ErrorCode LoadW(string password)
        {
            try
            {
                var options = new ParsingOptions();
                if (!string.IsNullOrEmpty(password))
                {
                    options.Password = password;
                }
                Document = PdfDocument.Open(FileName, options);
                return ErrorCode.e_ErrSuccess;
            }
            catch (PdfDocumentEncryptedException)
            {
                return ErrorCode.e_ErrPassword;
            }
            catch (IOException)
            {
                return ErrorCode.e_ErrFile;
            }
            catch (UnauthorizedAccessException)
            {
                return ErrorCode.e_ErrFile;
            }
            catch (Exception)
            {
                return ErrorCode.e_ErrFormat;
            }
        }

        /// <summary>
        /// Number of pages.
        /// </summary>
        public int GetPageCount()
        {
            return Document.NumberOfPages;
        }

        /// <summary>
        /// The page at the zero-based index; it is read when it is parsed.
        /// </summary>
        public PDFPage GetPage(int index)
        {
            return new PDFPage(this, index);
        }

        /// <summary>
        /// Size and rotation of the page at the zero-based index.
        /// </summary>
        public PageBasicInfo GetPageBasicInfo(int index)
        {
            var page = Document.GetPage(index + 1);
            return new PageBasicInfo((float)page.Width, (float)page.Height, PDFPage.ToRotation(page.Rotation.Value));
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Document?.Dispose();
            Document = null;
        }
    }
}
