using System;
using System.ComponentModel;
using System.Collections.Specialized;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Services.TextEditing
{
    /// <summary>
    /// Provides a text editor content for <see cref="Comment"/> objects.
    /// </summary>
    public class TextEditorCommentContent : TextEditorContent
    {
        /// <summary>
        /// Null when the content was created without change tracking; Clone uses this to reproduce
        /// the same choice.
        /// </summary>
        private readonly ChangeTracker CurrentChangeTracker;

        /// <summary>
        /// Removes the handlers added by <see cref="RegisterDeleteEvents"/>.
        /// </summary>
        private Action RemoveDeleteEvents;

        /// <summary>
        /// The entity the comment is associated with.
        /// </summary>
        public Entity Entity
        {
            get;
        }

        /// <summary>
        /// The comment.
        /// </summary>
        public Comment Comment
        {
            get;
        }

        /// <summary>
        /// Creates an instance for the <see cref="Entity"/>.
        /// </summary>
        public static TextEditorCommentContent FromEntity(ProjectUiSession session, Entity entity)
        {
            return FromEntity(session, entity, true);
        }

        /// <summary>
        /// Creates an instance for the <see cref="Entity"/>.
        /// </summary>
        /// <param name="session">The session</param>
        /// <param name="entity">The entity</param>
        /// <param name="trackChanges">Tracks changes to its content, i.e. whether another comment is associded with
        /// the entiy and if yes what its medium is.</param>
        public static TextEditorCommentContent FromEntity(ProjectUiSession session, Entity entity, bool trackChanges)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Contract.RequiresNotNull(entity, nameof(entity));

            var comment = entity.Comment;

            // comment may be null when the entity has no comment yet; in that case the medium is
            // null as well.
            return new TextEditorCommentContent(session, entity, comment, comment?.Medium, trackChanges);
        }

        private TextEditorCommentContent(ProjectUiSession session, Entity entity, Comment comment, Medium medium, bool trackChanges)
            : base(session, medium, GetTitle(entity), GetSubtitle(comment))
        {
            // Needed because the public FromEntity is not the only caller: Clone passes its own
            // Entity through here.
            Contract.RequiresNotNull(entity, nameof(entity));

            Entity = entity;
            Comment = comment;

            if (trackChanges)
            {
                // Track changes to entity.Comment and comment.Medium
                CurrentChangeTracker = new ChangeTracker(this);
            }
        }

        private static UiString GetTitle(Entity entity)
        {
            // A null entity would give an empty name, but the constructor rejects a null entity
            // after this runs.
            return string.Format(UiStrings.Global__Comment〳Colon〵_〳0〵, entity?.Name).UiString();
        }

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        public TextEditorCommentContent Clone()
        {
            // The copy gets its own tracker when this instance has one, so disposing one copy does
            // not detach the other.
            return new TextEditorCommentContent(Session, Entity, Comment, Medium, CurrentChangeTracker != null);
        }

        /// <summary>
        /// Returns a hash code.
        /// </summary>
        public override int GetContentHashCode()
        {
            // Consistent with ContentEquals, which compares only Entity.
            return Entity.GetHashCode();
        }

        /// <summary>
        /// Returns whether the <paramref name="other"/> refers to the same text content
        /// </summary>
        /// <param name="other">The other instance</param>
        public override bool ContentEquals(TextEditorContent other)
        {
            var commentContent = other as TextEditorCommentContent;
            if (commentContent == null)
            {
                return false;
            }

            // Two contents are equal for the same entity even when their comments or media differ.
            return Entity == commentContent.Entity;
        }

        /// <summary>
        /// Returns whether the object contained with this instance may be affected by the change the <paramref name="e"/>
        /// tells.
        /// </summary>
        protected override bool IsAffectedByUndoOrRedoOverride(UndoRedoManager.IUndoRedoEventArgs e)
        {
            // The window counts as affected if an undo or redo would delete either the entity or
            // its comment.
            return (Entity != null && e.IsObjectToBeDeletedFromDatabase(Entity))
                || (Comment != null && e.IsObjectToBeDeletedFromDatabase(Comment));
        }

        /// <summary>
        /// Frees resources if <paramref name="disposing"/> is <c>true</c>.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The tracker removes its handlers itself; it runs after base disposal.
            CurrentChangeTracker?.Dispose();
            RemoveDeleteEvents?.Invoke();
            RemoveDeleteEvents = null;
        }

        /// <summary>
        /// Registers events to track changes to the entity the comment is attached to and to track changes in the
        /// collections of documents, memos, tags, networkview and boundaries.
        /// </summary>
        public override void RegisterDeleteEvents()
        {
            // These handlers are removed when the content is disposed.
            Entity.PropertyChanged += Entity_PropertyChanged;
            RemoveDeleteEvents += () => { Entity.PropertyChanged -= Entity_PropertyChanged; };
            var project = Session.Project;
            switch (Entity.EntityType)
            {
                case EntityType.Document:
                    project.Documents.CollectionChanged += ModelsCollection_CollectionChanged;
                    RemoveDeleteEvents += () => { project.Documents.CollectionChanged -= ModelsCollection_CollectionChanged; };
                    break;
                case EntityType.Memo:
                    project.Memos.CollectionChanged += ModelsCollection_CollectionChanged;
                    RemoveDeleteEvents += () => { project.Memos.CollectionChanged -= ModelsCollection_CollectionChanged; };
                    break;
                case EntityType.Tag:
                    project.Tags.CollectionChanged += ModelsCollection_CollectionChanged;
                    RemoveDeleteEvents += () => { project.Tags.CollectionChanged -= ModelsCollection_CollectionChanged; };
                    break;
                case EntityType.NetworkView:
                    project.NetworkViews.CollectionChanged += ModelsCollection_CollectionChanged;
                    RemoveDeleteEvents += () => { project.NetworkViews.CollectionChanged -= ModelsCollection_CollectionChanged; };
                    break;
                case EntityType.Family:
                    // Family entities listen to the Documents collection, not to a collection of
                    // their own.
                    project.Documents.CollectionChanged += ModelsCollection_CollectionChanged;
                    RemoveDeleteEvents += () => { project.Documents.CollectionChanged -= ModelsCollection_CollectionChanged; };
                    break;
                case EntityType.Link:
                    project.Links.CollectionChanged += ModelsCollection_CollectionChanged;
                    RemoveDeleteEvents += () => { project.Links.CollectionChanged -= ModelsCollection_CollectionChanged; };
                    break;
                case EntityType.Quotation:
                    var quotation = Entity as Quotation;

                    // Only the document's active layer is watched. A quotation without a document
                    // gets no collection handler.
                    var layer = quotation.Document?.ActiveLayer();
                    if (layer != null)
                    {
                        layer.Quotations.CollectionChanged += ModelsCollection_CollectionChanged;
                        RemoveDeleteEvents += () => { layer.Quotations.CollectionChanged -= ModelsCollection_CollectionChanged; };
                    }
                    break;
                case EntityType.Object:
                case EntityType.CoOccurrence:
                case EntityType.Atom:
                case EntityType.Note:
                    // These types rely on the Comment property handler alone to detect deletion.
                    break;
                default:
                    if (Entity is Group group)
                    {
                        switch (group.EntryType)
                        {
                            case EntityType.Document:
                                project.DocumentGroups.CollectionChanged += ModelsCollection_CollectionChanged;
                                RemoveDeleteEvents += () => { project.DocumentGroups.CollectionChanged -= ModelsCollection_CollectionChanged; };
                                break;
                            case EntityType.Memo:
                                project.MemoGroups.CollectionChanged += ModelsCollection_CollectionChanged;
                                RemoveDeleteEvents += () => { project.MemoGroups.CollectionChanged -= ModelsCollection_CollectionChanged; };
                                break;
                            case EntityType.Tag:
                                project.TagGroups.CollectionChanged += ModelsCollection_CollectionChanged;
                                RemoveDeleteEvents += () => { project.TagGroups.CollectionChanged -= ModelsCollection_CollectionChanged; };
                                break;
                            case EntityType.NetworkView:
                                project.NetworkViewGroups.CollectionChanged += ModelsCollection_CollectionChanged;
                                RemoveDeleteEvents += () => { project.NetworkViewGroups.CollectionChanged -= ModelsCollection_CollectionChanged; };
                                break;
                        }
                    }
                    break;
            }
        }

        private void Entity_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A comment being replaced rather than removed is left to ChangeTracker, which
            // rebuilds the content.
            if (e.PropertyName == nameof(Entity.Comment))
            {
                // If comment is null we know the entity was deleted or the comment removed
                // => Close the window
                if (Entity.Comment == null)
                {
                    RaiseDeletedEvent();
                }
            }
        }

        private void ModelsCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change to the watched collection triggers this check, but only deletion of this
            // entity closes the window.
            if (Entity.IsDeleted)
            {
                RaiseDeletedEvent();
            }
        }

        /// <summary>
        /// Tracks changes to the <see cref="Content"/>
        /// </summary>
        private class ChangeTracker
        {
            /// <summary>
            /// Owning instance.
            /// </summary>
            private readonly TextEditorCommentContent Owner;

            /// <summary>
            /// Creates an instance of this class.
            /// </summary>
            public ChangeTracker(TextEditorCommentContent owner)
            {
                Owner = owner;
                Owner.Entity.PropertyChanged += Entity_PropertyChanged;
                if (Owner.Comment != null)
                {
                    Owner.Comment.PropertyChanged += Comment_PropertyChanged;
                }
            }

            private void Entity_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == nameof(Entity.Comment))
                {
                    // Reference comparison: a different comment, including one newly created or
                    // one removed, forces the content to be rebuilt.
                    if (Owner.Comment != Owner.Entity.Comment)
                    {
                        OnChanged();
                    }
                }
            }

            private void Comment_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == nameof(Comment.Medium))
                {
                    // Compares with the medium captured at construction, so the content is rebuilt
                    // once the comment's medium changes.
                    if (Owner.Medium != Owner.Comment?.Medium)
                    {
                        OnChanged();
                    }
                }
            }

            private void OnChanged()
            {
                // Supplies a factory that builds fresh content, using the default tracking, for
                // the same entity.
                Owner.OnChanged(() => FromEntity(Owner.Session, Owner.Entity));
            }

            /// <summary>
            /// Frees handlers to track changes.
            /// </summary>
            public void Dispose()
            {
                Owner.Entity.PropertyChanged -= Entity_PropertyChanged;
                // This mirrors the subscription in the constructor. Owner.Comment is read-only, so
                // the same comment object is detached.
                if (Owner.Comment != null)
                {
                    Owner.Comment.PropertyChanged -= Comment_PropertyChanged;
                }
            }
        }
    }
}
