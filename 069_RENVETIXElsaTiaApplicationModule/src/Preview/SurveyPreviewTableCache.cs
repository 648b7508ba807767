/*
 * Keeps the preview table for one source object at a time. GetTable returns the cached table while
 * the same source instance is asked for and it has not been invalidated. A different source moves
 * the weak Medium-change listener from the old source to the new one and loads fresh. A Medium
 * change drops the table, so the next GetTable reloads it.
 */
using System.ComponentModel;
using System.Data;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    internal sealed class SurveyPreviewTableCache
    {
        private Source _source;
        private DataTable _table;
        private bool _isLoaded;

        internal DataTable GetTable(ProjectSession session, Source source)
        {
            if (session is null || source is null)
                return null;

            // _isLoaded is kept apart from _table, so a null result from a failed load is cached
            // too and is not re-read on every call.
            if (ReferenceEquals(source, _source) && _isLoaded)
                return _table;

            if (!ReferenceEquals(source, _source))
            {
                // The listener must come off the old source before _source is replaced, or the old
                // source's changes would keep invalidating the new table.
                Detach();

                _source = source;
                PropertyChangedEventManager
                    .AddHandler(source, SourcePropertyChanged, nameof(Source.Medium));
            }

            _table = SurveyPreviewTableLoader.Load(session, source);
            _isLoaded = true;
            return _table;
        }

        internal void Clear()
        {
            Detach();

            _source = null;
            _table = null;
            _isLoaded = false;
        }

        private void SourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A new medium carries a new content handle, so a table cached for the old one is no longer valid.
            Invalidate();
        }

        private void Invalidate()
        {
            _table = null;
            _isLoaded = false;
        }

        private void Detach()
        {
            if (_source is null)
                return;

            PropertyChangedEventManager
                .RemoveHandler(_source, SourcePropertyChanged, nameof(Source.Medium));
        }
    }
}
