using NLog;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Threading;

namespace RENVETIX.ElsaTia.Model.Core
{
   // Context-local "on behalf of <user>" override for a project session. The
   // override is bound to a specific ProjectSession so nested cross-project
   // views bind correctly, flows ACROSS awaits and Task.Run via the
   // flow-safe AsyncLocal, and nests LIFO.
   //
   // Reverse-disposal semantics: the core tolerates scopes disposed out of
   // order -- disposing a middle scope splices it out of the ambient chain;
   // disposing the current scope restores the parent; a scope owned by a
   // different flow is ignored while still open. The common current-node
   // check is done without allocating.
   internal sealed class ActingUserScope : IDisposable
   {
      private static readonly Logger Log = LogManager.GetCurrentClassLogger();

      /// <summary>
      /// Head of an immutable linked chain; each flow holds its own head, so nodes are never
      /// mutated in place.
      /// </summary>
      private static readonly AsyncLocal<Node> Current = new AsyncLocal<Node>();

      private bool _disposed;

      private ActingUserScope()
      {
      }

      // The acting override for the ambient async context, bound to the given
      // session; null when there is no entry for that session or its innermost
      // entry is a suspension.
      internal static User ActingOverrideFor(ProjectSession session)
      {
         // Innermost entry for the session wins, so a newer Push or Suspend hides older ones for
         // that same session only.
         for (Node node = Current.Value; node != null; node = node.Parent)
         {
            if (ReferenceEquals(node.Session, session))
            {
               // A suspend node stops the search, so outer overrides of this session are hidden
               // rather than skipped.
               return node.Suspend ? null : node.Principal;
            }
         }

         return null;
      }

      internal static IDisposable Push(ProjectSession session, User principal)
      {
         return PushNode(session, principal, suspend: false);
      }

      // An inner request must NOT be superseded by an outer override, so the
      // context is cleared (a suspend node hides the outer overrides of its
      // session for its extent).
      internal static IDisposable Suspend(ProjectSession session)
      {
         return PushNode(session, principal: null, suspend: true);
      }

      private static IDisposable PushNode(ProjectSession session, User principal, bool suspend)
      {
         // The scope object is only an identity token; the node records it as Owner so Dispose can
         // find its own node.
         ActingUserScope scope = new ActingUserScope();
         Current.Value = new Node
         {
            Parent = Current.Value,
            Session = session,
            Principal = principal,
            Suspend = suspend,
            Owner = scope,
         };

         return scope;
      }

      public void Dispose()
      {
         Node node = Current.Value;
         // Common case: disposing the innermost scope just restores the parent.
         if (node != null && ReferenceEquals(node.Owner, this))
         {
            Current.Value = node.Parent;
            _disposed = true;

            return;
         }

         // Only reached when this scope is deeper in the chain, meaning newer scopes are still
         // open above it.
         if (ChainContains(node, this))
         {
            // Disposed out of order. Restore-by-parent (assigning node.Parent)
            // would sever the newer scopes from the ambient flow. Splice the
            // disposed scope out of the chain instead, so the immediately
            // following newer code still sees those scopes.
            Log.Warn("ActingUserScope disposed out of order; splicing the scope out of the ambient chain.");
            Current.Value = RemoveFromChain(node, this);
            _disposed = true;

            return;
         }

         // Checked after the chain search so a scope no longer in the chain returns quietly
         // instead of logging.
         if (_disposed)
         {
            // Idempotent double-dispose; never let a second dispose clobber an
            // unrelated live scope.
            return;
         }

         // Opened on another flow: refuse to tear the context out from under
         // it. The scope stays logically open and its eventual owner-flow Dispose
         // still works.
         Log.Warn("ActingUserScope disposed from a flow that does not contain it; ignoring (the scope stays open).");
      }

      private static bool ChainContains(Node head, ActingUserScope owner)
      {
         for (Node node = head; node != null; node = node.Parent)
         {
            if (ReferenceEquals(node.Owner, owner))
            {
               return true;
            }
         }

         return false;
      }

      // Copy-on-path removal: rebuild only the nodes above the disposed scope so
      // siblings unwinding elsewhere keep their (immutable) reference to the old
      // chain. O(depth from disposed node).
      private static Node RemoveFromChain(Node head, ActingUserScope owner)
      {
         // Nodes above the removed one are collected newest first, then rebuilt oldest first to
         // keep their order.
         Stack<Node> above = new Stack<Node>();
         Node node = head;
         while (node != null && !ReferenceEquals(node.Owner, owner))
         {
            above.Push(node);
            node = node.Parent;
         }

         // Owner not found: the chain is returned unchanged.
         if (node == null)
         {
            return head;
         }

         // Rebuilt copies attach to the removed node's parent; e.g. chain C→B→A removing B yields
         // C'→A.
         Node rebuilt = node.Parent;
         while (above.Count > 0)
         {
            Node top = above.Pop();
            rebuilt = new Node
            {
               Parent = rebuilt,
               Session = top.Session,
               Principal = top.Principal,
               Suspend = top.Suspend,
               Owner = top.Owner,
            };
         }

         return rebuilt;
      }

      /// <summary>
      /// Init-only properties keep nodes immutable, which the copy-on-path removal relies on.
      /// </summary>
      private sealed class Node
      {
         internal Node Parent { get; init; }

         internal ProjectSession Session { get; init; }

         internal User Principal { get; init; }

         internal bool Suspend { get; init; }

         internal ActingUserScope Owner { get; init; }
      }
   }
}
