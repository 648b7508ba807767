/*
 * Validation error reporting a medium whose presentation info could not be produced. The
 * constructor keeps the accessor and walks from accessor to content to main content access. It
 * stops at the first missing piece and records a placeholder as FileName; otherwise it records the
 * content file name. DefaultErrorText joins the localized message, that name and the extension.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
    public class PresentationInfoNotGenerated : ValidationError
    {
        public PresentationInfoNotGenerated(MediaAccessor mediaAccessor)
        {
            this.MediaAccessor = mediaAccessor;
            if (mediaAccessor == null)
            {
                this.FileName = "<No Media Accessor>".NlsNeutral();
            }
            else if (!mediaAccessor.HasContent)
            {
                this.FileName = "<No Media Content>".NlsNeutral();
            }
            else
            {
                // Set only when content exists. Otherwise FileExtension stays null and the error
                // text ends with an empty "Ext: " part.
                this.FileExtension = mediaAccessor.Medium?.FileExtension;
                var contentAccessor = mediaAccessor.GetMainAccess();
                if (contentAccessor == null)
                {
                    this.FileName = "<No Content Accessor>".NlsNeutral();
                }
                else
                {
                    if (!contentAccessor.ContentExists())
                    {
                        // The accessor exists but its content does not, so the file name is
                        // wrapped in a marker that says it is missing.
                        this.FileName = $"{"<Does Not Exists: ".NlsNeutral()}{contentAccessor.GetContentFileName()}{">".NlsNeutral()}";
                    }
                    else
                    {
                        this.FileName = $"{contentAccessor.GetContentFileName()}";
                    }
                }
            }
        }

        public override UiString DefaultErrorText => UiStringExtensions.UiString($"{(global::RENVETIX.ElsaTia.I18N.UiStrings.PresentationInfoNotGenerated__ElsaTia_failed_to_generate_the_presentation_info〳Period〵.UiString())} {this.FileName} {"Ext: ".NlsNeutral()}{this.FileExtension}");

        public MediaAccessor MediaAccessor { get; }

        public string FileExtension { get; }

        public string FileName { get; }
    }
}
