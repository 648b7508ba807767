/*
 * Abstract base shared by list paragraphs and lists, holding the list format and the owning list.
 * Text fragment and visible paragraph traversal are routed through WithAllParaSegmentsDoWhile, so
 * subclasses only enumerate their paragraphs.
 */
namespace RENVETIX.RtfModel {
  using System;
  public abstract class RtfListEntry : RtfUpgradedSegment {
    public RtfListFormat Format;
    public RtfList ParentList = null;
    /// <summary>
    /// A null Format counts as not native.
    /// </summary>
    public Boolean IsNativeListEntry {
      get { return Format != null && Format.IsNative; }
    }
    public override Boolean WithAllTextFragmentsDoWhile(Func<RtfTextFragment, Boolean> action) {
      return WithAllParaSegmentsDoWhile(para => para.WithAllTextFragmentsDoWhile(action));
    }
    public abstract Boolean WithAllListParagraphsDoWhile(Func<RtfListParagraph, Boolean> action);
    /// <summary>
    /// Entries that are not lists have no lists to visit and report completion.
    /// </summary>
    public virtual Boolean WithAllListsDoWhile(Func<RtfList, Boolean> action) {
      return true;
    }
    public override Boolean WithAllVisibleParaSegmentsDoWhile(Func<RtfParagraph, Boolean> action) {
      return WithAllParaSegmentsDoWhile(action);
    }
    public abstract RtfListParagraph FirstListPrargraph { get; }
    public abstract RtfListParagraph LastListPrargraph { get; }
  }
}
