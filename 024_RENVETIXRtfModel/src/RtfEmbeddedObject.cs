/*
 * Represents an embedded image object tied to the text fragment it came from, along with its image
 * file on disk and its scale and original size. Paragraph falls back to that fragment's paragraph.
 * Text-fragment walks see only that one fragment. ReleaseExternalResources deletes the image file.
 */
using System;
using System.Drawing;
using System.IO;

namespace RENVETIX.RtfModel
{
    public class RtfEmbeddedObject: RtfUpgradedSegment
    {
        private readonly RtfTextFragment TextFragment;
        public FileInfo ImageFile;
        public int ScaleFactor;
        public Size OriginalSize;

        public RtfEmbeddedObject(RtfTextFragment textFragment)
        {
            TextFragment = textFragment;
        }

        public override RtfParagraph Paragraph
        {
            get
            {
                var result = base.Paragraph;
                // The base paragraph takes precedence; the fragment's paragraph is used only when
                // the base returns null and a fragment exists.
                if ((result != null) || (TextFragment == null)) return result;
                return TextFragment.Paragraph;
            }
        }

        public override bool WithAllTextFragmentsDoWhile(Func<RtfTextFragment, bool> action)
        {
            // Hands the single stored fragment to the action and returns its result, which may be
            // a null fragment if none was given.
            return action(TextFragment);
        }

        public int OriginalWidth
        {
            get
            {
                return OriginalSize.Width;
            }
        }

        public int OriginalHeight
        {
            get
            {
                return OriginalSize.Height;
            }
        }

        public override void ReleaseExternalResources()
        {
            if (ImageFile == null) return;
            if (!ImageFile.Exists) return;
            try
            {
                var imageFileToBeDeleted = ImageFile;
                // The field is cleared before the deletion, so a repeated call returns early even
                // if Delete throws. Any exception from Delete is swallowed.
                ImageFile = null;
                imageFileToBeDeleted.Delete();
            }
            catch (Exception)
            {
            }
        }

        public override void Accept(IRtfModelVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
