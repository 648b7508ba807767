/*
 * Packages a text viewer's saved rich edit document for the model layer. FromViewer takes the
 * document prepared for saving from the viewer's saved content and wraps it, together with the
 * viewer's control, in a RichEditSource. GetContents returns that source with its content
 * mappings. GetRichEditDocument builds a RichEditDocument from the piece table and the source's
 * mappings provider, and it throws while no provider is available. The same source and document
 * also feed the diagnostic text produced for validation failures.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using JetBrains.Annotations;
    using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
    using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings;
    using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.Versioning;
    using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text;
    using RENVETIX.ElsaTia.Model.Core;

    internal sealed class DocumentContents : IDocumentContents, IValidationFailureDiagnosticInformation
    {
        public static DocumentContents FromViewer( [NotNull] TextDocumentViewer3 viewer )
        {
            Contract.RequiresNotNull( viewer, nameof(viewer) );

            // The cast requires the viewer's SavedContent to be the SavedContent class; any other
            // implementation throws InvalidCastException here.
            var document = ( (SavedContent)viewer.DocumentPositionTable.SavedContent ).GetRichEditDocumentForSaving();

            return new DocumentContents(
                    new RichEditSource(
                            viewer.DocumentControl,
                            false,
                            document
                        ),
                    document
                );
        }

        [NotNull]
        private RichEditSource Source { get; }

        [NotNull]
        private DevExpress.XtraRichEdit.Model.PieceTable PieceTable { get; }

        private RichEditDocument Document { get; }

        private DocumentContents(
                [NotNull] RichEditSource source,
                [NotNull] RichEditDocument document
            )
        {
            this.Source = source;
            // Only the piece table is kept for GetRichEditDocument, which pairs it with whatever
            // mappings provider the source returns at each call.
            PieceTable  = document.PieceTable;
            Document    = document;
        }
        public ( ISource,
                 IEnumerable<ContentMapping> )
            GetContents( ProjectSession session, WorkUnit workUnit )
            =>
            ( Source, Source.ContentMappings );

        public RichEditDocument GetRichEditDocument()
        {
            var valueMapping = this.Source.GetMappingsProvider();
            if ( valueMapping == null )
            {
                throw new InvalidOperationException(
                        $"The contents of the document have not been saved.".NlsNeutral()  // preserve - will not appear to end-user.
                    );
            }

            return new RichEditDocument( PieceTable, valueMapping );
        }


        Func<string> IValidationFailureDiagnosticInformation.GetCallback( )
        {
            return GenerateDiagnosticInformation;
        }

        /// <summary>
        /// Each section is written only when its data is present, so the result can be empty. The
        /// sections appear in this order: content mappings, mappings-provider info, paragraphs,
        /// then run mappings.
        /// </summary>
        private string GenerateDiagnosticInformation( )
        {
            var sb = new System.Text.StringBuilder( );

            if ( this.Source.ContentMappings != null )
            {
                sb.AppendLine( "Source.ContentMappings:".NlsNeutral( ) );
                foreach ( var mapping in this.Source.ContentMappings )
                {
                    sb.AppendLine( $"    - {mapping}" );
                }
            }

            // Diagnostics are requested only from a RichEditMappingsProvider; any other provider,
            // or none, adds nothing.
            var mappingsDiag = ( this.Source.GetMappingsProvider() as RichEditMappingsProvider )?.GetDiagnosticInfo();
            if ( mappingsDiag != null )
            {
                sb.Append( mappingsDiag );
            }

            // A null Document skips both this section and the run mappings below.
            var paragraphsDiag = ( (IRichEditDocumentDiagnostics)Document )?.DiagnosticString;
            if ( paragraphsDiag != null )
            {
                sb.AppendLine( "Document.Paragraphs:".NlsNeutral( ) );
                sb.Append( paragraphsDiag );
            }

            var runMappings = ( (IRichEditDocumentDiagnostics)Document )?.RunMappings;
            if (runMappings != null)
            {
                sb.AppendLine("Document.RunMappings".NlsNeutral());

                foreach ( var m in runMappings )
                {
                    sb.AppendLine($"   - {m}");
                }
            }

            return sb.ToString( );
        }
    }
}
