/*
 * Builds a project preview picture by stacking up to five document thumbnails into a fanned-out
 * pile on a 128x128 canvas with a soft drop shadow, and returns it as PNG bytes. InternalExecute
 * drives the flow. GetDocumentThumbnails asks the media thumbnail service for a large thumbnail of
 * each usable document. GeneratePreviewIcon picks the layout row that matches how many thumbnails
 * were found and draws each one through DrawDocument. The result always lists the ids of the
 * documents actually drawn, and its image bytes are null when none qualified.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using static RENVETIX.ElsaTia.Model.Data.ProjectInfo;
using RENVETIX.ElsaTia.Model.Services.Documents;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    public class GenerateProjectThumbnailAction : ProjectBusinessAction<Data.ProjectInfo.ProjectPreviewInfo, NoExecuteParameters>
    {
        #region Public methods

        /// <summary>
        /// Side length of the square canvas in pixels; the fractional offsets in PositionInfos are
        /// multiplied by this value.
        /// </summary>
        private const int ImageSize = 128;
        private const int ThumbnailMargin = 3;
        /// <summary>
        /// Cap on a thumbnail's longer side; with ThumbnailMargin on each side a card is at most 87
        /// + 2*3 = 93 wide.
        /// </summary>
        private const int ThumbnailSize = 87;
        /// <summary>
        /// At 96 DPI one WPF device-independent unit equals one pixel, so the canvas renders as
        /// exactly 128x128 pixels.
        /// </summary>
        private const int ImageDpi = 96;

        /// <summary>
        /// Assigning a different enumerable reference clears earlier validation results;
        /// reassigning the same instance keeps them.
        /// </summary>
        public IEnumerable<Document> Documents
        {
            get => _Documents;
            set
            {
                Contract.RequiresNotNull(value, nameof(value));
                var changed = value != _Documents;
                _Documents = value;
                if (changed)
                    ClearValidationResults();
            }
        }
        IEnumerable<Document> _Documents;

        public GenerateProjectThumbnailAction(Core.ProjectSession session, IEnumerable<Document> documents)
            : base(session)
        {
            // Goes through the property so the null check and the validation reset also apply to
            // the initial value.
            Documents = documents;
        }

        protected override TransactionRequirementEnum TransactionRequirement 
            => TransactionRequirementEnum.Supports;

        /// <summary>
        /// Row k holds the layout for k+1 thumbnails. Each entry gives a rotation angle in degrees,
        /// a rotation centre and a card centre, both as fractions of the canvas. For two documents,
        /// the first card is centred at x = 0.46*128 ≈ 58.9 and turned -20° about (64, 64), and the
        /// second at x ≈ 69.1 turned +20°.
        /// </summary>
        private static readonly PositionInfo[][] PositionInfos = new[]
        {
            new[] { //1
            new PositionInfo(0, 0.5, 0.5, 0.5, 0.5),
        },
            new[] { //2
            new PositionInfo(-20, 0.5, 0.5, 0.46, 0.5),
            new PositionInfo(20, 0.5, 0.5, 0.54, 0.5),
        },
            new[] { //3
            new PositionInfo(-20, 0.5, 0.5, 0.46, 0.5),
            new PositionInfo(0, 0.5, 0.5, 0.5, 0.5),
            new PositionInfo(20, 0.5, 0.5, 0.54, 0.5),
        },
            new[] { //4
            new PositionInfo(-21,  0.5, 0.5, 0.47, 0.5),
            new PositionInfo(-7, 0.5, 0.5, 0.49, 0.5),
            new PositionInfo(7,  0.5, 0.5, 0.51, 0.5),
            new PositionInfo(21, 0.5, 0.5, 0.53, 0.5),
        },
            new[] { //5
            new PositionInfo(-20,  0.5, 0.5, 0.46, 0.5),
            new PositionInfo(-10, 0.5, 0.5, 0.48, 0.5),
            new PositionInfo(0,  0.5, 0.5, 0.5, 0.5),
            new PositionInfo(10, 0.5, 0.5, 0.52, 0.5),
            new PositionInfo(20, 0.5, 0.5, 0.54, 0.5),
        },
        };

        /// <summary>
        /// Derived from the number of layout rows, so adding a row also raises the cap applied in
        /// GetDocumentThumbnails.
        /// </summary>
        public static int MaximumNumberOfDocumentThumbnails => PositionInfos.Length;

        private struct PositionInfo
        {
            public double Angle { get; }
            public Point RorationOffset { get; }
            public Point OverlayOffset { get; }
            public PositionInfo(double angle, double rotationOffsetX, double rotationOffsetY, double overlayOffsetX, double overlayOffsetY)
            {
                // Zeroes the whole struct first so it is definitely assigned before its
                // auto-properties are set.
                this = new PositionInfo();
                Angle = angle;
                RorationOffset = new Point(rotationOffsetX, rotationOffsetY);
                OverlayOffset = new Point(overlayOffsetX, overlayOffsetY);
            }
        }

        #endregion

        #region Protected methods

        protected override ProjectPreviewInfo InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var thumbnailsList = GetDocumentThumbnails();

            // Null here means no document produced a usable thumbnail, so only the ids are
            // returned.
            var icon = GeneratePreviewIcon(thumbnailsList);
            if (icon == null)
                return new ProjectPreviewInfo(thumbnailsList.Select(doc => doc.Item1.Id), null);

            var encoder = new PngBitmapEncoder();

            encoder.Frames.Add(BitmapFrame.Create(icon));
            using (MemoryStream memoryStream = new MemoryStream())
            {
                encoder.Save(memoryStream);
                // ToArray copies the buffer, so the bytes stay valid after the stream is disposed.
                return new ProjectPreviewInfo(thumbnailsList.Select(doc => doc.Item1.Id), memoryStream.ToArray());
            }
        }
        #endregion

        #region Private/Internal methods

        /// <summary>
        /// Keeps the order of Documents. It skips null documents and documents without a medium,
        /// calls where the service did not run or whose merit is no better than Fallback, and
        /// bitmaps that are missing or smaller than 1x1. It stops once the maximum count is
        /// reached.
        /// </summary>
        private List<Tuple<Document, BitmapSource>> GetDocumentThumbnails()
        {
            List<Tuple<Document, BitmapSource>> documents = new List<Tuple<Document, BitmapSource>>();
            foreach (Document document in Documents)
            {

                if (document == null || document.Medium == null)
                    continue;

                var createMediaThumbnailServiceParameters = new CreateMediaThumbnailService.Parameters
                {
                    Medium = document.Medium,
                    ThumbnailSize = CreateMediaThumbnailService.ThumbnailSize.Large
                };

                var result = CreateMediaThumbnailService.Execute(Session, createMediaThumbnailServiceParameters);
                if (!result.WasExecuted || result.Merit.Merit <= Common.Services.ServiceMerit.Fallback.Merit)
                    continue;

                var thumbnail = result.Result?.Bitmap;
                if (thumbnail == null || thumbnail.Width < 1 || thumbnail.Height < 1)
                    continue;

                documents.Add(new Tuple<Document, BitmapSource>(document, thumbnail));

                if (documents.Count >= MaximumNumberOfDocumentThumbnails)
                    break;
            }
            return documents;
        }

        private BitmapSource GeneratePreviewIcon(List<Tuple<Document, BitmapSource>> documents)
        {
            if (documents.Count == 0)
                return null;

            // One effect on the whole visual, so the shadow follows the stacked outline: blur 3,
            // offset 128/64 = 2 px toward the lower right, at half opacity.
            var shadow = new DropShadowEffect
            {
                BlurRadius = ThumbnailMargin,
                Color = Colors.Gray,
                Direction = -45,
                ShadowDepth = ImageSize / 64.0,
                Opacity = 0.5
            };

            var drawingVisual = new DrawingVisual { Effect = shadow };
            using (var drawingContext = drawingVisual.RenderOpen())
            {
                // The documents.Count - 1 index is valid because the list is non-empty and never
                // longer than PositionInfos.
                var positions = PositionInfos[documents.Count - 1];
                // Draws from last to first so that later drawing covers earlier drawing and
                // document 0 ends up on top of the pile.
                for (int i = documents.Count - 1; i >= 0; i--)
                {
                    BitmapSource thumbnail = documents[i].Item2;
                    DrawDocument(drawingContext, thumbnail, positions[i]);
                }
            }

            RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap(ImageSize, ImageSize, ImageDpi, ImageDpi, PixelFormats.Default);
            renderTargetBitmap.Render(drawingVisual);
            // Freezing makes the bitmap immutable, so it can be handed to the PNG encoder or to
            // other threads.
            renderTargetBitmap.Freeze();
            return renderTargetBitmap;
        }

        private static void DrawDocument(DrawingContext drawingContext, BitmapSource thumbnail, PositionInfo position)
        {
            var width = thumbnail.Width;
            var height = thumbnail.Height;

            // Scales down proportionally only when a side exceeds 87, and never scales up. For
            // example, 200x100 gives a ratio of 0.5, so the card is drawn at 87x43.5.
            if (width > ThumbnailSize || height > ThumbnailSize)
            {
                if (width > height)
                {
                    var ratio = height / width;
                    width = ThumbnailSize;
                    height = ThumbnailSize * ratio;
                }
                else
                {
                    var ratio = width / height;
                    width = ThumbnailSize * ratio;
                    height = ThumbnailSize;
                }
            }

            // Centres the card on its overlay point. For example, with an offset of 0.46 and a
            // width of 87, left = 58.88 - 43.5 = 15.38.
            var left = ImageSize * position.OverlayOffset.X - width / 2;
            var top = ImageSize * position.OverlayOffset.Y - height / 2;
            var rectangle = new Rect(left, top, width, height);

            // The rotation is pushed only for non-zero angles. The finally block pops it under the
            // same condition, so pushes and pops stay balanced even if drawing throws.
            if (position.Angle != 0)
                drawingContext.PushTransform(new RotateTransform(position.Angle, ImageSize * position.RorationOffset.X, ImageSize * position.RorationOffset.Y));
            try
            {
                //draw white background
                rectangle.Inflate(ThumbnailMargin, ThumbnailMargin);

                // Guidelines snap the rectangle edges to device pixels so the edges do not blur
                // across two pixels.
                var guidelines = new GuidelineSet();
                guidelines.GuidelinesX.Add(rectangle.Left);
                guidelines.GuidelinesX.Add(rectangle.Right);
                guidelines.GuidelinesY.Add(rectangle.Top);
                guidelines.GuidelinesY.Add(rectangle.Bottom);
                drawingContext.PushGuidelineSet(guidelines);
                try
                {
                    drawingContext.DrawRectangle(Brushes.White, null, rectangle);
                }
                finally
                {
                    drawingContext.Pop();
                }

                //draw document' thumbnail
                rectangle.Inflate(-ThumbnailMargin, -ThumbnailMargin);

                guidelines = new GuidelineSet();
                guidelines.GuidelinesX.Add(rectangle.Left);
                guidelines.GuidelinesX.Add(rectangle.Right);
                guidelines.GuidelinesY.Add(rectangle.Top);
                guidelines.GuidelinesY.Add(rectangle.Bottom);
                drawingContext.PushGuidelineSet(guidelines);
                try
                {
                    drawingContext.DrawImage(thumbnail, rectangle);
                }
                finally
                {
                    drawingContext.Pop();
                }

                //draw document' border
                rectangle.Inflate(ThumbnailMargin, ThumbnailMargin);

                guidelines = new GuidelineSet();
                guidelines.GuidelinesX.Add(rectangle.Left);
                guidelines.GuidelinesX.Add(rectangle.Right);
                guidelines.GuidelinesY.Add(rectangle.Top);
                guidelines.GuidelinesY.Add(rectangle.Bottom);
                drawingContext.PushGuidelineSet(guidelines);
                // Applied after the guidelines are taken from the outer edges, so the 1 px pen,
                // centred on the inset line, falls entirely inside the card.
                rectangle.Inflate(-0.5, -0.5);
                try
                {
                    drawingContext.DrawRectangle(null, new Pen(Brushes.DimGray, 1), rectangle);
                }
                finally
                {
                    drawingContext.Pop();
                }
            }
            finally
            {
                if (position.Angle != 0) drawingContext.Pop();
            }
        }
        #endregion
    }
}
