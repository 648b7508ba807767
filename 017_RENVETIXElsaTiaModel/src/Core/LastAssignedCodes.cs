/*
 * Remembers the tags last used for coding and limits that list to tags still in the project:
 * whenever the project's tag collection changes, the remembered tags are intersected with it.
 * Every assignment of LastUsedTags raises CodingChanged and then PropertyChanged, even when the
 * value is unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.Core
{
    public class LastAssignedCodes : INotifyPropertyChanged
    {
        public delegate void ChangedCodingEventHandler(LastAssignedCodes d, EventArgs e);

        public EventArgs                EventArguments    = new EventArgs();
        private IEnumerable<Tag> _LastUsedTags = new List<Tag>();

        public event ChangedCodingEventHandler? CodingChanged;

        public IEnumerable<Tag> LastUsedTags
        {
            get => _LastUsedTags;

            set 
            {
                _LastUsedTags = value;

                CodingChanged?.Invoke(this, EventArguments);

                OnPropertyChanged(nameof(LastUsedTags));
            }
        }

        internal LastAssignedCodes(ProjectSession session)
        {
            session.Project.Tags.CollectionChanged += TagCollectionChanged;
        }

        private void TagCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Only notifications from the project tag relationship set are handled; other senders
            // are ignored.
            if(sender is not ProjectLibraryObjectRelationshipSet<Tag, Project> tagList)
                return;

            // Intersect keeps the remembered order and drops duplicates. It is deferred, so the
            // stored value is a query that is evaluated when enumerated.
            var intersect = LastUsedTags.Intersect(tagList);

            LastUsedTags = intersect;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            var propertyChanged = Volatile.Read(ref PropertyChanged);

            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
