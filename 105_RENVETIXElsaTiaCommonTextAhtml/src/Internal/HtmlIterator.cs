/*
 * Walks an AngleSharp HTML element tree depth-first, calling a visitor when it enters and leaves
 * each element. Accept builds one iterator and a root reference per walk, and VisitRecursive then
 * descends through children supplied either by the visitor itself or by the element's Children
 * collection. An optional filter and the visitor's own results decide whether an element, its
 * children or its remaining siblings are visited, or whether the walk stops. Child references come
 * from a small pool and are reused for every sibling at a level, so their contents change as the
 * walk moves on.
 */
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Diagnostics = System.Diagnostics;


using AngleSharp.Html.Dom;
using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
	internal class HtmlIterator
	{
		public enum FilterResult
		{
			VisitElementAndChildren = 0,
			VisitElementSkipChildren,
			SkipElementAndChildren,
			Terminate
		}
		/// <summary>
		/// The outcome a child returns to the loop over its siblings; SkipSiblings only affects the
		/// level where it is raised.
		/// </summary>
		private enum VisitRecursiveResult
		{
			Continue = 0,
			SkipSiblings,
			Terminate
		}

		private class ProviderChildrenImplementation : IHtmlVisitorProviderChildren
		{
			public static readonly ProviderChildrenImplementation Default = new ProviderChildrenImplementation();

			public IEnumerable<IElement> GetChildren(NodeReference reference) =>
				reference.Element.Children;
		}

		private readonly IHtmlVisitor Visitor;
		private readonly CancellationToken CancellationToken;
		private readonly Func<NodeReference, FilterResult> Filter;
		private readonly IHtmlVisitorProviderChildren ProviderChildren;
		/// <summary>
		/// Head of a free list of child references. While a reference is pooled, its Parent points
		/// to the next pooled reference.
		/// </summary>
		private NodeReference RecycledReference;

		/// <param name="root">The HTML element to start the search.</param>
		/// <param name="visitor">A visitor object that will be visited for the HTML elements in the converted order.</param>
		public static void Accept(IHtmlElement root, IHtmlVisitor visitor, Func<NodeReference, FilterResult> filter = null, CancellationToken cancellationToken = default)
		{
			Contract.RequiresNotNull(root, nameof(root));
			Contract.RequiresNotNull(visitor, nameof(visitor));

			var iterator = new HtmlIterator(visitor, filter, cancellationToken);
			var reference = new NodeReference();
			reference.SetElements(root, null, null);
			iterator.VisitRecursive(reference);
		}

		private HtmlIterator(IHtmlVisitor visitor, Func<NodeReference, FilterResult> filter, CancellationToken cancellationToken)
		{
			this.Visitor = visitor;
			this.CancellationToken = cancellationToken;
			this.Filter = filter;
			// A visitor that also implements the children interface chooses which children are
			// walked.
			this.ProviderChildren = visitor as IHtmlVisitorProviderChildren ?? ProviderChildrenImplementation.Default;
		}

		private VisitRecursiveResult VisitRecursive(NodeReference elementReference)
		{
			if (CancellationToken.IsCancellationRequested)
			{
				return VisitRecursiveResult.Terminate;
			}
			// With no filter, every element and all its children are visited.
			var filterResult = Filter?.Invoke(elementReference) ?? FilterResult.VisitElementAndChildren;
			if (filterResult == FilterResult.Terminate)
			{
				return VisitRecursiveResult.Terminate;
			}
			if (filterResult == FilterResult.SkipElementAndChildren)
			{
				// A skipped element gets neither VisitEnter nor VisitExit, and its siblings are
				// still visited.
				return VisitRecursiveResult.Continue;	
			}

			var visitEnterResult = Visitor.VisitEnter(elementReference);
			var result = VisitRecursiveResult.Continue;

			if (filterResult == FilterResult.VisitElementAndChildren
				&& visitEnterResult == VisitEnterResult.VisitChildren)
			{
				// Only HTML elements are walked; a provider may return other elements too.
				var children = ProviderChildren.GetChildren(elementReference)?.OfType<IHtmlElement>();
				if (children != null)
				{
					using (var enumerator = children.GetEnumerator())
					{
						// Each child is visited only after the next one has been read, so it knows
						// both neighbours. For children A, B and C the visits see (A, null, B),
						// (B, A, C) and then (C, B, null).
						if (enumerator.MoveNext())
						{	
							// One reference serves every child at this level and is overwritten
							// for each sibling.
							var childReference = GetReference(elementReference);
							IHtmlElement previous = null;
							var current = enumerator.Current;
							while (enumerator.MoveNext())
							{
								var next = enumerator.Current;
								childReference.SetElements(current, previous, next);
								result = VisitRecursive(childReference);
								if (result != VisitRecursiveResult.Continue)
								{
									break;
								}
								previous = current;
								current = next;
							}
							// Handles the last child, or the only one, which has no next sibling;
							// it is skipped if an earlier child stopped the loop.
							childReference.SetElements(current, previous, null);
							if (result == VisitRecursiveResult.Continue)
							{
								result = VisitRecursive(childReference);
							}
							RecycleReference(childReference);
						}
					}
				}
				// SkipSiblings ends only the loop over this element's children, so the element's
				// own siblings are still visited.
				if (result == VisitRecursiveResult.SkipSiblings)
				{
					result = VisitRecursiveResult.Continue;
				}
			}

			// VisitExit runs for every entered element, even when a descendant terminated the
			// walk.
			var exitResult = Visitor.VisitExit(elementReference);
			// A Terminate from the children takes precedence over whatever VisitExit returned.
			if (result == VisitRecursiveResult.Terminate)
			{
				return VisitRecursiveResult.Terminate;
			}
			if (exitResult == VisitExitResult.Terminate)
			{
				return VisitRecursiveResult.Terminate;
			}
			if (exitResult == VisitExitResult.SkipSiblings)
			{
				return VisitRecursiveResult.SkipSiblings;
			}
			return VisitRecursiveResult.Continue;
		}

		private NodeReference GetReference(NodeReference parent)
		{
			// Pops the head of the pool, or allocates a new reference when the pool is empty, so
			// the pool grows no larger than the deepest level reached.
			var reference = RecycledReference;
			if (reference == null)
			{
				reference = new NodeReference();
			}
			else
			{
				RecycledReference = reference.Parent;
			}
			reference.SetParent(parent);
			return reference;
		}

		private void RecycleReference(NodeReference reference)
		{
			// Pushes the reference back; its Parent now links to the previous head of the pool.
			reference.SetParent(RecycledReference);
			RecycledReference = reference;
		}
	}
}
