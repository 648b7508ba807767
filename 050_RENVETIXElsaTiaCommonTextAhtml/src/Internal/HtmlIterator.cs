using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
  /// <summary>
  /// Iterates over a document, dispatching nodes to the visitor.
  /// </summary>
  /// <remarks>
  /// This class exists because AngleSharp's built in processing of HTML is slow. This
  /// iterator bypasses much of that processing, but to do so (safely), it has to perform
  /// its own processing of some things that are provided by AngleSharp.
  /// </remarks>
  internal class HtmlIterator
  {
    private readonly IHtmlVisitor Visitor;
    private readonly CancellationToken CancellationToken;
    private readonly Func<NodeReference, FilterResult> Filter;
    private readonly IHtmlVisitorProviderChildren ProviderChildren;
    private NodeReference RecycledReference;

    /// <summary>
    /// Iterates over the root element and dispatch events to the visitor.
    /// </summary>
    /// <param name="root">The root element.</param>
    /// <param name="visitor">The visitor.</param>
    /// <param name="filter">A filter predicate that filters events going into the visitor.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static void Accept(IHtmlElement root, IHtmlVisitor visitor, Func<NodeReference, FilterResult> filter = null, CancellationToken cancellationToken = default)
    {
      Contract.RequiresNotNull(root, nameof(root));
      Contract.RequiresNotNull(visitor, nameof(visitor));

      var runner          = new HtmlIterator(visitor, filter, cancellationToken);
      var elementReference = new NodeReference();
      elementReference.SetElements(root, null, null);
      runner.VisitRecursive(elementReference);
    }

    private HtmlIterator(IHtmlVisitor visitor, Func<NodeReference, FilterResult> filter, CancellationToken cancellationToken)
    {
      Visitor = visitor;
      CancellationToken = cancellationToken;
      Filter = filter;
      ProviderChildren = visitor as IHtmlVisitorProviderChildren ?? ProviderChildrenImplementation.Default;
    }

    private enum VisitRecursiveResult
    {
      /// <summary>
      /// Indicates that processing should continue normally.
      /// </summary>
      Continue,
      /// <summary>
      /// Indicates that processing should continue but without processing any siblings
      /// of this element.
      /// </summary>
      SkipSiblings,
      /// <summary>
      /// Indicates that processing should terminate entirely.
      /// </summary>
      Terminate
    }

    /// <summary>
    /// Cancellation is checked before the filter or the visitor, so a cancelled walk never calls
    /// VisitEnter or VisitExit for this element.
    /// </summary>
    private VisitRecursiveResult VisitRecursive(NodeReference elementReference)
    {
      if (CancellationToken.IsCancellationRequested)
      {
        return VisitRecursiveResult.Terminate;
      }

      // Evaluate any filters.
      var filterResult = Filter?.Invoke(elementReference) ?? FilterResult.VisitElementAndChildren;
      if (filterResult == FilterResult.Terminate)
      {
        return VisitRecursiveResult.Terminate;
      }
      else if (filterResult == FilterResult.SkipElementAndChildren)
      {
        // A skipped element gets neither VisitEnter nor VisitExit, and Continue lets its siblings
        // still be visited.
        return VisitRecursiveResult.Continue;
      }

      var visitEnterResult = Visitor.VisitEnter(elementReference);
      VisitRecursiveResult childElementResult = VisitRecursiveResult.Continue;
      // Children are walked only when the filter asked for them and the visitor allowed it on
      // entry; VisitElementSkipChildren still gets VisitEnter and VisitExit.
      if (filterResult == FilterResult.VisitElementAndChildren && visitEnterResult == VisitEnterResult.Continue)
      {
        var children = ProviderChildren.GetChildren(elementReference);
        if (children != null)
        {
          using (var enumerator = children.GetEnumerator())
          {
            if (enumerator.MoveNext())
            {
              // We're going to "pipeline" the children so that each child knows both its
              // previous and its next sibling. A single reference is reused for all of them.
              var childReference = GetReference(elementReference);
              IHtmlElement previousChild = null;
              var currentChild = (IHtmlElement)enumerator.Current;

              // Each child is visited only once the next one has been fetched, so NextSibling is
              // known; the loop always ends with the last child still pending.
              while (enumerator.MoveNext())
              {
                var nextChild = (IHtmlElement)enumerator.Current;

                // Process child.
                childReference.SetElements(currentChild, previousChild, nextChild);
                childElementResult = VisitRecursive(childReference);

                if (childElementResult != VisitRecursiveResult.Continue)
                {
                  break;
                }

                previousChild = currentChild;
                currentChild = nextChild;
              }

              // Process the last child.
              childReference.SetElements(currentChild, previousChild, null);
              // A stop requested by an earlier sibling also stops the last child, which is
              // otherwise visited here with a null NextSibling.
              if (childElementResult == VisitRecursiveResult.Continue)
              {
                childElementResult = VisitRecursive(childReference);
              }
              RecycleReference(childReference);
            }
          }
        }
        // SkipSiblings only cuts off the rest of this child list; the parent itself carries on
        // normally.
        if (childElementResult == VisitRecursiveResult.SkipSiblings)
        {
          childElementResult = VisitRecursiveResult.Continue;
        }
      }

      // VisitExit runs even when a child terminated, so every entered element gets a matching
      // exit. A child's Terminate wins over the exit result.
      var visitExitResult = Visitor.VisitExit(elementReference);
      if (childElementResult == VisitRecursiveResult.Terminate)
      {
        return VisitRecursiveResult.Terminate;
      }
      else if (visitExitResult == VisitExitResult.Terminate)
      {
        return VisitRecursiveResult.Terminate;
      }
      else if (visitExitResult == VisitExitResult.SkipSiblings)
      {
        return VisitRecursiveResult.SkipSiblings;
      }
      else
      {
        return VisitRecursiveResult.Continue;
      }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private NodeReference GetReference(NodeReference parent)
    {
      var nodeReference = RecycledReference;
      if (nodeReference == null)
      {
        nodeReference = new NodeReference();
      }
      else
      {
        RecycledReference = nodeReference.Parent;
      }
      nodeReference.SetParent(parent);
      return nodeReference;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void RecycleReference(NodeReference reference)
    {
      reference.SetParent(RecycledReference);
      RecycledReference = reference;
    }

    public enum FilterResult
    {
      /// <summary>
      /// Default when no filter is set.
      /// </summary>
      VisitElementAndChildren,
      VisitElementSkipChildren,
      SkipElementAndChildren,
      Terminate
    }

    private class ProviderChildrenImplementation : IHtmlVisitorProviderChildren
    {
      public static readonly ProviderChildrenImplementation Default = new();

      /// <summary>
      /// Children are cast to IHtmlElement by the iterator, so a custom provider must return only
      /// HTML elements.
      /// </summary>
      public IEnumerable<IElement> GetChildren(NodeReference reference) => reference.Element.Children.OfType<IHtmlElement>();
    }
  }
}
