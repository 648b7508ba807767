/*
 * Serves a WPF DocumentPaginator over a page range of the builder's link. Each requested page is
 * exported to a PNG file in a private temp directory, and that image is drawn into a visual. The
 * range setters and ComputePageCount keep PageCount at end minus start plus one. If the temp
 * directory cannot be created, pages fall back to a placeholder; if export or decoding fails, the
 * page is an empty visual. Disposing deletes the directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing {    
    public class TextDocumentPaginator
        : DocumentPaginator, RENVETIX.ElsaTia.UI.Documents.Printing.IRangedPaginator, IDisposable
    {
        /// <summary>
        /// One-based document page numbers bounding the printed range, both inclusive; paginator
        /// index 0 maps to StartPageNumber.
        /// </summary>
        private int _StartPageNumber;
        private int _EndPageNumber;

        private bool _IsPageCountValid;
        private int _PageCount;

        // default page preview
        private DrawingVisual DefaultVisual;

        private bool DisposedValue; // To detect redundant calls


        internal TextDocumentBuilder Builder { get; }

        public int StartPageNumber {
            get => _StartPageNumber;
            set {
                // The count is recomputed only when the value actually changes, so assigning the
                // same number keeps the current count.
                bool valueHasChanged = _StartPageNumber != value;
                _StartPageNumber=value;
                if (valueHasChanged) {
                    _IsPageCountValid=false;
                    ComputePageCount ();
                    }
                }
            }

        public int EndPageNumber {
            get => _EndPageNumber;
            set {
                bool valueHasChanged = _EndPageNumber != value;
                _EndPageNumber=value;
                if (valueHasChanged) {
                    _IsPageCountValid=false;
                    ComputePageCount ();
                    }
                }
            }

        public override bool IsPageCountValid => _IsPageCountValid;
        public override int PageCount => _PageCount;
        public override Size PageSize { get; set; }
        public override IDocumentPaginatorSource Source => this.Builder;
        /// <summary>
        /// Holds temporary directory path. The Png files for single page are saved into this directory and the page is rendered
        /// from it. The directory is deleted when this object is destroyed. If directory creating fails, the <see
        /// cref="TempDirectoryPath"/> is set to null and drawing default visual.
        /// </summary>
        public string TempDirectoryPath { get; }
        public int DotsPerInch { get; }
        public LegacyPrintableComponentLink Link { get; }


        /// <summary>
        /// The builder and its Link must both be non-null.
        /// </summary>
        internal TextDocumentPaginator (TextDocumentBuilder builder, int startPageNumber, int endPageNumber, Size pageSize, int dpi) {
            Contract.RequiresNotNull (builder, nameof (builder));
            Contract.RequiresNotNull (builder?.Link, "Link");

            Builder=builder;
            _StartPageNumber=startPageNumber;
            _EndPageNumber=endPageNumber;
            PageSize=pageSize;
            DotsPerInch=dpi.AtLeast (25);
            Link=builder?.Link;
            // A fresh GUID-named directory under the system temp path gives each paginator its own
            // place for export files.
            var tempPath=Path.Combine (Path.GetTempPath (), Guid.NewGuid ().ToString ());
            TempDirectoryPath=tempPath;
            // Only IO and access failures are caught; either one sends GetPage to the placeholder
            // visual.
            try {
                Directory.CreateDirectory ( tempPath);
                }
            catch (IOException) {
                TempDirectoryPath=null;
                }
            catch (UnauthorizedAccessException) {
                TempDirectoryPath=null;
                }
            _IsPageCountValid=false;
            ComputePageCount ();
            // The placeholder is built after PageSize is set, because its rectangle is taken from
            // it.
            DefaultVisual=CreateDefaultPageVisual ();
            }


        public override void ComputePageCount () {
            // The range is inclusive: start 3 and end 5 give 3 pages.
            _PageCount=(EndPageNumber-StartPageNumber)+1;
            _IsPageCountValid=true;
            }

        public override DocumentPage GetPage (int index) {
            // Without a temp directory every page is the shared placeholder.
            if (TempDirectoryPath==null)
                return new DocumentPage (DefaultVisual);

            // Index 1 with StartPageNumber 3 exports page 4.
            var pageNumber=StartPageNumber+index;
            var visual=new DrawingVisual ();
            const string name="print";
            // Only this one page is exported, at DotsPerInch resolution, in the mode that writes
            // each page to its own file.
            var settings=new ImageExportOptions (DevExpress.Drawing.DXImageFormat.Png) {
                Resolution=DotsPerInch,
                PageRange=$"{pageNumber}",
                ExportMode=ImageExportMode.DifferentFiles,
                };
            var basicFileName=name.NlsNeutral ();
            var extensions="png".NlsNeutral ();
            var path=System.IO.Path.Combine (TempDirectoryPath, basicFileName);
            path=System.IO.Path.ChangeExtension (path, extensions);
            // The export is given print.png, but the file read back is print plus the page number,
            // such as print4.png for page 4. That is the per-page name the code expects the export
            // to write.
            var targetFileName=System.IO.Path.Combine (TempDirectoryPath, $"{basicFileName}{pageNumber}");
            targetFileName=System.IO.Path.ChangeExtension (targetFileName, extensions);

            // Any failure during export, file reading or decoding is swallowed, and the page comes
            // back as an empty visual.
            try {
                Link.ExportToImage (path, settings);
                BitmapFrame bitmapFrame;
                // OnLoad decodes the whole image while the stream is open, so the frame stays
                // usable after the file is closed.
                using (var stream=new FileStream (targetFileName, FileMode.Open)) {
                    var backgroundImage=new System.Windows.Media.Imaging.PngBitmapDecoder (stream, 
                        System.Windows.Media.Imaging.BitmapCreateOptions.PreservePixelFormat,
                        System.Windows.Media.Imaging.BitmapCacheOption.OnLoad
                        );
                    bitmapFrame=backgroundImage.Frames.First ();
                    }

                using (var dc = visual.RenderOpen ()) {
                    dc.DrawImage (bitmapFrame, new Rect (0,0,bitmapFrame.Width, bitmapFrame.Height));
                    }
                }
            catch (Exception) {}
            
            return new DocumentPage (visual);
            }

        /// <summary>
        /// The placeholder depends on PageSize and Builder.IsLandscape, so rebuilding it picks up
        /// changes to either.
        /// </summary>
        public void ClearPageCache () {
            DefaultVisual=CreateDefaultPageVisual ();
            }

        /// <summary>
        /// Each setter recomputes the count on change, so between the two assignments the count is
        /// based on the new start and the old end.
        /// </summary>
        public void UpdatePageRange (int firstPageNumber, int lastPageNumber) {
            StartPageNumber=firstPageNumber;
            EndPageNumber=lastPageNumber;
            }

        /// <summary>
        /// Creates a DrawingVisual with default content.
        /// </summary>
        private DrawingVisual CreateDefaultPageVisual () {
            var visual = new DrawingVisual ();
            using (var dc = visual.RenderOpen ()) {
                var background=Brushes.LightGray;
                var pen=new Pen (Brushes.DarkGray, 2);
                var rect = new System.Windows.Rect (0, 0, PageSize.Width, PageSize.Height);
                // In landscape the width and the height are swapped.
                if (Builder.IsLandscape) {
                    rect=new Rect (0, 0, PageSize.Height, PageSize.Width);
                    }
                // Draws a grey framed rectangle crossed by both diagonals.
                dc.DrawRectangle (background, pen, rect);
                dc.DrawLine (pen, rect.Location, rect.BottomRight);
                dc.DrawLine (pen, rect.BottomLeft, rect.TopRight);
                }
            return visual;
            }

        protected virtual void Dispose (bool disposing) {
            // DisposedValue makes repeated calls do nothing. The directory is deleted recursively
            // only on explicit disposal, and failures to delete it are ignored.
            if(!DisposedValue) {
                if (disposing) {
                    if (TempDirectoryPath!=null) {
                        try {
                            Directory.Delete (TempDirectoryPath, true);
                            }
                        catch (IOException) { }
                        catch (UnauthorizedAccessException) { }
                        }
                    }
                DisposedValue=true;
                }
            }

        /// <summary>
        /// Releases the resources occupied by the instance of <see cref="TextDocumentPaginator"/>.
        /// </summary>
        /// <remarks>
        /// The <see cref="TextDocumentPaginator"/> instance creates and uses temporarily a directory in Windows
        /// temp directory in the process of getting pages to be printed/previed. Without calling this method these temp
        /// directories with its contents are left behind.
        /// </remarks>
        public void Dispose () {
            Dispose (true);
            GC.SuppressFinalize (this);
            }
        }
    }
