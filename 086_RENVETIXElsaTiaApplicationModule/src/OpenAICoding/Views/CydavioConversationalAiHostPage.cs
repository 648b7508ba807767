using System;
using System.IO;
using System.Reflection;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Views
{
    /// <summary>
    /// Holds the standalone host page for the Cydavio Conversational AI embedded component.
    /// The page is compiled into the module assembly as an embedded resource and served to the
    /// WebView2 from an in-memory response at <c>https://conversational-ai.example/index.html</c>
    /// (requests for that URL are fulfilled by the control), so no file has to be copied into the
    /// application output or bundled separately.
    /// </summary>
    public static class CydavioConversationalAiHostPage
    {
        private const string ResourceName =
            "RENVETIX.ATLASti.ApplicationModules.Tools.OpenAICoding.Views.CydavioConversationalAiHostPage.html";

        /// <summary>
        /// The resource is read once on first access and shared; a missing resource throws on every
        /// access, since Lazy caches the exception.
        /// </summary>
        private static readonly Lazy<string> Page = new(ReadEmbeddedPage);

        /// <summary>The complete host page document.</summary>
        public static string Html => Page.Value;

        private static string ReadEmbeddedPage()
        {
            // The resource name must match the assembly's default namespace plus the file path,
            // otherwise the lookup returns null and this throws.
            using var stream = typeof(CydavioConversationalAiHostPage).Assembly.GetManifestResourceStream(ResourceName)
                ?? throw new InvalidOperationException($"The embedded Conversational AI host page '{ResourceName}' was not found.");
            using var reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }
    }
}
