namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// The selected sub-annotations.
    /// </summary>
    public sealed class SelectedSubAnnotationsCollection : AnnotationStateCollectionBase<SubAnnotation>
    {
        internal SelectedSubAnnotationsCollection(AnnotationManager manager)
            : base(manager)
        {
        }

        protected override void SetItemState(SubAnnotation item, bool value) => item.IsSelected = value;

        protected override void OnItemStateChanged(SubAnnotation item, bool value) => Manager.OnSubAnnotationSelectedChanged(item, value);

        protected override void OnCleared() => Manager.OnSubAnnotationSelectedCleared();
    }
}
