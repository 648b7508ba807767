namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// The highlighted annotation groups (for example under the mouse).
    /// </summary>
    public sealed class HighlightedAnnotationGroupsCollection : AnnotationStateCollectionBase<AnnotationGroup>
    {
        internal HighlightedAnnotationGroupsCollection(AnnotationManager manager)
            : base(manager)
        {
        }

        protected override void SetItemState(AnnotationGroup item, bool value) => item.IsHighlighted = value;

        protected override void OnItemStateChanged(AnnotationGroup item, bool value) => Manager.OnAnnotationGroupHighlightChanged(item, value);

        protected override void OnCleared() => Manager.OnAnnotationGroupHighlightCleared();
    }
}
