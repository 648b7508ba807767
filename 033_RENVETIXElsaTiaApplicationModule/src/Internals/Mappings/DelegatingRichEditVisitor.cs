/*
 * Adapts RichEditVisitor so each of its four Visit overloads (document, paragraph, run, mapping)
 * forwards to a caller-supplied delegate and returns that delegate's bool. Both constructors fill
 * the same four readonly fields. One takes predicates and the other takes actions. A callback left
 * null becomes a function that returns true. An action is wrapped so it runs and then returns
 * true.
 */
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings
{
    internal sealed class DelegatingRichEditVisitor : RichEditVisitor
    {
        private readonly Func<RichEditDocument, bool> VisitDocument;
        private readonly Func<RichEditParagraph, bool> VisitParagraph;
        private readonly Func<RichEditRun, bool> VisitRun;
        private readonly Func<RichEditMappings.MappingBase, bool> VisitMapping;

        public DelegatingRichEditVisitor(Func<RichEditDocument, bool> visitDocument, Func<RichEditParagraph, bool> visitParagraph, Func<RichEditRun, bool> visitRun, Func<RichEditMappings.MappingBase, bool> visitMapping)
        {
            // A null predicate is replaced by a function that returns true, so the Visit overrides
            // never invoke a null delegate.
            VisitDocument = visitDocument ?? (_ => true);
            VisitParagraph = visitParagraph ?? (_ => true);
            VisitRun = visitRun ?? (_ => true);
            VisitMapping = visitMapping ?? (_ => true);
        }

        /// <summary>
        /// Every parameter defaults to null, so a caller can hook a single kind by name. For
        /// example, onVisitRun: r =&gt; count++ observes runs only, and the other three Visit calls
        /// just return true.
        /// </summary>
        public DelegatingRichEditVisitor(Action<RichEditDocument> onVisitDocument = null, Action<RichEditParagraph> onVisitParagraph = null, Action<RichEditRun> onVisitRun = null, Action<RichEditMappings.MappingBase> onVisitMapping = null)
        {
            VisitDocument = ToFunction(onVisitDocument);
            VisitParagraph = ToFunction(onVisitParagraph);
            VisitRun = ToFunction(onVisitRun);
            VisitMapping = ToFunction(onVisitMapping);
        }

        private static Func<TItem, bool> ToFunction<TItem>(Action<TItem> action)
        {
            // A null action becomes a constant true. Otherwise the action is called and then true
            // is returned, so this constructor can only produce visitors that answer true.
            return action == null ? _ => true : item => { action(item); return true; };
        }

        public override bool Visit(RichEditDocument document) => VisitDocument(document);
        public override bool Visit(RichEditParagraph paragraph) => VisitParagraph(paragraph);
        public override bool Visit(RichEditRun run) => VisitRun(run);
        public override bool Visit(RichEditMappings.MappingBase mapping) => VisitMapping(mapping);
    }
}
