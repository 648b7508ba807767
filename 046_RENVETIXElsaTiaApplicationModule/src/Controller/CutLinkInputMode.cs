/*
 * Limits hovering to nodes at which links can be cut between the given source nodes and that node.
 * At construction it collects the sources' outgoing links whose cut strategy is DeleteLink or
 * RemoveItem. GetCutLinkCandidates also adds qualifying links running from the hovered node back
 * to a source. IsValidHoverItem and the cut-link interaction both use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using yWorks.Graph;
using yWorks.Controls.Input;

using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller
{
	internal class CutLinkInputMode : ItemHoverInputMode
	{
		private NodeVM[] SourceViewModels
		{
			get;
		}

		private HashSet<LinkVM> OutgoingLinks
		{
			get;
		}

		public CutLinkInputMode(NodeVM source) : this(new[] { source }) { }
		/// <summary>
		/// Field initializers run before the constructor body, so NeededStrategy is set before the
		/// constructor below filters with it.
		/// </summary>
		private List<CutLinkStrategy> NeededStrategy = new List<CutLinkStrategy>() { CutLinkStrategy.DeleteLink, CutLinkStrategy.RemoveItem };

		public CutLinkInputMode(NodeVM[] sources)
		{
			SourceViewModels = sources;
			// Each link's strategy is asked of its own source node.
			OutgoingLinks = new HashSet<LinkVM>(
				SourceViewModels.SelectMany(vm => vm.OutgoingLinks)
					.Where(lnk => NeededStrategy.Contains(
						lnk.Source.GetCutLinkStrategy(lnk))));
		}

		internal ISet<LinkVM> GetCutLinkCandidates(NodeVM target)
		{
			// Example: for sources A and B and target C, the result holds A→C and B→C from the
			// cached set, plus C→A or C→B when C's strategy for that link qualifies.
			var result = new HashSet<LinkVM>(OutgoingLinks.Where(link => link.Target == target));
			result.UnionWith(
				target.OutgoingLinks.Where(
					link =>
						NeededStrategy.Contains(target.GetCutLinkStrategy(link))
						&& SourceViewModels.Contains(link.Target)));
			return result;
		}

		protected override bool IsValidHoverItem(IModelItem item)
		{
			if (!base.IsValidHoverItem(item))
			{
				return false;
			}

			// Items whose Tag is null, such as nodes without a view model, are never valid hover
			// targets.
			var target = (NodeVM) item.Tag;
			if (target != null)
			{
				var candidates = GetCutLinkCandidates(target);
				if (candidates.Any())
				{
					return true;
				}
			}
			return false;
		}
	}
}
