using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    /// <summary>
    /// The items of a drag or a clipboard copy inside the program, readable only by the project
    /// session they come from.
    /// </summary>
    public interface IDragDropData
    {
        /// <summary>
        /// The session the items belong to.
        /// </summary>
        ProjectSession Session { get; }

        /// <summary>
        /// The types under which items were added.
        /// </summary>
        IEnumerable<Type> GetItemTypes();

        /// <summary>
        /// The items added under <paramref name="type"/>.
        /// </summary>
        IEnumerable GetItems(Type type);

        /// <summary>
        /// All items that are a <typeparamref name="T"/>, in the order they were added.
        /// </summary>
        IEnumerable<T> GetItems<T>();

        /// <summary>
        /// Whether any item is a <typeparamref name="T"/>.
        /// </summary>
        bool HasItems<T>();
    }

    /// <summary>
    /// Items of a drag or copy, stored in a data object under <see cref="DragDropFormats.DragDropData"/>.
    /// Each item is kept under its own type or under a type given when it is added.
    /// </summary>
    public class DragDropData : IDragDropData
    {
        private readonly List<KeyValuePair<Type, object>> Items = new List<KeyValuePair<Type, object>>();

        /// <summary>
        /// Empty data of <paramref name="session"/>.
        /// </summary>
        public DragDropData(ProjectSession session)
        {
            Session = session;
        }

        /// <inheritdoc />
        public ProjectSession Session { get; }

        /// <summary>
        /// Adds <paramref name="item"/> under its own type; null is ignored.
        /// </summary>
        public void AddItem(object item)
        {
            if (item == null)
            {
                return;
            }
            AddItem(item.GetType(), item);
        }

        /// <summary>
        /// Adds <paramref name="item"/> under <paramref name="type"/>; null is ignored.
        /// </summary>
        public void AddItem(Type type, object item)
        {
            Contract.RequiresNotNull(type, nameof(type));
            if (item == null)
            {
                return;
            }
            Items.Add(new KeyValuePair<Type, object>(type, item));
        }

        /// <summary>
        /// Adds each item under its own type; nulls are ignored.
        /// </summary>
        public void AddItems(IEnumerable items)
        {
            if (items == null)
            {
                return;
            }
            foreach (object item in items)
            {
                AddItem(item);
            }
        }

        /// <inheritdoc />
        public IEnumerable<Type> GetItemTypes() => Items.Select(pair => pair.Key).Distinct().ToList();

        /// <inheritdoc />
        public IEnumerable GetItems(Type type) => Items.Where(pair => pair.Key == type).Select(pair => pair.Value).ToList();

        /// <inheritdoc />
        public IEnumerable<T> GetItems<T>() => Items.Select(pair => pair.Value).OfType<T>().Distinct().ToList();

        /// <inheritdoc />
        public bool HasItems<T>() => Items.Any(pair => pair.Value is T);
    }

    /// <summary>
    /// Puts <see cref="DragDropData"/> into data objects and reads it back.
    /// </summary>
    public static class DragDropDataExtensions
    {
        /// <summary>
        /// New data of <paramref name="session"/>, stored in <paramref name="dataObject"/>.
        /// </summary>
        public static DragDropData CreateSessionData(this IDataObject dataObject, ProjectSession session)
        {
            Contract.RequiresNotNull(dataObject, nameof(dataObject));
            var data = new DragDropData(session);
            dataObject.SetData(DragDropFormats.DragDropData, data);
            return data;
        }

        /// <summary>
        /// The data of <paramref name="session"/> in <paramref name="dataObject"/>. Data that came
        /// through the clipboard is taken from the session's last copy. Without data, or with data of
        /// another session, empty data is returned.
        /// </summary>
        public static IDragDropData GetSessionData(this IDataObject dataObject, ProjectSession session)
        {
            DragDropData data = null;
            if (dataObject != null && dataObject.GetDataPresent(DragDropFormats.DragDropData))
            {
                data = SecureClipboard.GetData(dataObject, DragDropFormats.DragDropData) as DragDropData
                       ?? (session as ProjectUiSession)?.InternalCurrentClipboardData;
            }
            return data != null && ReferenceEquals(data.Session, session) ? data : new DragDropData(session);
        }

        /// <summary>
        /// The one item of <paramref name="data"/> that is a <typeparamref name="T"/>; null when
        /// there is none or more than one.
        /// </summary>
        public static T GetSingleItem<T>(this IDragDropData data) where T : class
        {
            Contract.RequiresNotNull(data, nameof(data));
            var items = data.GetItems<T>().Take(2).ToList();
            return items.Count == 1 ? items[0] : null;
        }

        /// <summary>
        /// Puts <paramref name="dataObject"/> on the clipboard. Its session data is remembered by the
        /// session, because it cannot pass through the system clipboard.
        /// </summary>
        public static void CopyToClipboard(this IDataObject dataObject)
        {
            Contract.RequiresNotNull(dataObject, nameof(dataObject));
            if (dataObject.GetDataPresent(DragDropFormats.DragDropData)
                && dataObject.GetData(DragDropFormats.DragDropData) is DragDropData data
                && data.Session is ProjectUiSession session)
            {
                session.InternalCurrentClipboardData = data;
            }
            SecureClipboard.SetDataObject(dataObject);
        }
    }
}
