using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;

namespace RENVETIX.ElsaTia.Model.Services.Text
{
    /// <summary>
    /// Base for services that split a medium into text segments; the concrete splitting is left to
    /// derived classes.
    /// </summary>
    public abstract class TextEnumerationService : ServiceBase<TextEnumerationService.Parameters, IEnumerable<TextSegment>>
    {
        public struct Parameters
        {
            public Medium Medium;
            public TextEnumerationType EnumerationType;
            public bool Trim;

            public Parameters (Medium medium)
                : this()
            {
                Medium = medium;
            }

            /// <summary>
            /// Takes the medium from the document, so a null document is rejected before it is
            /// dereferenced.
            /// </summary>
            public Parameters (Document document) : this ()
            {
                Contract.RequiresNotNull (document, nameof (document));
                Medium = document.Medium;
            }
        }

        public ProjectSession Session { get; }

        protected TextEnumerationService (ProjectSession sesison)
        {
            Contract.RequiresNotNull (sesison, nameof (sesison));
            Session = sesison;
        }
        
        protected override void CheckParameters (Parameters parameters)
        {
            Contract.RequiresNotNull (parameters, nameof (parameters));
            Contract.RequiresNotNull (parameters.Medium, nameof (parameters.Medium));
        }

        /// <summary>
        /// Performs a text enumeration.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>
        /// The enumeration results.
        /// </returns>
        public static ServiceResult<TextEnumerationService, IEnumerable<TextSegment>> Execute (
            ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull (session, nameof (session));
            return session
                .ExecuteService
                <TextEnumerationService, Parameters,IEnumerable<TextSegment>>
                    (parameters);
        }

        /// <summary>
        /// Gets the text ranges using the ICU (== International Component for Unicode) segmentation.
        /// </summary>
        /// <param name="text">The text to be segmented.</param>
        /// <param name="trim">Boolean affecting whether to trim whitespace and other delimiters from beginning and ending offset.</param>
        /// <param name="enumerationType">The kind of text segments to return; words unless given.</param>
        public static IEnumerable<Range> GetTextRangesUsingICU(string text, bool trim, TextEnumerationType enumerationType = TextEnumerationType.Word)
        {
            // The segmentation rules follow the detected language of the whole text.
            var languageCode = LanguageDetectionService.Execute (new LanguageDetectionService.Parameters ()
            {
                Text = text
            });
            // When no language is detected, English rules are used so that splitting still
            // proceeds.
            if (languageCode == null)
            {
                languageCode = new CultureInfo ("en");
            }
            // Any type other than Word (or RealWord), including Paragraph and Chapter, is split as sentences.
            var ICUMode = ContentExtent.Sentence;
            if (enumerationType == TextEnumerationType.Word || enumerationType == TextEnumerationType.RealWord)
            {
                ICUMode = ContentExtent.Word;
            }

            return ICUTextSplitter.Split (text, languageCode, ICUMode);
        }
    }
}
