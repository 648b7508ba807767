using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// A margin item of an <see cref="AnnotationGroup"/>. Its category decides whether it is shown;
    /// the margin layout gives it its vertical range.
    /// </summary>
    public abstract class Annotation : AnnotationBase
    {
        private AnnotationGroup _Group;
        private DoubleRange _VerticalRange = DoubleRange.Invalid;
        private Rect _Bounds = Rect.Empty;

        protected Annotation(AnnotationCategory category)
        {
            Contract.RequiresNotNull(category, nameof(category));
            Category = category;
        }

        /// <summary>
        /// The category of this annotation.
        /// </summary>
        public AnnotationCategory Category { get; }

        /// <summary>
        /// The group that holds this annotation; set when the group is created.
        /// </summary>
        public AnnotationGroup Group
        {
            get { return _Group; }
            internal set
            {
                if (_Group == value)
                    return;
                _Group = value;
                OnPropertyChanged(nameof(Group));
            }
        }

        public override AnnotationManager Manager => Category.AnnotationManager;

        /// <summary>
        /// The rectangle of this annotation in the margin, set by the margin layout; empty until
        /// laid out.
        /// </summary>
        public Rect Bounds
        {
            get { return _Bounds; }
            set
            {
                if (_Bounds == value)
                    return;
                _Bounds = value;
                OnPropertyChanged(nameof(Bounds));
            }
        }

        /// <summary>
        /// The vertical range in the margin, set by the margin layout; invalid while hidden.
        /// </summary>
        public DoubleRange VerticalRange
        {
            get { return _VerticalRange; }
            set
            {
                if (_VerticalRange.Equals(value))
                    return;
                _VerticalRange = value;
                OnPropertyChanged(nameof(VerticalRange));
            }
        }

        public override string ToString()
        {
            return $"{GetType().Name} {VerticalRange}".NlsNeutral();
        }
    }
}
