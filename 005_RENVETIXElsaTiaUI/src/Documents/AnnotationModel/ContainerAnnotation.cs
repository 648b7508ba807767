/*
 * Annotation that groups sub-annotations. The constructor keeps only the non-null sub-annotations
 * in its own array and gives each of them a back-reference to this container.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// Container for <see cref="SubAnnotation"/>.
    /// </summary>
    public abstract class ContainerAnnotation : Annotation
    {
        private readonly SubAnnotation[] _SubAnnotation;
        public IReadOnlyList<SubAnnotation> SubAnnotation
        {
            get { return _SubAnnotation; }
        }

        protected ContainerAnnotation(AnnotationCategory category, params SubAnnotation[] subAnnotations)
            : base(category)
        {
            // A null argument becomes an empty array, and null entries are dropped. The elements
            // are copied into a new array, so later changes to the caller's array do not affect
            // this list.
            _SubAnnotation = subAnnotations == null
                ? []
                : [.. subAnnotations.Where(sa => sa != null)];

            foreach (SubAnnotation subAnnotationBase in _SubAnnotation)
            {
                // Sets the back-link so each sub-annotation can reach its container.
                subAnnotationBase.ContainerAnnotation = this;
            }
        }
    }
}
