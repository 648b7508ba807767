using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using NLog;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    /// <summary>
    /// The per-preview answer-text reader for the Survey kind.
    ///
    /// The same source is usually previewed again and again, fragment after fragment, so its
    /// content iterator is created once per SOURCE and memoised, and dropped when the source's
    /// medium changes or the visual is disposed.
    /// </summary>
    internal sealed class SurveyAnswerCache
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Only one source is cached at a time; previewing another source replaces it.
        /// </summary>
        private Source _source;
        private SurveyContentIterator _iterator;
        /// <summary>
        /// Kept separate from the iterator because a failed load caches null. A loaded source that
        /// has no iterator is not retried until it is invalidated.
        /// </summary>
        private bool _isLoaded;

        /// <summary>
        /// The cell's answer text, or <c>null</c> when no iterator is available for the source.
        /// </summary>
        internal string GetAnswer(ProjectSession session, Source source, int row, int column)
        {
            return GetIterator(session, source)?.AnswerTextAt(row, column);
        }

        /// <summary>
        /// The display text of <paramref name="location"/>, read over the same iterator as
        /// <see cref="GetAnswer"/>; empty when the iterator cannot be positioned on the location,
        /// <c>null</c> when no iterator is available for the source.
        /// </summary>
        internal string GetLocationText(ProjectSession session, Source source, SurveyLocation location)
        {
            SurveyContentIterator iterator = GetIterator(session, source);
            if (iterator == null)
                return null;
            if (!iterator.Reset(location))
                return string.Empty;

            // A null result from the iterator is reported as empty, keeping null for "no
            // iterator".
            return iterator.UpToEnd() ?? string.Empty;
        }

        internal void Clear()
        {
            Detach();
            _source = null;
            _iterator = null;
            _isLoaded = false;
        }

        private SurveyContentIterator GetIterator(ProjectSession session, Source source)
        {
            // A missing session or medium gives no iterator and leaves the cached state untouched.
            if (session == null || source?.Medium == null)
                return null;

            if (ReferenceEquals(source, _source) && _isLoaded)
                return _iterator;

            if (!ReferenceEquals(source, _source))
            {
                // The handler on the old source is removed before the new one is subscribed, so
                // events from the old source can no longer invalidate the new cache.
                Detach();
                _source = source;
                // Weak event manager, so the cache does not keep the source alive. Only Medium
                // changes are observed.
                PropertyChangedEventManager.AddHandler(source, SourcePropertyChanged, nameof(Source.Medium));
            }

            _iterator = Load(session, source);
            _isLoaded = true;
            return _iterator;
        }

        /// <summary>
        /// A source whose answers cannot be read stays previewless instead of faulting every
        /// fragment.
        /// </summary>
        private static SurveyContentIterator Load(ProjectSession session, Source source)
        {
            try
            {
                return SurveyContentIterator.ForMedium(session, source.Medium);
            }
            catch (System.Exception exc)
            {
                Log.Info(exc, "Survey preview: the answers of '{0}' could not be read; no preview will be shown.", source.Name);
                return null;
            }
        }

        /// <summary>
        /// The source's medium replaced means the source now presents different content: the iterator is
        /// dropped so the next preview rebuilds it.
        /// </summary>
        private void SourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }

        private void Invalidate()
        {
            // Keeps _source and the subscription, so the next request reloads the same source.
            _iterator = null;
            _isLoaded = false;
        }

        private void Detach()
        {
            if (_source != null)
                PropertyChangedEventManager.RemoveHandler(_source, SourcePropertyChanged, nameof(Source.Medium));
        }
    }
}
