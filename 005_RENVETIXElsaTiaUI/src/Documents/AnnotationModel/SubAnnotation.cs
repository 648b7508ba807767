/*
 * Base for one part of a container annotation. It holds highlight, selection, preview and
 * viewer-tag state and raises PropertyChanged when these change. Selection and preview are also
 * reported to the manager reached through ContainerAnnotation.Group.Manager, so
 * ContainerAnnotation must be assigned before those setters run. Dependency property changes are
 * raised through the same PropertyChanged event.
 */
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Extensions;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

public abstract class SubAnnotation : DependencyObject, INotifyPropertyChanged, IItemWithComment
    {
        private ContainerAnnotation _ContainerAnnotation;
        private bool _IsHighlighted;
        private bool _IsSelected;
        private object _DocumentViewerTag;
        private bool _ShowPreview;

        public abstract Entity Entity { get; }

        public ContainerAnnotation ContainerAnnotation
        {
            get => _ContainerAnnotation;
            internal set
            {
                // The comparison happens before assignment, so setting the same container again
                // raises no notification.
                var changed = (_ContainerAnnotation != value);
                _ContainerAnnotation = value;
                if( changed )
                    OnPropertyChanged(nameof(ContainerAnnotation));
            }
        }

        public bool IsHighlighted
        {
            get => _IsHighlighted;
            set
            {
                if( _IsHighlighted == value )
                    return;

                _IsHighlighted = value;
                OnPropertyChanged(nameof(IsHighlighted));
            }
        }

        public bool IsSelected
        {
            get => _IsSelected;
            set
            {
                if( _IsSelected == value )
                    return;

                _IsSelected = value;

                // The early return above keeps the manager's SelectedSubAnnotations from getting
                // duplicate adds or removes for repeated sets. The field is already updated when
                // the manager is called.
                if( value == true )
                    ContainerAnnotation.Group.Manager.SelectedSubAnnotations.Add(this);
                else
                    ContainerAnnotation.Group.Manager.SelectedSubAnnotations.Remove(this);

                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public object DocumentViewerTag
        {
            get => _DocumentViewerTag;
            set
            {
                // Uses reference comparison on object, so two separately boxed equal values, such
                // as two boxed 5s, count as a change.
                var changed = (_DocumentViewerTag != value);
                _DocumentViewerTag = value;
                
                if( changed )
                    OnPropertyChanged(nameof(DocumentViewerTag));
            }
        }

        public bool ShowPreview
        {
            get => _ShowPreview;
            set
            {
                var changed = (_ShowPreview != value);
                _ShowPreview = value;
                
                if( changed )
                {
                    // The manager is told about the preview before bindings see the new value.
                    // Setting the same value again skips both calls.
                    ContainerAnnotation.Group.Manager.OnShowPreview(this, value);
                    OnPropertyChanged(nameof(ShowPreview));
                }

            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forwards dependency property changes to PropertyChanged, using the property's registered
        /// name, so that subclasses' dependency properties notify bindings the same way as the
        /// plain properties.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        #endregion

        public virtual bool HasDoubleBorder => false;

        public string CommentText
        {
            get
            {
                // Returns null when the entity has no comment medium or no session is available.
                // Otherwise the text is read through the session on each get, and no change
                // notification is raised for it.
                var medium = Entity?.Comment?.Medium;
                if( medium == null )
                    return null;
                var session = ContainerAnnotation.Category.AnnotationManager.AnnotationManagerHost?.Session;
                if( session == null )
                    return null;
                return session.GetTextDocument(medium)?.Text;
            }
        }
    }
