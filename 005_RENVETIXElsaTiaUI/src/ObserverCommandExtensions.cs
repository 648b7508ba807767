/*
 * Extension methods that build observer commands wired to a can-execute handler and an execute
 * handler, from an object, a property path or a collection. The expression-based overloads turn
 * each lambda into a property name or binding path string and check that the expression's reported
 * root type is the generic type or derives from it, throwing ArgumentException otherwise. The
 * single-property overload assigns Subject and PropertyName directly. The path overload instead
 * binds Subject one-way to the value at the path. The BindingObserverCommand overloads pass a
 * Binding or MultiBinding to its constructor, and the collection overload makes the collection
 * itself the Subject.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
    public static class ObserverCommandExtensions
    {
        /// <summary>
        /// Watches one property of an object that raises PropertyChanged; the expression must yield
        /// exactly one property name, and its reported type must be TSubject or derive from it.
        /// </summary>
        public static PropertyObserverCommand CreatePropertyObserverCommand<TSubject>(this TSubject subject,
            ObserverCommand.CanExecuteHandler canExecuteHandler, ObserverCommand.ExecuteHandler executeHandler,
            Expression<Func<TSubject, object>> property)
            where TSubject : INotifyPropertyChanged
        {
            Contract.RequiresNotNull(subject, nameof(subject));
            Contract.RequiresNotNull(property, nameof(property));

            Type type;
            // The returned names become PropertyName below, and the type reported through the out
            // parameter is checked against TSubject before anything is built.
            var propertyNames = property.ExpressionPropertyNames(false, out type);

            if (propertyNames == null || propertyNames.Length != 1)
            {
                throw new ArgumentException("The argument contains invalid Linq expression. Only a single property access is allowed.".NlsNeutral(), nameof(property));
            }
            // A null type fails as well, so an expression whose root the helper cannot report is
            // rejected rather than accepted unchecked.
            if (type == null || !typeof(TSubject).IsAssignableFrom(type))
            {
                throw new ArgumentException(string.Format("The linq expression bases on {0} as the starting point for the expression. It must be based on {1}.".NlsNeutral(), type?.FullName, typeof(TSubject).FullName),
                    nameof(property));
            }

            var propertyObserverCommand = new PropertyObserverCommand();
            propertyObserverCommand.CanExecute += canExecuteHandler;
            propertyObserverCommand.Execute += executeHandler;
            propertyObserverCommand.Subject = subject;
            propertyObserverCommand.PropertyName = propertyNames[0];
            return propertyObserverCommand;
        }
        /// <summary>
        /// Unlike the overload above, Subject is not fixed. It follows whatever object the path
        /// from source currently yields, and property may be null, in which case PropertyName stays
        /// null.
        /// </summary>
        public static PropertyObserverCommand CreatePropertyObserverCommand<TSource, TSubject>(this TSource source,
            ObserverCommand.CanExecuteHandler canExecuteHandler, ObserverCommand.ExecuteHandler executeHandler,
            Expression<Func<TSource, TSubject>> path, Expression<Func<TSubject, object>>? property)
            where TSubject : INotifyPropertyChanged
        {
            Contract.RequiresNotNull(source, nameof(source));
            Contract.RequiresNotNull(path, nameof(path));

            // The path string is used as a WPF binding path, so it is validated against TSource
            // rather than TSubject.
            var pathExpr = path.ExpressionPath(false, out var type);

            if (string.IsNullOrEmpty(pathExpr))
            {
                throw new ArgumentException("The argument contains invalid Linq expression. Only property access is allowed.".NlsNeutral(), nameof(path));
            }
            if (type == null || !typeof(TSource).IsAssignableFrom(type))
            {
                throw new ArgumentException(string.Format("The linq expression bases on {0} as the starting point for the expression. It must be based on {1}.".NlsNeutral(), type?.FullName, typeof(TSource).FullName),
                    nameof(path));
            }

            string? propNameExpr = null;
            if (property != null)
            {
                // This reuses the type variable, overwriting the path's root type, so the check
                // below now compares against TSubject.
                var propertyNames = property.ExpressionPropertyNames(false, out type);

                if (propertyNames == null || propertyNames.Length != 1)
                {
                    throw new ArgumentException(nameof(property));
                }
                if (type == null || !typeof(TSubject).IsAssignableFrom(type))
                {
                    throw new ArgumentException(string.Format("The linq expression bases on {0} as the starting point for the expression. It must be based on {1}.".NlsNeutral(), type?.FullName, typeof(TSubject).FullName),
                        nameof(property));
                }
                propNameExpr = propertyNames[0];
            }

            PropertyObserverCommand propertyObserverCommand = new();
            propertyObserverCommand.CanExecute += canExecuteHandler;
            propertyObserverCommand.Execute += executeHandler;
            propertyObserverCommand.PropertyName = propNameExpr;

            // A one-way binding with an explicit Source updates the Subject dependency property
            // whenever an object along the path raises a change notification, so a replaced
            // intermediate object re-targets the command.
            Binding binding = new(pathExpr) { Mode = BindingMode.OneWay, Source = source };
            // The returned binding expression is not needed, so it is discarded.
            _ = BindingOperations.SetBinding(propertyObserverCommand, PropertyObserverCommand.SubjectProperty, binding);
            return propertyObserverCommand;
        }
        /// <summary>
        /// This takes a single path with no PropertyChanged constraint on TSource; the whole
        /// observation is left to the binding handed to BindingObserverCommand.
        /// </summary>
        public static BindingObserverCommand CreateBindingObserverCommand<TSource>(this TSource source, ObserverCommand.CanExecuteHandler canExecuteHandler, ObserverCommand.ExecuteHandler executeHandler, Expression<Func<TSource, object>> path)
        {
            Contract.RequiresNotNull(source, nameof(source));
            Contract.RequiresNotNull(path, nameof(path));

            var pathExpr = path.ExpressionPath(false, out var type);

            if (string.IsNullOrEmpty(pathExpr))
            {
                throw new ArgumentException("The argument contains invalid Linq expression. Only property access is allowed.".NlsNeutral(), nameof(path));
            }
            if (type == null || !typeof(TSource).IsAssignableFrom(type))
            {
                throw new ArgumentException(string.Format("The linq expression bases on {0} as the starting point for the expression. It must be based on {1}.".NlsNeutral(), type?.FullName, typeof(TSource).FullName),
                    nameof(path));
            }

            return new BindingObserverCommand(new Binding(pathExpr) { Mode = BindingMode.OneWay, Source = source }, canExecuteHandler, executeHandler);
        }
        /// <summary>
        /// Each path becomes one child binding of a one-way MultiBinding, and
        /// BindingObserverCommand.MultiValueConverter.Current combines the child values.
        /// </summary>
        public static BindingObserverCommand CreateBindingObserverCommand<TSource>(this TSource source,
            ObserverCommand.CanExecuteHandler canExecuteHandler, ObserverCommand.ExecuteHandler executeHandler,
            params Expression<Func<TSource, object>>[] paths)
        {
            Contract.RequiresNotNull(source, nameof(source));
            Contract.CollectionMayNotContainNulls(paths, nameof(paths));
            Contract.CollectionMustContainValues(paths, nameof(paths));

            MultiBinding multiBinding = new()
            {
                Mode = BindingMode.OneWay,
                Converter = BindingObserverCommand.MultiValueConverter.Current
            };

            // The paths are validated in order, and the first invalid one throws, so no command is
            // returned and the partly filled MultiBinding is dropped.
            foreach (var path in paths!)
            {
                var pathExpr = path.ExpressionPath(false, out var type);

                if (string.IsNullOrEmpty(pathExpr))
                {
                    throw new ArgumentException("The argument contains invalid Linq expression. Only property access is allowed.".NlsNeutral(), nameof(path));
                }
                if (type == null || !typeof(TSource).IsAssignableFrom(type))
                {
                    throw new ArgumentException(string.Format("The linq expression bases on {0} as the starting point for the expression. It must be based on {1}.".NlsNeutral(), type?.FullName, typeof(TSource).FullName),
                        nameof(path));
                }

                // Every child binds to the same source object, so all paths start from one root.
                Binding binding = new(pathExpr) { Mode = BindingMode.OneWay, Source = source };
                multiBinding.Bindings.Add(binding);
            }

            return new BindingObserverCommand(multiBinding, canExecuteHandler, executeHandler);
        }
        /// <summary>
        /// No expression is involved here: the collection itself is stored as Subject and there is
        /// no type check beyond the null guard.
        /// </summary>
        public static CollectionObserverCommand CreateCollectionObserverCommand(this INotifyCollectionChanged self,
            ObserverCommand.CanExecuteHandler canExecuteHandler, ObserverCommand.ExecuteHandler executeHandler)
        {
            Contract.RequiresNotNull(self, nameof(self));

            var collectionObserverCommand = new CollectionObserverCommand();
            collectionObserverCommand.CanExecute += canExecuteHandler;
            collectionObserverCommand.Execute += executeHandler;
            collectionObserverCommand.Subject = self;
            return collectionObserverCommand;
        }
    }
}
