/*
 * Builds exceptions for original and edited document mappings that are wrong or incomplete, each
 * carrying a fixed message, a detail text with the actual values and optional diagnostic text. The
 * static factories pass a provider to the private constructor chain, which reads the diagnostic
 * text once, while the exception is built; the detail is set afterwards by an object initializer.
 * The additional description combines the detail with that captured text.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Text.Versioning
{
    [SuppressMessage("Microsoft.Naming", "CA1032:ImplementStandardExceptionConstructors")]
    public class ContentMappingException : Exception, IExceptionWithAdditionalDescription
    {
        internal interface IDiagnosticProvider
        {
            string GetDiagnosticText();
        }

        /// <summary>
        /// Set only by the factories' object initializers, so it stays null for exceptions built
        /// through the plain constructors.
        /// </summary>
        public string ParameterizedMessage {get; private set;}
        public string DiagnosticText {get;}

        internal ContentMappingException()
        {
        }

        internal ContentMappingException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Diagnostic text is fetched here, eagerly, so later changes in the provider's state do
        /// not affect the exception.
        /// </summary>
        private ContentMappingException([NotNull] IDiagnosticProvider diagnosticProvider, string message)
            : this(message, GetDiagnosticMessage(diagnosticProvider))
        {
        }

        private ContentMappingException(string message, string diagnosticMessage)
            : base(message)
        {
            this.DiagnosticText = diagnosticMessage;
        }

        internal ContentMappingException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Message gets the constant text without values, while the detail with the mapping's
        /// ToString output and the expected length goes into ParameterizedMessage, which only the
        /// additional description exposes.
        /// </summary>
        internal static ContentMappingException ForIncorrectMappingWithLengthMismatchAgainstOriginalDocument(IDiagnosticProvider diagnosticProvider, ContentMapping mapping, int originalLength)
        {
            const string msg = "The original and edited documents must be mapped correctly. The mapping should have the same length as in the original document.";
            string detail = $"The original and edited documents must be mapped correctly. The mapping {mapping} should have length {originalLength} in the original document.";

            return new ContentMappingException(diagnosticProvider, msg.NlsNeutral()) {ParameterizedMessage = detail};
        }
        
        internal static ContentMappingException ForIncorrectMappingWithLengthMismatchAgainstEditedDocument(IDiagnosticProvider diagnosticProvider, ContentMapping mapping, int editedLength)
        {
            const string msg = "The original and edited documents must be mapped correctly. The mapping should have the same length as in the edited document.";
            string detail = $"The original and edited documents must be mapped correctly. The mapping {mapping} should have length {editedLength} in the edited document.";

            return new ContentMappingException(diagnosticProvider, msg.NlsNeutral()) {ParameterizedMessage = detail};
        }

        /// <summary>
        /// Reports a gap in coverage: the expected code unit index differs from where the next
        /// mapped range starts in the edited document.
        /// </summary>
        internal static ContentMappingException ForIncompleteMappingWithMismatchAtSpecialIndexForStartOfRange(IDiagnosticProvider diagnosticProvider, int index, int rangeStart)
        {
            const string msg = "The original and edited documents must be mapped entirely. There is some mismatch between the expected code unit index and the mapped start in the edited document.";
            string detail = $"The original and edited documents must be mapped entirely. There is some mismatch between code unit index {index} and {rangeStart} in the edited document.";

            return new ContentMappingException(diagnosticProvider, msg.NlsNeutral()) {ParameterizedMessage = detail};
        }

        internal static ContentMappingException ForIncompleteMappingWithMismatchAtSpecialIndexAtEnd(IDiagnosticProvider diagnosticProvider, int index)
        {
            const string msg = "The original and edited documents must be mapped entirely. There is some mismatch between the expected code unit index and the end of the edited document.";
            string detail = $"The original and edited documents must be mapped entirely. There is some mismatch between code unit index {index} and the end of the edited document.";

            return new ContentMappingException(diagnosticProvider, msg.NlsNeutral()) {ParameterizedMessage = detail};
        }

        /// <summary>
        /// With null, empty or whitespace diagnostic text this yields the detail alone, which may
        /// be null. Otherwise it yields the detail, a blank line and the diagnostic text.
        /// </summary>
        private string GetLimitedExtendedDiagnosticMessage()
        {
            if (string.IsNullOrWhiteSpace(DiagnosticText))
                return this.ParameterizedMessage;

            string extended = DiagnosticText;
            // Caps the appended text: a 70000-character diagnostic text keeps its first 64000
            // characters, and a 500-character one is kept whole.
            if (DiagnosticText.Length > 64000)
                extended = extended.Substring(0, 64000);
            
            return this.ParameterizedMessage + '\n' + '\n' + extended;
        }

        /// <summary>
        /// A null provider yields null through the null-conditional call.
        /// </summary>
        private static string GetDiagnosticMessage(IDiagnosticProvider diagnosticProvider)
        {
            try
            {
                return diagnosticProvider?.GetDiagnosticText();
            }
            catch (Exception)
            {
                return null;
            }
        }

        string IExceptionWithAdditionalDescription.GetAdditionalDescription()
        {
            return this.GetLimitedExtendedDiagnosticMessage();
        }
    }
}
