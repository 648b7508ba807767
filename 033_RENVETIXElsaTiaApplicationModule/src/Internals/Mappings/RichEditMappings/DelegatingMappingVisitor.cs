/*
 * Mapping visitor that forwards each typed Visit to a delegate given at construction, so a caller
 * can handle mapping kinds with lambdas instead of writing a subclass. Any delegate may be null,
 * which makes visits of that mapping kind do nothing. Each of the six Visit overloads maps to
 * exactly one delegate, matched by the mapping's concrete type through overload resolution.
 */
using System;
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
	/// <summary>
	/// RichEdit mapping visitor that delegates each visit()
	/// </summary>
	internal sealed class DelegatingMappingVisitor : MappingVisitor
	{
		/// <summary>
		/// Stored once and never replaced; a null entry means that mapping kind is skipped.
		/// </summary>
		private readonly Action<TextRunMapping> VisitTextRunMapping;
		private readonly Action<AtomicRunMapping> VisitAtomicRunMapping;
		private readonly Action<UnmappedMapping> VisitUnmappedMapping;
		private readonly Action<DeletedTextRunMapping> VisitDeletedTextRunMapping;
		private readonly Action<DeletedAtomicRunMapping> VisitDeletedAtomicRunMapping;
		private readonly Action<ListItemRunMapping> VisitRichEditListItemRunMapping;

		public DelegatingMappingVisitor
		(
			Action<TextRunMapping> visitTextRunMapping,
			Action<AtomicRunMapping> visitAtomicRunMapping,
			Action<UnmappedMapping> visitUnmappedMapping,
			Action<DeletedTextRunMapping> visitDeletedTextRunMapping,
			Action<DeletedAtomicRunMapping> visitDeletedAtomicRunMapping,
			Action<ListItemRunMapping> visitRichEditListItemRunMapping
		)
		{
			VisitTextRunMapping = visitTextRunMapping;
			VisitAtomicRunMapping = visitAtomicRunMapping;
			VisitUnmappedMapping = visitUnmappedMapping;
			VisitDeletedTextRunMapping = visitDeletedTextRunMapping;
			VisitDeletedAtomicRunMapping = visitDeletedAtomicRunMapping;
			VisitRichEditListItemRunMapping = visitRichEditListItemRunMapping;
		}

		/// <summary>
		/// Null-conditional call, so a missing handler is skipped without error.
		/// </summary>
		public override void Visit(TextRunMapping mapping)
		{
			VisitTextRunMapping?.Invoke(mapping);
		}

		public override void Visit(AtomicRunMapping mapping)
		{
			VisitAtomicRunMapping?.Invoke(mapping);
		}
		
		public override void Visit(UnmappedMapping mapping)
		{
			VisitUnmappedMapping?.Invoke(mapping);
		}

		public override void Visit(DeletedTextRunMapping mapping)
		{
			VisitDeletedTextRunMapping?.Invoke(mapping);
		}

		public override void Visit(DeletedAtomicRunMapping mapping)
		{
			VisitDeletedAtomicRunMapping?.Invoke(mapping);
		}

		public override void Visit(ListItemRunMapping mapping)
		{
			VisitRichEditListItemRunMapping?.Invoke(mapping);
		}
	}
}
