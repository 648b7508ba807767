using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xaml;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// Provides the sort expression, comparer and sort direction of the sort.
    /// </summary>
    public class Sorting : DependencyObject
    {
        #region Dependency Properties

        public static readonly DependencyProperty SortDirectionProperty;
        /// <summary>
        /// Gets the sort direction.
        /// </summary>
        /// <param name="target">Target object to get value from.</param>
        /// <returns>SortDirection value.</returns>
        public static SortDirection GetSortDirection(GridViewColumnHeader target)
        {
            Contract.RequiresNotNull(target, "target");

            return (SortDirection)target.GetValue(SortDirectionProperty);
        }
        /// <summary>
        /// Sets the sort direction.
        /// </summary>
        /// <param name="target">Target object to set value on.</param>
        /// <param name="value">New value.</param>
        public static void SetSortDirection(GridViewColumnHeader target, SortDirection value)
        {
            Contract.RequiresNotNull(target, "target");

            target.SetValue(SortDirectionProperty, value);
        }

        public static readonly DependencyProperty ComparisonProperty;
        /// <summary>
        /// Gets the value of the comparison method.
        /// </summary>
        /// <param name="target">Target object to get value from.</param>
        /// <returns>Value of the comparison method.</returns>
        [TypeConverter(typeof(ComparisonTypeConverter))]
        public static Delegate GetComparison(GridViewColumnHeader target)
        {
            Contract.RequiresNotNull(target, "target");

            return (Delegate)target.GetValue(ComparisonProperty);
        }
        /// <summary>
        /// Sets the value of the comparison method.
        /// </summary>
        /// <param name="target">Target object to set value on.</param>
        /// <param name="value">New value.</param>
        public static void SetComparison(GridViewColumnHeader target, Delegate value)
        {
            Contract.RequiresNotNull(target, "target");

            target.SetValue(ComparisonProperty, value);
        }

        public static readonly DependencyProperty ExpressionProperty;
        /// <summary>
        /// Get value of the expression method.
        /// </summary>
        /// <param name="target">Target object to get value from.</param>
        /// <returns>Value of the expression method.</returns>
        [TypeConverter(typeof(ExpressionTypeConverter))]
        public static Delegate GetExpression(GridViewColumnHeader target)
        {
            Contract.RequiresNotNull(target, "target");

            return (Delegate)target.GetValue(ExpressionProperty);
        }
        /// <summary>
        /// Sets the value of the expression method.
        /// </summary>
        /// <param name="target">Target object to set value on.</param>
        /// <param name="value">New value.</param>
        public static void SetExpression(GridViewColumnHeader target, Delegate value)
        {
            Contract.RequiresNotNull(target, "target");

            target.SetValue(ExpressionProperty, value);
        }

        public static readonly DependencyProperty PathProperty;
        /// <summary>
        /// Gets the sort path.
        /// </summary>
        /// <param name="target">Target object to get value from.</param>
        /// <returns>Value of the path method.</returns>
        public static string GetPath(GridViewColumnHeader target)
        {
            Contract.RequiresNotNull(target, "target");

            return (string)target.GetValue(PathProperty);
        }
        /// <summary>
        /// Sets the value of the path method.
        /// </summary>
        /// <param name="target">Target object to set value on.</param>
        /// <param name="value">New value.</param>
        public static void SetPath(GridViewColumnHeader target, string value)
        {
            Contract.RequiresNotNull(target, "target");

            target.SetValue(PathProperty, value);
        }

        public static readonly DependencyProperty GridViewSortColumnProperty;

        #endregion // Dependency Properties

        #region Protected Classes

        /// <summary>
        /// The Base type converter to convert from string to a delegate type.
        /// </summary>
        public abstract class TypeConverterBase : TypeConverter
        {
            private const string ErrorMessage = "The given value ({0}) does not resolve to comparison delegate. {1}. Syntax is \"MemeberName\" or \"TypeName.MemberName\" or \"xmlns:TypeName.MemberName\".";
            private const BindingFlags BasicFlags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.InvokeMethod;

            /// <summary>
            /// Converts the string to the delegate.
            /// </summary>
            /// <param name="value">String representation of the delegate.</param>
            /// <param name="method">The delegate method information object.</param>
            /// <param name="target">That target of the delegate</param>
            /// <returns></returns>
            protected abstract Delegate GetDelegate(object value, MethodInfo method, object target);

            /// <summary>
            /// Converts the given object to the delegate method.
            /// </summary>
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                // Without a context there is no way to resolve types or the root object, so the
                // conversion yields no delegate.
                if (context == null)
                    return null;

                string methodName = value as string;
                if (String.IsNullOrEmpty(methodName))
                    return null;

                object target = null;

                MethodInfo method;
                // A dot after the first character means "Type.Method" or "prefix:Type.Method": the
                // type part is resolved through the XAML namespaces and only a static method is
                // searched.
                int index = methodName.LastIndexOf('.');
                // A name with no dot, or a leading dot only, is looked up on the XAML root object,
                // first as a static method and then as an instance method bound to the root.
                if (index > 0)
                {
                    // May ba "Prefix:Type.Method" format
                    IXamlTypeResolver typeResolver = context.GetService(typeof(IXamlTypeResolver)) as IXamlTypeResolver;
                    if (typeResolver == null)
                        throw new ArgumentException(NlsNeutral("The ITypeDescriptorContext given to ComparisonTypeConverter.ConvertFrom method does not support the IXamlTypeResolver service."));

                    string typeName = methodName.Substring(0, index);
                    string methodNameOnly = methodName.Substring(index + 1);
                    Type type = typeResolver.Resolve(typeName);
                    if (type == null)
                        ThrowException(value, String.Format(NlsNeutral("Could not resolve type '{0}'"), typeName));
                    method = type.GetMethod(methodNameOnly, BasicFlags | BindingFlags.Static);
                    if (method == null)
                        ThrowException(value, String.Format(NlsNeutral("Could not find method '{0}' in type '{1}'"), methodNameOnly, type));
                }
                else
                {
                    IRootObjectProvider rootContext = context.GetService(typeof(IRootObjectProvider)) as IRootObjectProvider;
                    if (rootContext == null)
                        throw new ArgumentException(NlsNeutral("The ITypeDescriptorContext given to ComparisonTypeConverter.ConvertFrom method does not support the IRootObjectProvider service."));

                    object root = rootContext.RootObject;
                    if (root == null)
                        throw new ArgumentException(NlsNeutral("The RootObject of the IRootObjectProvider service given to ComparisonTypeConverter.ConvertFrom method is null."));

                    Type type = root.GetType();
                    method = type.GetMethod(methodName, BasicFlags | BindingFlags.Static);
                    if (method == null)
                    {
                        method = type.GetMethod(methodName, BasicFlags | BindingFlags.Instance);
                        target = root;
                    }
                    if (method == null)
                        ThrowException(value, String.Format(NlsNeutral("Could not find method '{0}' in type '{1}'"), methodName, type));
                }

                return GetDelegate(value, method, target);
            }

            /// <summary>
            /// Throws the exception with a formatted message.
            /// </summary>
            /// <param name="value">String representation of the delegate.</param>
            /// <param name="message">Detailed message.</param>
            protected void ThrowException(object value, string message)
            {
                throw new AggregateException(String.Format(ErrorMessage, value, message));
            }
        }

        /// <summary>
        /// Converts from string to System.Comparison.
        /// </summary>
        public class ComparisonTypeConverter : TypeConverterBase
        {
            /// <summary>
            /// Converts the string to the delegate.
            /// </summary>
            /// <param name="value">String representation of the delegate.</param>
            /// <param name="method">The delegate method information object.</param>
            /// <param name="target">That target of the delegate</param>
            /// <returns></returns>
            protected override Delegate GetDelegate(object value, MethodInfo method, object target)
            {
                Contract.RequiresNotNull(method, "method");

                ParameterInfo[] parameters = method.GetParameters();
                // Only the parameter count and equality of types are checked; the return type is
                // checked by CreateDelegate, which throws if the method does not return int.
                if (parameters.Length != 2 || parameters[0].ParameterType != parameters[1].ParameterType)
                    ThrowException(value, NlsNeutral("Method signature is not 'int Comparison<in T>(T x, T y)'. See delegate 'System.Comparison<TItem>'"));

                // Create the generic type;
                Type genComparisonType = typeof(Comparison<>).MakeGenericType(parameters[0].ParameterType);

                // Create the delegate
                return target == null ? Delegate.CreateDelegate(genComparisonType, method) : Delegate.CreateDelegate(genComparisonType, target, method);
            }
        }

        /// <summary>
        /// Convert from string to System.Converter.
        /// </summary>
        public class ExpressionTypeConverter : TypeConverterBase
        {
            /// <summary>
            /// Converts the string to the delegate.
            /// </summary>
            /// <param name="value">String representation of the delegate.</param>
            /// <param name="method">The delegate method information object.</param>
            /// <param name="target">That target of the delegate</param>
            /// <returns></returns>
            protected override Delegate GetDelegate(object value, MethodInfo method, object target)
            {
                Contract.RequiresNotNull(method, "method");

                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length != 1)
                    ThrowException(value, NlsNeutral("Method signature is not 'object Method(T)'"));

                // Create generic type
                Type genType = typeof(Func<,>).MakeGenericType(parameters[0].ParameterType, method.ReturnType);

                // Create delegate
                return target == null ? Delegate.CreateDelegate(genType, method) : Delegate.CreateDelegate(genType, target, method);
            }
        }

        #endregion // Protected Classes

        #region Private Classes

        private class SortColumnSortClient : ISortClient
        {
            private readonly DependencyObject Column;

            public SortColumnSortClient(DependencyObject column)
            {
                Contract.RequiresNotNull(column, "column");

                Column = column;
            }
            public string SortPath { get { return (string)Column.GetValue(PathProperty); } }
            public Delegate SortExpression { get { return (Delegate)Column.GetValue(ExpressionProperty); } }
            public Delegate SortComparison { get { return (Delegate)Column.GetValue(ComparisonProperty); } }
        }

        #endregion // Private Classes

        static Sorting()
        {
            // Every header starts with None, which the sorter treats as Ascending on its first
            // click.
            SortDirectionProperty = DependencyProperty.RegisterAttached(NlsNeutral("SortDirection"), typeof(SortDirection), typeof(Sorting), new PropertyMetadata(SortDirection.None));
            ComparisonProperty = DependencyProperty.RegisterAttached(NlsNeutral("Comparison"), typeof(Delegate), typeof(Sorting), new PropertyMetadata(null));
            ExpressionProperty = DependencyProperty.RegisterAttached(NlsNeutral("Expression"), typeof(Delegate), typeof(Sorting), new PropertyMetadata(null));
            PathProperty = DependencyProperty.RegisterAttached(NlsNeutral("Path"), typeof(string), typeof(Sorting), new PropertyMetadata(null));
            GridViewSortColumnProperty = DependencyProperty.RegisterAttached(NlsNeutral("GridViewSortColumn"), typeof(GridViewColumnHeader), typeof(Sorting), new PropertyMetadata(null));

            // Sorters are cached per item type and reused by every list that shows that type.
            Sorters = new ConcurrentDictionary<Type, ISorter>();
            FolderDetectorCache = new ConcurrentDictionary<Type, Func<object, bool>>();
        }

        private static SortDirection GetColumnSortedDirection(ItemsControl owner, DependencyObject column)
        {
            SortDirection dir = (SortDirection)column.GetValue(SortDirectionProperty);
            // Repeated sorts on the same column keep the direction stored on the owner, so clicks
            // alternate; a newly clicked column starts from its own SortDirection value (None by
            // default) and becomes the remembered column.
            if (owner.ReadLocalValue(GridViewSortColumnProperty) == column)
            {
                dir = (SortDirection)owner.GetValue(SortDirectionProperty);
            }
            else
            {
                owner.SetValue(GridViewSortColumnProperty, column);
            }
            // The owner stores the direction for the next click, not the one returned: Descending
            // now means Ascending next time, and None or Ascending now means Descending next time.
            owner.SetValue(SortDirectionProperty, dir == SortDirection.Descending ? SortDirection.Ascending : SortDirection.Descending);
            // The returned value can be None on the first click of a column; the caller maps None
            // to Ascending.
            return dir;
        }

        private static readonly ConcurrentDictionary<Type, ISorter> Sorters;

        private static readonly ConcurrentDictionary<Type, Func<object, bool>> FolderDetectorCache;

        /// <summary>
        /// Gets the default sorter (for binary search).
        /// </summary>
        /// <param name="type">Type of item to get sorter for.</param>
        /// <returns>ISorter that match the specific item type.</returns>
        public static ISorter GetSorter(Type type)
        {
            Contract.RequiresNotNull(type, "type");

            // One FolderAwareSorter instance per item type is shared; it keeps no state about
            // direction, which lives on the owner control.
            return Sorters.GetOrAdd(type, GetSorterWorker);
        }

        private static ISorter GetSorterWorker(Type type)
        {
            return new FolderAwareSorter(type);
        }

        private static Func<object, bool> BuildFolderDetector(Type type)
        {
            PropertyInfo isFolderProp = type.GetProperty(NlsNeutral("IsFolder"),
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            if (isFolderProp == null)
            {
                // Also check an implemented IHierarchicalItem interface for IsFolder.
                foreach (var iface in type.GetInterfaces())
                {
                    if (iface.Name == NlsNeutral("IHierarchicalItem"))
                    {
                        isFolderProp = iface.GetProperty(NlsNeutral("IsFolder"));
                        break;
                    }
                }
            }

            // Types without an IsFolder property are never treated as folders.
            if (isFolderProp == null)
                return _ => false;

            // The cast assumes IsFolder is a bool; another property type throws on the first
            // comparison.
            return obj => (bool)isFolderProp.GetValue(obj);
        }

        /// <summary>
        /// Returns true if the given item is a folder (or folder-like container).
        /// Uses the IsFolder property of the item type or of its IHierarchicalItem interface.
        /// </summary>
        internal static bool IsFolder(object item)
        {
            if (item == null) return false;

            Type type = item.GetType();
            // The folder detector is cached per runtime type, so the property lookup runs once per
            // type.
            return FolderDetectorCache.GetOrAdd(type, BuildFolderDetector)(item);
        }

        internal interface ISortStrategy
        {
            IComparer CreateComparer(bool descending, CultureInfo culture);
        }

        public interface ISortableCollectionView
        {
            void SetCustomSort(IComparer comparer);
        }

        /// <summary>
        /// Sets a custom sort comparer on a ListCollectionView.
        /// Uses ISortableCollectionView when the view implements it.
        /// </summary>
        internal static void SetCustomSort(ListCollectionView self, IComparer comparer)
        {
            if (self == null) return;

            // Views that supply their own SetCustomSort handle the comparer; otherwise CustomSort
            // is set directly, which also clears SortDescriptions.
            if (self is ISortableCollectionView sortable)
            {
                sortable.SetCustomSort(comparer);
                return;
            }

            self.CustomSort = comparer;
        }

        /// <summary>
        /// Default sort operation handler. Expects the Owner (ItemsControl) and source item (GridViewColumn).
        /// </summary>
        public class FolderAwareSorter : ISorter
        {
            private readonly Type _itemType;

            public FolderAwareSorter(Type itemType)
            {
                Contract.RequiresNotNull(itemType, "itemType");
                _itemType = itemType;
            }

            /// <summary>
            /// Sorts the collection-view of the given ItemsControl (owner) with the GridViewColumnHeader (column).
            /// </summary>
            public SortDirection Sort(ItemsControl owner, DependencyObject column)
            {
                Contract.RequiresNotNull(owner, "owner");
                ICollectionView collectionView = CollectionViewSource.GetDefaultView(owner.ItemsSource);
                if (collectionView == null) return SortDirection.None;
                return Sort(owner, column, collectionView);
            }

            /// <summary>
            /// Sorts the given collection-view.
            /// </summary>
            public SortDirection Sort(ItemsControl owner, DependencyObject column, ICollectionView collectionView)
            {
                Contract.RequiresNotNull(owner, "owner");

                if (column == null) return SortDirection.None;

                // This call both reads and toggles the stored direction, so calling Sort twice for
                // one click would flip the order twice.
                SortDirection direction = GetColumnSortedDirection(owner, column);
                // A column never clicked before has no stored direction; its first sort is
                // ascending, and the owner already expects Descending for the next click.
                if (direction == SortDirection.None) direction = SortDirection.Ascending;

                return Sort(new SortColumnSortClient(column), collectionView, direction);
            }

            /// <summary>
            /// Sorts the given collection-view with direction.
            /// </summary>
            public SortDirection Sort(ItemsControl owner, ISortClient client, SortDirection direction)
            {
                Contract.RequiresNotNull(owner, "owner");
                if (client == null) return SortDirection.None;
                ICollectionView collectionView = CollectionViewSource.GetDefaultView(owner.ItemsSource);
                if (collectionView == null) return SortDirection.None;
                return Sort(client, collectionView, direction);
            }

            /// <summary>
            /// Sorts the given extended client collection and ICollectionView collection-view with direction.
            /// </summary>
            public SortDirection Sort(ItemsControl owner, IExtendedSortClient client, SortDirection direction)
            {
                Contract.RequiresNotNull(owner, "owner");

                if (client == null)
                    return SortDirection.None;

                ICollectionView collectionView = CollectionViewSource.GetDefaultView(owner.ItemsSource);

                if (collectionView == null)
                    return SortDirection.None;

                return Sort(client, collectionView, direction);
            }

            /// <summary>
            /// Sorts the given client collection and collection-view with direction.
            /// </summary>
            public SortDirection Sort(ISortClient client, ICollectionView collectionView, SortDirection direction)
            {
                Contract.RequiresNotNull(collectionView, "collectionView");
                if (client == null) return SortDirection.None;
                return Sort(new ExtendedSortClient(client), collectionView, direction);
            }

            /// <summary>
            /// Sorts the given client collection and collection-view with direction.
            /// </summary>
            public SortDirection Sort(IExtendedSortClient client, ICollectionView collectionView, SortDirection direction)
            {
                Contract.RequiresNotNull(collectionView, "collectionView");

                if (client == null)
                    return SortDirection.None;

                // All changes are batched so the view refreshes once, after the old sort
                // descriptions are cleared and the custom comparer is set.
                using (collectionView.DeferRefresh())
                {
                    if (direction == SortDirection.None)
                    {
                        // A CustomSort and SortDescriptions are not combined here; both are
                        // cleared so the view falls back to source order.
                        collectionView.SortDescriptions.Clear();
                        SetCustomSort(collectionView as ListCollectionView, null);
                        return SortDirection.None;
                    }

                    bool descending = direction == SortDirection.Descending;
                    // Only one strategy applies, in the order comparisons, expressions, paths; a
                    // client with both a comparison and a path sorts by the comparison alone.
                    ISortStrategy strategy = ResolveStrategy(client, _itemType);

                    // With no usable comparison, expression or non-null path, the current sort is
                    // left unchanged and None is returned.
                    if (strategy == null)
                        return SortDirection.None;

                    IComparer comparer = strategy.CreateComparer(descending, collectionView.Culture);
                    // SortDescriptions are cleared before the custom comparer is set so the
                    // comparer alone decides the order.
                    collectionView.SortDescriptions.Clear();
                    SetCustomSort(collectionView as ListCollectionView, comparer);
                    return direction;
                }
            }

            private static ISortStrategy ResolveStrategy(IExtendedSortClient client, Type itemType)
            {
                if (client.SortComparisons != null)
                    return new SortComparisonStrategy(client.SortComparisons, itemType);

                if (client.SortExpressions != null)
                    return new SortExpressionStrategy(client.SortExpressions, itemType);

                // A path such as ";" splits into empty strings that are not null, so it passes
                // here, but SortPathStrategy skips blanks and returns a null comparer.
                if (client.SortPaths != null && client.SortPaths.ExceptNulls().Any())
                    return new SortPathStrategy(client.SortPaths, itemType);

                return null;
            }
        }

        /// <summary>
        /// Extended sort client built from a single ISortClient; the sort path is split at ';'.
        /// </summary>
        public class ExtendedSortClient : IExtendedSortClient
        {
            public Delegate[] SortComparisons { get; }
            public Delegate[] SortExpressions { get; }
            public string[] SortPaths { get; }
            public ExtendedSortClient(ISortClient client)
            {
                if (client.SortComparison != null)
                    SortComparisons = new[] { client.SortComparison };
                if (client.SortExpression != null)
                    SortExpressions = new[] { client.SortExpression };
                if (client.SortPath != null)
                    SortPaths = client.SortPath.Split(';');
            }
        }

        /// <summary>
        /// Extended sort client that sorts by the group path first, then by the paths of the given client.
        /// </summary>
        public class GroupingSortClient : IExtendedSortClient
        {
            public Delegate[] SortComparisons { get; }
            public Delegate[] SortExpressions { get; }
            public string[] SortPaths { get; }
            public GroupingSortClient(ISortClient client, string groupPath)
            {
                if (client.SortComparison != null)
                    SortComparisons = new[] { client.SortComparison };
                if (client.SortExpression != null)
                    SortExpressions = new[] { client.SortExpression };
                if (client.SortPath != null)
                {
                    // The group path always comes first, so items are grouped before the column's
                    // own keys apply; it is added only when the client has a path.
                    SortPaths = new[] { groupPath };
                    SortPaths = SortPaths.Concat(client.SortPath.Split(';')).ToArray();
                }
            }
        }

        /// <summary>
        /// Sorts the collection-view of an items control.
        /// </summary>
        public interface ISorter
        {
            SortDirection Sort(ItemsControl owner, DependencyObject column);
            SortDirection Sort(ItemsControl owner, DependencyObject column, ICollectionView collectionView);
            SortDirection Sort(ItemsControl owner, ISortClient client, SortDirection direction);
            SortDirection Sort(ItemsControl owner, IExtendedSortClient client, SortDirection direction);
            SortDirection Sort(ISortClient client, ICollectionView collectionView, SortDirection direction);
            SortDirection Sort(IExtendedSortClient client, ICollectionView collectionView, SortDirection direction);
        }

        /// <summary>
        /// Folder-aware composite comparer: folders always sort first,
        /// then folders are compared with the folder comparer and items with the item comparer.
        /// Used by all sort strategies.
        /// </summary>
        internal sealed class GroupedItemComparer : IComparer
        {
            private readonly IComparer _folderComparer;
            private readonly IComparer _itemComparer;

            public GroupedItemComparer(IComparer folderComparer, IComparer itemComparer)
            {
                _folderComparer = folderComparer;
                _itemComparer = itemComparer;
            }

            public int Compare(object x, object y)
            {
                // The same reference is equal without asking IsFolder or the inner comparers,
                // which also covers two nulls.
                if (ReferenceEquals(x, y)) return 0;

                bool xIsFolder = IsFolder(x);
                bool yIsFolder = IsFolder(y);

                // Folders sort before other items in both directions, because the folder check is
                // not flipped by the descending flag.
                if (xIsFolder && !yIsFolder) return -1;
                if (!xIsFolder && yIsFolder) return 1;

                // Both items are of the same kind here, so each kind is ordered by its own
                // comparer.
                if (xIsFolder)
                    return _folderComparer.Compare(x, y);
                return _itemComparer.Compare(x, y);
            }
        }

        /// <summary>
        /// Extracts a value from an item by property path and compares with natural ordering.
        /// NaturalStringComparer is used when the value extracts a string, else falls back to
        /// IComparable.CompareTo then Comparer.Default.
        /// </summary>
        internal sealed class NaturalValueComparer : IComparer
        {
            private readonly Func<object, object> _valueExtractor;
            private readonly bool _descending;

            public NaturalValueComparer(Func<object, object> valueExtractor, bool descending)
            {
                _valueExtractor = valueExtractor;
                _descending = descending;
            }

            public int Compare(object x, object y)
            {
                object vx = _valueExtractor(x);
                object vy = _valueExtractor(y);

                int result = CompareValues(vx, vy);
                // Only the result is negated; null values are still ordered by CompareValues, so
                // in descending order they move to the front.
                return _descending ? -result : result;
            }

            internal static int CompareValues(object a, object b)
            {
                if (ReferenceEquals(a, b)) return 0;
                if (a == null && b == null) return 0;
                // In ascending order a null value sorts after any non-null value.
                if (a == null) return 1;
                if (b == null) return -1;

                if (a is string sa && b is string sb)
                    return NaturalStringComparer.Instance.Compare(sa, sb);

                // CompareTo is called on values of possibly different types; a mismatch such as an
                // int against a string makes CompareTo throw.
                if (a is IComparable ic) return ic.CompareTo(b);

                return Comparer.Default.Compare(a, b);
            }
        }

        /// <summary>
        /// Compares items by their Name property with natural ordering.
        /// </summary>
        internal sealed class FolderNameComparer : IComparer
        {
            private readonly bool _descending;

            public FolderNameComparer(bool descending)
            {
                _descending = descending;
            }

            public int Compare(object x, object y)
            {
                string nx = GetName(x);
                string ny = GetName(y);
                // A missing or non-string Name gives null, and the comparer receives it as is.
                int result = NaturalStringComparer.Instance.Compare(nx, ny);
                return _descending ? -result : result;
            }

            private static string GetName(object obj)
            {
                return PropertyValueExtractor.GetPropertyValue(obj, NlsNeutral("Name")) as string;
            }
        }

        /// <summary>
        /// Simulates a stable multi-property sort by comparing items through
        /// a chain of comparers (first non-zero result wins).
        /// Used when multiple paths or expressions are provided.
        /// </summary>
        internal sealed class CompositeComparer : IComparer
        {
            private readonly IComparer[] _comparers;

            public CompositeComparer(IComparer[] comparers)
            {
                _comparers = comparers;
            }

            public int Compare(object x, object y)
            {
                for (int i = 0; i < _comparers.Length; i++)
                {
                    int result = _comparers[i].Compare(x, y);
                    // The first key that tells the items apart decides; later keys only break
                    // ties, so with "A;B" the order by A is kept and B orders items with equal A.
                    if (result != 0) return result;
                }
                return 0;
            }
        }

        /// <summary>
        /// Extracts a value from an item by property path at the object level.
        /// Uses cached property accessors for performance.
        /// </summary>
        internal static class PropertyValueExtractor
        {
            private static readonly System.Collections.Concurrent.ConcurrentDictionary<(Type, string), Func<object, object>> Cache
                = new System.Collections.Concurrent.ConcurrentDictionary<(Type, string), Func<object, object>>();

            /// <summary>
            /// Gets a property value from an item; dotted paths are followed through nested properties.
            /// </summary>
            public static object GetPropertyValue(object item, string propertyName)
            {
                if (item == null) return null;

                int dotIdx = propertyName.IndexOf('.');
                // "Owner.Name" reads Owner, then Name on its value; a null at any step yields null
                // for the whole path.
                if (dotIdx >= 0)
                {
                    // Nested property path
                    string prefix = propertyName.Substring(0, dotIdx);
                    string suffix = propertyName.Substring(dotIdx + 1);
                    object intermediate = GetPropertyValue(item, prefix);
                    return GetPropertyValue(intermediate, suffix);
                }

                Type type = item.GetType();
                // The cache key is the runtime type plus the path segment, so derived types get
                // their own accessor; a null accessor is cached too, so a missing property is
                // looked up only once.
                var accessor = Cache.GetOrAdd((type, propertyName), BuildAccessor);
                // A property missing on this type yields null, the same as a property whose value
                // is null.
                return accessor?.Invoke(item);
            }

            /// <summary>
            /// Gets a property value with a fallback property name if the primary property is not found.
            /// </summary>
            public static object GetPropertyValueWithFallback(object item, string propertyName, string fallbackPropertyName)
            {
                if (item == null) return null;

                int dotIdx = propertyName.IndexOf('.');
                if (dotIdx >= 0)
                {
                    string prefix = propertyName.Substring(0, dotIdx);
                    string suffix = propertyName.Substring(dotIdx + 1);
                    // Only the top-level item is tried with the fallback property, not the
                    // intermediate object.
                    object intermediate = GetPropertyValue(item, prefix);
                    object result = GetPropertyValue(intermediate, suffix);
                    // A null result from the nested path, whether the property is missing or its
                    // value is null, makes the item fall back to its own Name.
                    if (result != null) return result;
                    return Cache.GetOrAdd((item.GetType(), fallbackPropertyName), BuildAccessor)?.Invoke(item);
                }

                Type type = item.GetType();
                var accessor = Cache.GetOrAdd((type, propertyName), BuildAccessor);
                // The fallback is used only when the property does not exist; an existing property
                // with a null value still returns null.
                if (accessor != null)
                    return accessor(item);

                var fallbackAccessor = Cache.GetOrAdd((type, fallbackPropertyName), BuildAccessor);
                return fallbackAccessor?.Invoke(item);
            }

            /// <summary>
            /// Checks if a type has a specific property (cached).
            /// </summary>
            public static bool HasProperty(Type type, string propertyName)
            {
                return Cache.GetOrAdd((type, propertyName), BuildAccessor) != null;
            }

            private static Func<object, object> BuildAccessor((Type type, string name) key)
            {
                PropertyInfo prop = key.type.GetProperty(key.name,
                    BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.Instance);
                // Only public instance properties are found, so a non-public property sorts as if
                // it were missing.
                if (prop == null) return null; // signals "property not found" (distinct from null value)
                return obj => prop.GetValue(obj);
            }
        }
        /// <summary>
        /// Sorts by Path only (old PropertyComparer semantics).
        /// Creates CompositeComparer for multi-path sorts, with optional folder-aware wrapping.
        /// </summary>
        internal sealed class SortPathStrategy : ISortStrategy
        {
            private readonly string[] _rawPaths;
            private readonly Type _itemType;

            public SortPathStrategy(string[] rawPaths, Type itemType)
            {
                _rawPaths = rawPaths;
                _itemType = itemType;
            }

            public IComparer CreateComparer(bool descending, CultureInfo culture)
            {
                var valueComparers = new List<IComparer>();
                var itemComparers = new List<IComparer>();

                foreach (var raw in _rawPaths)
                {
                    // Blank entries, for example from a trailing ';', are skipped rather than
                    // treated as an empty path.
                    if (string.IsNullOrWhiteSpace(raw)) continue;
                    string trimmed = raw.Trim();
                    bool itemDescending;
                    string path = ParsePath(trimmed, out itemDescending);
                    // A lone "+" or "-" leaves an empty path and is skipped.
                    if (string.IsNullOrEmpty(path)) continue;

                    // The key's own sign is combined with the click direction: "-Size" clicked
                    // descending sorts Size ascending, because true XOR true is false.
                    bool effectiveDescending = itemDescending ^ descending;

                    // Each lambda captures its own copy of the path for this iteration.
                    string capturedPath = path;
                    itemComparers.Add(new NaturalValueComparer(
                        item => PropertyValueExtractor.GetPropertyValue(item, capturedPath),
                        effectiveDescending));
                    valueComparers.Add(new NaturalValueComparer(
                        item => PropertyValueExtractor.GetPropertyValueWithFallback(item, capturedPath, NlsNeutral("Name")),
                        effectiveDescending));
                }

                // Null tells the sorter that no usable path was given, so the view is left
                // unsorted.
                if (itemComparers.Count == 0) return null;

                IComparer itemPart = itemComparers.Count == 1 ? itemComparers[0] : new CompositeComparer(itemComparers.ToArray());
                IComparer valuePart = valueComparers.Count == 1 ? valueComparers[0] : new CompositeComparer(valueComparers.ToArray());

                return new GroupedItemComparer(valuePart, itemPart);
            }

            private static string ParsePath(string raw, out bool descending)
            {
                if (raw.Length > 0 && raw[0] == '+') { descending = false; return raw.Substring(1); }
                if (raw.Length > 0 && raw[0] == '-') { descending = true; return raw.Substring(1); }
                descending = false;
                return raw;
            }
        }

        /// <summary>
        /// Executes a Func/Expressions against each object item via DynamicInvoke,
        /// wraps each in a NaturalValueComparer, and combines into CompositeComparer.
        /// Falls back to FolderName when no expression applies to a given item type.
        /// </summary>
        internal sealed class SortExpressionStrategy : ISortStrategy
        {
            private readonly Delegate[] _expressions;
            private readonly Type _itemType;

            public SortExpressionStrategy(Delegate[] expressions, Type itemType)
            {
                _expressions = expressions;
                _itemType = itemType;
            }

            public IComparer CreateComparer(bool descending, CultureInfo culture)
            {
                var valueExtractors = new List<Func<object, object>>();
                Func<object, object> folderExtractor = null;
                bool folderMatched = false;

                foreach (var del in _expressions)
                {
                    if (del == null) continue;
                    var paramInfo = del.Method.GetParameters();
                    // Delegates without parameters cannot be given an item and are skipped.
                    if (paramInfo.Length == 0) continue;
                    Type exprParamType = paramInfo[0].ParameterType;

                    var extractor = BuildSafeInvoker(del, exprParamType);
                    valueExtractors.Add(extractor);

                    // The first expression that can handle folders supplies the folder key; later
                    // ones are still used for items but not for folders.
                    if (!folderMatched)
                        folderExtractor = TryBuildFolderInvoker(del, exprParamType, out folderMatched);
                }

                if (valueExtractors.Count == 0) return null;

                IComparer itemPart;
                if (valueExtractors.Count == 1)
                {
                    // Unlike the path strategy, every expression uses the click direction;
                    // expressions carry no sign of their own.
                    itemPart = new NaturalValueComparer(valueExtractors[0], descending);
                }
                else
                {
                    itemPart = new CompositeComparer(valueExtractors
                        .Select(f => (IComparer)new NaturalValueComparer(f, descending))
                        .ToArray());
                }

                IComparer folderPart;
                if (folderMatched && folderExtractor != null)
                    folderPart = new NaturalValueComparer(folderExtractor, descending);
                else
                    folderPart = new FolderNameComparer(descending);

                return new GroupedItemComparer(folderPart, itemPart);
            }

            private static Func<object, object> BuildSafeInvoker(Delegate del, Type paramType)
            {
                return obj =>
                {
                    if (obj == null) return null;
                    // Items the expression cannot take yield null and so sort after all others in
                    // ascending order.
                    if (!paramType.IsInstanceOfType(obj)) return null;
                    try { return del.DynamicInvoke(obj); }
                    catch { return null; }
                };
            }

            private static Func<object, object> TryBuildFolderInvoker(Delegate expr, Type paramType, out bool supported)
            {
                // The folder invoker has no type check, so an object-typed expression is called on
                // every folder.
                if (paramType == typeof(object) || IsFolderTypeCompatible(paramType))
                {
                    supported = true;
                    return obj =>
                    {
                        try { return expr.DynamicInvoke(obj); }
                        catch { return null; }
                    };
                }

                var type = expr.Method.DeclaringType;
                if (type != null)
                {
                    // Look for a static overload with the same name that takes a folder type.
                    var folderMethods = type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.NonPublic)
                        .Where(m => m.Name == expr.Method.Name && m.GetParameters().Length == 1)
                        .ToArray();
                    foreach (var method in folderMethods)
                    {
                        Type candidateParamType = method.GetParameters()[0].ParameterType;
                        if (!IsFolderTypeCompatible(candidateParamType)) continue;
                        var capturedMethod = method;
                        var capturedParamType = candidateParamType;
                        supported = true;
                        return obj =>
                        {
                            if (!capturedParamType.IsInstanceOfType(obj)) return null;
                            // Only static methods are searched, so they are invoked without a
                            // target.
                            try { return capturedMethod.Invoke(null, new[] { obj }); }
                            catch { return null; }
                        };
                    }
                }

                supported = false;
                return null;
            }

            private static bool IsFolderTypeCompatible(Type type)
            {
                // Folder compatibility is decided by the type name alone, not by a base type or
                // interface reference.
                if (type.Name.Contains(NlsNeutral("FolderViewModel"))) return true;
                if (type.IsInterface && type.Name == NlsNeutral("IHierarchicalItem")) return true;
                return false;
            }
        }

        /// <summary>
        /// Strongly-typed comparison delegates for items; folders are compared by name.
        /// </summary>
        internal sealed class SortComparisonStrategy : ISortStrategy
        {
            private readonly Delegate[] _comparisons;
            private readonly Type _itemType;

            public SortComparisonStrategy(Delegate[] comparisons, Type itemType)
            {
                _comparisons = comparisons;
                _itemType = itemType;
            }

            public IComparer CreateComparer(bool descending, CultureInfo culture)
            {
                var folderComparer = new FolderNameComparer(descending);
                // Comparison delegates are used only for non-folders; folders always sort by Name.
                var itemComparer = new TypedComparisonComparer(_comparisons, descending);
                return new GroupedItemComparer(folderComparer, itemComparer);
            }
        }

        /// <summary>
        /// Uses custom comparison delegates to compare two items;
        /// the first applicable non-zero result wins, otherwise the items are equal.
        /// </summary>
        internal sealed class TypedComparisonComparer : IComparer
        {
            private readonly Delegate[] _comparisons;
            private readonly bool _descending;

            public TypedComparisonComparer(Delegate[] comparisons, bool descending)
            {
                _comparisons = comparisons;
                _descending = descending;
            }

            public int Compare(object x, object y)
            {
                foreach (var cmp in _comparisons)
                {
                    var paramInfo = cmp.Method.GetParameters();
                    // A comparison is used only when both items are instances of its first
                    // parameter's type; otherwise the next one is tried.
                    if (paramInfo.Length < 2) continue;

                    Type expectedType = paramInfo[0].ParameterType;
                    if (!expectedType.IsInstanceOfType(x) || !expectedType.IsInstanceOfType(y))
                        continue;

                    try
                    {
                        // The result is negated for descending order; a comparison returning
                        // int.MinValue cannot be negated and stays the same.
                        int result = (int)cmp.DynamicInvoke(x, y);
                        if (result != 0)
                            return _descending ? -result : result;
                    }
                    catch
                    {
                        // A failing comparison is skipped in favour of the next one.
                    }
                }

                // When no comparison applies or all return zero, the items are equal and the view
                // decides their final order.
                return 0;
            }
        }
    }
}
