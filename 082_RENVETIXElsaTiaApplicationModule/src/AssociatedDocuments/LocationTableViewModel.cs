/*
 * Builds display data for a location table: its related documents sorted by Number, and one row
 * view model per table row, with rows also offered sorted by where their audio or video entry
 * starts. The view model listens to the table's Rows PropertyChanged event. Each notification is
 * passed to the interaction service's InvokeAsync, and the callback rebuilds everything through
 * InitializeFor. Setting Association unhooks the handler from the old table before hooking the new
 * one, so only one table is observed at a time. Row view models read Document1 and Document2 from
 * their container to build a position string for each of those documents.
 */
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AssociatedDocuments
{
	public class LocationTableViewModel : DependencyObject
	{
        /// <summary>
        /// Written only through the Association setter, so the event subscription always matches
        /// the current table.
        /// </summary>
        private LocationTable _Association;
        private IDocumentAssociationsEditorViewModelInteractionService InteractionService;
        /// <summary>
        /// DisconnectAssociation needs this exact delegate instance to unsubscribe. A new lambda
        /// with the same body would not match, and the old subscription would stay.
        /// </summary>
        private PropertyChangedEventHandler RowsPropertyChangedHandler;

        public LocationTable Association
        {
            get => _Association;
            private set
            {
                // DisconnectAssociation reads _Association, so it must run before the field is
                // replaced. Otherwise the handler would be removed from the new table instead of
                // the old one.
                DisconnectAssociation();

                _Association = value;

                ConnectAssociation();
            }
        }

        private void ConnectAssociation()
        {
            if (_Association == null)
            {
                return;
            }

            // The handler does no work itself. It only hands the rebuild to InvokeAsync, so the
            // rebuild runs in that callback.
            RowsPropertyChangedHandler = (s, e) => InteractionService.InvokeAsync(() => AssociationPoints_PropertyChanged(s, e));
            _Association.Rows.PropertyChanged += RowsPropertyChangedHandler;
        }

        private void DisconnectAssociation()
        {
            if (_Association == null)
            {
                return;
            }

            _Association.Rows.PropertyChanged -= RowsPropertyChangedHandler;
        }

        /// <summary>
        /// Rebuilds from the same table. InitializeFor reassigns Association, which removes the
        /// current handler and adds a fresh one, so the table stays subscribed exactly once.
        /// </summary>
        private void AssociationPoints_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            InitializeFor(Association);
        }

        /// <summary>
        /// The interaction service is not used here, but the row-change handler set up by
        /// InitializeFor calls it.
        /// </summary>
        public LocationTableViewModel(LocationTable locationTable, IDocumentAssociationsEditorViewModelInteractionService interactionService)
        {
            InteractionService = interactionService;

            InitializeFor(locationTable);
        }

        /// <summary>
        /// Holds the rows sorted by multimedia start index, while Rows keeps table order. Each
        /// rebuild assigns a new array through SetValue.
        /// </summary>
        public static readonly DependencyProperty Rows2Property = DependencyProperty.Register("Rows2", typeof(LocationTableRowViewModel[]), typeof(LocationTableViewModel), new PropertyMetadata(null));

        public LocationTableRowViewModel[] Rows2
        {
            get { return (LocationTableRowViewModel[])GetValue(Rows2Property); }
            set { SetValue(Rows2Property, value); }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public static readonly DependencyProperty SynchronizeProperty = DependencyProperty.Register("Synchronize", typeof(bool), typeof(LocationTableViewModel), new PropertyMetadata(false));

        public bool Synchronize
        {
            get { return (bool)GetValue(SynchronizeProperty); }
            set { SetValue(SynchronizeProperty, value); }
        }

        /// <summary>
        /// The table's related documents sorted by Number. Each rebuild replaces this list instead
        /// of clearing it.
        /// </summary>
        internal List<Document> Documents = new List<Document>();

        public List<LocationTableRowViewModel> Rows = new List<LocationTableRowViewModel>();

        /// <summary>
        /// Returns null when there are no related documents.
        /// </summary>
        public Document Document1
        {
            get { return Documents.Count >= 1 ? Documents.ElementAt(0) : null; }
        }

        public string DocumentName1
        {
            get
            {
                Document document = Document1;
                // An empty string stands in for a missing first document, so bindings never get
                // null.
                return document != null ? GetDocumentLabel(document) : string.Empty;
            }
        }

        public Document Document2
        {
            get { return Documents.Count >= 2 ? Documents.ElementAt(1) : null; }
        }

        public string DocumentName2
        {
            get
            {
                Document document = Document2;
                return document != null ? GetDocumentLabel(document) : string.Empty;
            }
        }

        /// <summary>
        /// Fills the localized label template with the document's Number and Name. Both callers
        /// check for null first, so the contract check does not trip on their calls.
        /// </summary>
        private string GetDocumentLabel(Document document)
        {
            Contract.RequiresNotNull(document, nameof(document));

            return string.Format(UiStrings.LocationTableViewModel__GetDocumentLabel, document.Number, document.Name);
        }

        /// <summary>
        /// Association is set first so the subscription moves to this table. For a null table, Rows
        /// and Documents end up empty and Rows2 is not reassigned.
        /// </summary>
        private void InitializeFor(LocationTable locationTable)
        {
            Association = locationTable;

            Documents = new List<Document>();

            Rows = new List<LocationTableRowViewModel>();

            if (locationTable == null)
            {
                return;
            }

            // Rows keeps the order of the table's rows, and each row view model gets this instance
            // as its container.
            foreach (LocationTableRow r in locationTable.Rows)
            {
                Rows.Add(new LocationTableRowViewModel(r, this));
            }

            Documents.AddRange(locationTable.RelatedDocuments.OrderBy(doc => doc.Number));

            // Sorts rows by their multimedia Interval.FirstIndex. For example, first indexes 120,
            // 30 and 75 give the order 30, 75, 120, and OrderBy keeps table order for equal
            // indexes. A row without an audio or video entry throws in MultimediaLocation, which
            // stops the rebuild before Rows2 is set.
            Rows2 = Rows.OrderBy((row) => MultimediaLocation(row.Row).Interval.FirstIndex).ToArray();
        }

        /// <summary>
        /// Casts the entry's Location to MultimediaLocation. If the location is another type, the
        /// cast throws InvalidCastException.
        /// </summary>
        private MultimediaLocation MultimediaLocation(LocationTableRow row)
        {
            LocationTableRowEntry entry = MultimediaEntry(row);

            if (entry == null)
            {
                throw new Exception("Multimedia component is missing on entry".NlsNeutral());
            }

            return (MultimediaLocation)entry.Location;
        }

        private LocationTableRowEntry MultimediaEntry(LocationTableRow row)
        {
            // Returns the first entry whose document medium is Video or Audio, or null if there is
            // none.
            return row.Entries.FirstOrDefault(e => e.Document.Medium.MediaType == Model.MediaModel.MediaContentType.Video || e.Document.Medium.MediaType == Model.MediaModel.MediaContentType.Audio);
        }

    }

    /// <summary>
    /// Wraps one table row. Its positions are worked out on every read from the container's current
    /// first and second documents.
    /// </summary>
    public class LocationTableRowViewModel : DependencyObject
    {
        internal LocationTableRow Row;
        private LocationTableViewModel Container;

        public string Name
        {
            get { return this.Row.Name; }
        }

        public string Position1
        {
            get
            {
                Document doc = Container.Document1;
                // Finds the row's entry for the container's first document, compared with ==. No
                // entry gives an empty string.
                LocationTableRowEntry entry = Row.Entries.FirstOrDefault((e) => e.Document == doc);
                if (entry == null)
                {
                    return string.Empty;
                }

                // A new converter is created on each read and formats the location as a string in
                // the current culture.
                QuotationLocationConverter converter = new QuotationLocationConverter();
                return (string)converter.Convert((object)entry.Location, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture);

            }
        }

        public string Position2
        {
            get
            {
                // Does the same as Position1, but for the container's second document.
                Document doc = Container.Document2;
                LocationTableRowEntry entry = Row.Entries.FirstOrDefault((e) => e.Document == doc);
                if (entry == null)
                {
                    return string.Empty;
                }

                QuotationLocationConverter converter = new QuotationLocationConverter();
                return (string)converter.Convert((object)entry.Location, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture);

            }
        }

        public LocationTableRowViewModel(LocationTableRow row, LocationTableViewModel container)
        {
            Row = row;
            Container = container;
        }

    }
}
