using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;

using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Query;

using static RENVETIX.ElsaTia.Common.Contract;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    /// <summary>
    /// This class implements both <see cref="AtomView"/>'s presentation and interaction logic.
    /// Presentation logic includes
    /// (a) automatic updating to changes on the <see cref="PropertyObject"/> reference.
    /// </summary>
    /// <typeparam name="T">The type name of the referenced item.</typeparam>
    public class AtomViewModel<T> : TermComponentViewModel<T>, IDisposable, IAtomicTermComponentType where T : ProjectLibraryObject
    {
        bool _HasComments;
        Entity? _Entity;

        #region - Constructor(s) -

        /// <summary>
        /// Initializes a new instance of the <see cref="AtomViewModel"/> class.
        /// </summary>
        /// <param name="atom">The atom upon which this instance is presented.</param>
        /// <param name="editorViewModel">The <see cref="QueryEditorViewModel"/> upon which this instance is presented.</param>
        public AtomViewModel(AtomicTerm<T> atom, ViewModel<T>? editorViewModel) : this(atom, null, editorViewModel) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AtomViewModel"/> class.
        /// </summary>
        /// <param name="atom">The atom upon which this instance is presented.</param>
        /// <param name="parent">The parent instance of <see cref="TermComponentViewModel{T}"/>.</param>
        /// <param name="editorViewModel">The <see cref="QueryEditorViewModel"/> upon which this instance is presented.</param>
        public AtomViewModel(AtomicTerm<T> atom, TermComponentViewModel<T>? parent, ViewModel<T>? editorViewModel) : base(atom, parent, editorViewModel)
        {
            // A null atom fails here, before the entity lookup below would dereference it.
            RequiresNotNull(atom, nameof(atom));

            // Defaults are set before the entity is assigned, so a non-group or non-smart entity
            // keeps them after UpdateProperties runs.
            IsSmart = false;
            EntryType = EntityType.None;
            Size = new Size(100, 30);

            //getting entity then updating properties
            Entity = atom.Arguments.FirstOrDefault() as Entity ?? throw new ArgumentException(NlsNeutral("Missing Atomic Term Argument"));
            // Runs once now and again on every property change of the entity, so all derived
            // properties must be recomputed here from the entity alone.
            UpdateProperties();
        }

        private void UpdateProperties()
        {
            Name = Entity!.Name;
            IsTranscript = false;
            // Only groups, tags and documents change IsSmart or the display name; any other entity
            // type keeps the plain name and IsSmart as set in the constructor.
            switch (EntityType)
            {
                case EntityType.Group:
                    IsSmart = ((Group?)Entity)?.IsSmart ?? false;
                    break;

                case EntityType.Tag:
                    IsSmart = ((Tag?)Entity)?.IsSmart ?? false;
                    break;

                case EntityType.Document:
                    var document = (Document?)Entity;
                    // Documents are shown with their number in front of the name, built from a
                    // localized format string with two placeholders.
                    Name = string.Format(UiStrings.Global__D_〳0〵〳Colon〵_〳1〵, (object)(document?.Number!), (object)(Entity?.Name!));
                    IsTranscript = document?.IsTranscript ?? false;
                    break;
            }

            if (EntityType == EntityType.Group)
            {
                // The direct cast is only reached when EntityType says Group, so it cannot fail on
                // a non-group entity.
                EntryType = ((Group)Entity!).EntryType;
            }

            if (Entity is IMediaClient)
            {
                // Assumes every IMediaClient here is a Document with a non-null Medium; any other
                // implementer throws on the cast.
                MediaType = ((Document)Entity).Medium!.MediaType;
            }

            // The setter raises PropertyChanged only when the value actually differs.
            HasComments = Entity!.HasComments;
        }

        #endregion

        #region - Properties -

        /// <summary>
        /// Gets a value whether this instance is a <see cref="Group"/> or not.
        /// </summary>
        public bool IsGroup { get; }

        /// <summary>
        /// Gets or sets a value whether this instance is a smart <see cref="Group"/>, <see cref="Quotations.Code"/> or not.
        /// </summary>
        public bool IsSmart { get; private set; }

        /// <summary>
        /// Gets or sets a value whether this instance has comments or not.
        /// </summary>
        public bool HasComments
        {
            [System.Diagnostics.DebuggerStepThrough]
            get => _HasComments;

            set
            {
                bool changed = _HasComments != value;
                _HasComments = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(HasComments));
                }
            }
        }

        /// <summary>
        /// Gets the entity instance.
        /// </summary>
        public Entity? Entity
        {
            [System.Diagnostics.DebuggerStepThrough]
            get => _Entity;

            private set
            {
                // Reference comparison means assigning an equal but different instance still moves
                // the subscription.
                bool changed = !ReferenceEquals(_Entity, value);

                var oldEntity = _Entity;
                _Entity = value;

                if (changed)
                {
                    if (oldEntity != null)
                    {
                        oldEntity.PropertyChanged -= Entity_PropertyChanged;
                    }

                    // Setting null after a non-null entity would throw here; the constructor
                    // always passes a non-null entity.
                    _Entity!.PropertyChanged += Entity_PropertyChanged;

                    OnPropertyChanged(nameof(Entity));
                }
            }
        }

        private void Entity_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Entity changes may be raised off the UI thread, so the refresh is marshalled to the
            // dispatcher before it touches bound properties.
            if (Dispatcher.CheckAccess())
            {
                UpdateProperties();
            }
            else
            {
                // Queued rather than invoked synchronously, so the raising thread is not blocked
                // waiting for the UI thread.
                _ = Dispatcher.InvokeAsync(UpdateProperties);
            }
        }

        /// <summary>
        /// Gets the Multimedia type of a document (entity type) instance.
        /// </summary>
        public MediaContentType MediaType { get; private set; }

        /// <summary>
        /// Gets whether this instance is a transcript or not
        /// </summary>
        public bool IsTranscript { get; private set; }

        /// <summary>
        /// Gets the entity type of the referenced entity.
        /// </summary>
        public EntityType EntityType
        {
            get
            {
                return Entity == null ? EntityType.None : Entity.EntityType;
            }
        }

        /// <summary>
        /// Gets the entry type of a group (entity type) instance.
        /// </summary>
        public EntityType EntryType { get; private set; }

        #endregion

        #region - Public Methods and Supporting Event Handlers -

        internal override void OnDragEnter(DragEventArgs e)
        {
            EditorViewModel?.OnTermComponentDragEnter(this, e);
        }

        internal override void OnDragOver(DragEventArgs e)
        {
            EditorViewModel?.OnTermComponentDragOver(this, e);
        }

        internal override void OnDrop(DragEventArgs e)
        {
            EditorViewModel?.OnTermComponentDrop(this, e);
        }

        #endregion

        #region IDisposable Support

        bool disposedValue = false;

        /// <summary>
        /// Only unsubscribes from the entity so the entity no longer holds this view model alive
        /// through its event; repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (_Entity != null)
                        _Entity.PropertyChanged -= Entity_PropertyChanged;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
