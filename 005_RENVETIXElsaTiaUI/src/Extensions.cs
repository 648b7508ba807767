/*
 * Extension helpers for WPF code. They build data bindings from lambda property paths, re-apply
 * FindAncestor bindings, and queue task continuations on the calling thread's synchronization
 * context, optionally at a chosen Dispatcher priority. They also walk the visual tree to find a
 * service host or a typed child, and convert model color definitions and strings to Color. The
 * three Bind methods all go through the single-path CreateBinding, so they share its path
 * validation and differ only in the Mode they set afterwards. The priority-aware continuations
 * depend on GetTaskScheduler, which reads two private dispatcher-context fields cached once in
 * static fields.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.UI.MarkupExtensions;
using Binding = System.Windows.Data.Binding;

namespace RENVETIX.ElsaTia.UI
{
    public static class Extensions
    {
        /// <summary>
        /// The binding keeps the OneTime mode from CreateBinding, so the target receives the value
        /// once when the binding is set and does not follow later source changes.
        /// </summary>
        public static void Bind<TSource>(this DependencyObject target, DependencyProperty property, TSource source, Expression<Func<TSource, object>> path)
        {
            Contract.RequiresNotNull(target, "target");
            Contract.RequiresNotNull(property, "property");
            Contract.RequiresNotNull(source, "source");
            Contract.RequiresNotNull(path, "path");

            var binding = CreateBinding(source, path);

            BindingOperations.SetBinding(target, property, binding);
        }

        public static void BindToSource<TSource>(this DependencyObject target, DependencyProperty property, TSource source, Expression<Func<TSource, object>> path)
        {
            Contract.RequiresNotNull(target, "target");
            Contract.RequiresNotNull(property, "property");
            Contract.RequiresNotNull(source, "source");
            Contract.RequiresNotNull(path, "path");

            var binding = CreateBinding(source, path);

            // Setting the mode after creation replaces OneTime, so changes on the target property
            // are written back into the source path and the source is not read into the target.
            binding.Mode = BindingMode.OneWayToSource;

            BindingOperations.SetBinding(target, property, binding);
        }

        public static void BindTwoWay<TSource>(this DependencyObject target, DependencyProperty property, TSource source, Expression<Func<TSource, object>> path)
        {
            Contract.RequiresNotNull(target, "target");
            Contract.RequiresNotNull(property, "property");
            Contract.RequiresNotNull(source, "source");
            Contract.RequiresNotNull(path, "path");

            var binding = CreateBinding(source, path);

            // TwoWay replaces the OneTime default, so values flow from source to target and back.
            binding.Mode = BindingMode.TwoWay;

            BindingOperations.SetBinding(target, property, binding);
        }

        /// <summary>
        /// With no Path the binding resolves to the source object itself, read once.
        /// </summary>
        public static Binding CreateBinding<TSource>(this TSource source)
        {
            Contract.RequiresNotNull(source, "source");

            return new Binding()
            {
                Mode = BindingMode.OneTime,
                Source = source
            };
        }

        public static Binding CreateBinding<TSource>(this TSource source, Expression<Func<TSource, object>> path)
        {
            Contract.RequiresNotNull(source, "source");
            Contract.RequiresNotNull(path, "path");

            Type propertyType;
            // The returned string becomes the WPF property path, and propertyType receives the
            // type the expression starts from; both are checked below before any Binding is built.
            var propertyPath = I18NHelper.ExpressionPath(path, false, out propertyType);

            if (string.IsNullOrEmpty(propertyPath))
            {
                throw new ArgumentException("The argument contains invalid Linq expression. Only property access is allowed.".NlsNeutral(), "path");
            }

            // The root type must be TSource or assignable to it; a null type is rejected the same
            // way and reported with a null name in the message.
            if (propertyType == null || !typeof(TSource).IsAssignableFrom(propertyType))
            {
                throw new ArgumentException(string.Format("The linq expression bases on {0} as the starting point for the expression. It must be based on {1}.".NlsNeutral(), propertyType != null ? propertyType.FullName : null, typeof(TSource).FullName), "path");
            }

            var result = new Binding(propertyPath)
            {
                Mode = BindingMode.OneTime,
                Source = source
            };

            return result;
        }

        /// <summary>
        /// Each lambda becomes one OneTime child binding on the same source, added in the given
        /// order. No Converter is set here, and WPF requires a Converter or StringFormat on a
        /// MultiBinding before it is applied.
        /// </summary>
        public static MultiBinding CreateBinding<TSource>(this TSource source, params Expression<Func<TSource, object>>[] paths)
        {
            Contract.RequiresNotNull(source, "source");
            Contract.CollectionMayNotContainNulls(paths, "paths");
            Contract.CollectionMustContainValues(paths, "paths");

            var multi = new MultiBinding();

            // Paths are validated one by one, and the first invalid one throws, so no partially
            // filled MultiBinding is returned.
            foreach (var path in paths)
            {
                Type propertyType;
                var propertyPath = I18NHelper.ExpressionPath(path, false, out propertyType);

                if (string.IsNullOrEmpty(propertyPath))
                {
                    throw new ArgumentException("The argument contains invalid Linq expression. Only property access is allowed.".NlsNeutral(), "path");
                }

                if (propertyType == null || !typeof(TSource).IsAssignableFrom(propertyType))
                {
                    throw new ArgumentException(string.Format("The linq expression bases on {0} as the starting point for the expression. It must be based on {1}.".NlsNeutral(), propertyType != null ? propertyType.FullName : null, typeof(TSource).FullName), "path");
                }

                var binding = new Binding(propertyPath)
                {
                    Mode = BindingMode.OneTime,
                    Source = source
                };

                multi.Bindings.Add(binding);
            }

            return multi;
        }

        /// <summary>
        /// Rebuilds the binding on property when it is a Binding that locates its source by
        /// RelativeSource FindAncestor. Unless forced, the rebuild happens only when the current
        /// expression failed to update the target.
        /// </summary>
        public static void ReEvaluateFindAncestorBindings(this FrameworkElement self, DependencyProperty property, bool forceReEvaluate = false)
        {
            Contract.RequiresNotNull(self, "self");
            Contract.RequiresNotNull(property, "property");

            var binding_expression = self.GetBindingExpression(property);

            if (binding_expression == null)
            {
                return;
            }

            // A MultiBinding or PriorityBinding gives null here, so the method returns without
            // doing anything.
            var relative_source = (binding_expression.ParentBindingBase as Binding)?.RelativeSource;

            if (relative_source == null || relative_source.Mode != RelativeSourceMode.FindAncestor)
            {
                return;
            }

            // Without forceReEvaluate, a binding whose status is anything other than
            // UpdateTargetError is left alone.
            if (!forceReEvaluate && binding_expression.Status != BindingStatus.UpdateTargetError)
            {
                return;
            }

            // The BindingBase is captured before ClearBinding removes the expression. Setting it
            // again creates a new expression that searches the ancestor chain again.
            var binding_base = binding_expression.ParentBindingBase;
            BindingOperations.ClearBinding(self, property);
            BindingOperations.SetBinding(self, property, binding_base);
        }

        public static void SetIcon(this System.Windows.Controls.MenuItem self, ImageSource icon)
        {
            Contract.RequiresNotNull(self, "self");

            MarkupExtensions.MenuItem.SetIconSource(self, icon);
        }

        /// <summary>
        /// A point is valid when neither coordinate is NaN or infinite.
        /// </summary>
        public static bool IsValid(this Point point)
        {
            return double.IsFinite(point.X) && double.IsFinite(point.Y);
        }

        public static Rect ToRect(this RECT rc)
        {
            return new Rect(rc.Left, rc.Top, rc.Width, rc.Height);
        }

        /// <summary>
        /// Cached once per type load; if a field is not found the value is null, and
        /// GetTaskScheduler then falls back to the unchanged current context.
        /// </summary>
        private static readonly FieldInfo PriorityField = typeof(System.Windows.Threading.DispatcherSynchronizationContext).GetField("_priority".NlsNeutral(), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);
        private static readonly FieldInfo DispatcherField = typeof(System.Windows.Threading.DispatcherSynchronizationContext).GetField("_dispatcher".NlsNeutral(), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);

        /// <summary>
        /// The scheduler is taken from SynchronizationContext.Current at call time, so the
        /// continuation runs on the calling thread's context. On a thread without a context,
        /// FromCurrentSynchronizationContext throws InvalidOperationException.
        /// </summary>
        public static Task ContinueOnCurrentThreadWith(this Task self, Action<Task> continuationAction)
        {
            return self.ContinueWith(continuationAction, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public static Task<TNewResult> ContinueOnCurrentThreadWith<TNewResult>(this Task self, Func<Task, TNewResult> continuationAction)
        {
            return self.ContinueWith(continuationAction, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public static Task ContinueOnCurrentThreadWith<TResult>(this Task<TResult> self, Action<Task<TResult>> continuationAction)
        {
            return self.ContinueWith(continuationAction, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public static Task<TNewResult> ContinueOnCurrentThreadWith<TResult, TNewResult>(this Task<TResult> self, Func<Task<TResult>, TNewResult> continuationAction)
        {
            return self.ContinueWith(continuationAction, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// The same as the overloads above, except that the continuation is queued through the
        /// dispatcher at the given priority.
        /// </summary>
        public static Task ContinueOnCurrentThreadWith<TResult>(this Task<TResult> self, System.Windows.Threading.DispatcherPriority priority, Action<Task<TResult>> continuationAction)
        {
            return self.ContinueWith(continuationAction, GetTaskScheduler(priority));
        }

        public static Task<TNewResult> ContinueOnCurrentThreadWith<TResult, TNewResult>(this Task<TResult> self, System.Windows.Threading.DispatcherPriority priority, Func<Task<TResult>, TNewResult> continuationAction)
        {
            return self.ContinueWith(continuationAction, GetTaskScheduler(priority));
        }

        /// <summary>
        /// Produces a scheduler bound to the current dispatcher but posting at the given priority,
        /// by briefly installing a new DispatcherSynchronizationContext. If the current context is
        /// not a dispatcher context, or it already uses that priority, the current context is used
        /// as is.
        /// </summary>
        private static TaskScheduler GetTaskScheduler(this System.Windows.Threading.DispatcherPriority priority)
        {
            var sc = SynchronizationContext.Current;
            var dispatcher_sc = sc as System.Windows.Threading.DispatcherSynchronizationContext;
            if (dispatcher_sc != null)
            {
                var pri = PriorityField?.GetValue(dispatcher_sc);
                if (pri != null && pri is System.Windows.Threading.DispatcherPriority)
                {
                    var orig = (System.Windows.Threading.DispatcherPriority)pri;
                    if (orig != priority)
                    {
                        var disp = DispatcherField?.GetValue(dispatcher_sc);
                        if (disp != null && disp is System.Windows.Threading.Dispatcher)
                        {
                            var d = (System.Windows.Threading.Dispatcher)disp;
                            // FromCurrentSynchronizationContext captures whatever context is
                            // current at that moment, so the swapped context only needs to live
                            // for this one call.
                            SynchronizationContext.SetSynchronizationContext(new System.Windows.Threading.DispatcherSynchronizationContext(d, priority));
                            try
                            {
                                return TaskScheduler.FromCurrentSynchronizationContext();
                            }
                            finally
                            {
                                // The finally restores the caller's original context even when
                                // scheduler creation throws, so the thread keeps its normal
                                // priority for later posts.
                                SynchronizationContext.SetSynchronizationContext(sc);
                            }
                        }
                    }
                }
            }

            return TaskScheduler.FromCurrentSynchronizationContext();
        }

        /// <summary>
        /// Find the service, which may be defined for any ancestor of <paramref name="control"/> in the visual tree. Return null, if no service host has been found. 
        /// </summary>
        public static IUiService FindUiService(this DependencyObject control)
        {
            // Walk the visual tree to find the service host.
            IUiServiceHost host = null;
            // The search starts with the parent, so control itself is never tested as a host.
            // Reaching the visual root, where GetParent returns null, ends the walk and yields
            // null.
            var target = control;
            while (host == null)
            {
                var parent = VisualTreeHelper.GetParent(target);
                if (parent == null)
                {
                    break;
                }
                target = parent;
                host = parent as IUiServiceHost;
            }

            return (host == null) ? null : host.UiService;
        }

        /// <summary>
        /// Return the first child within the visual tree, which is of type TDependencyObject.
        /// As an option a predicate can be used to find the "correct" child.
        /// </summary>
        /// <returns>A child element of the visual tree or null</returns>
        public static TDependencyObject GetChildOfType<TDependencyObject>(this DependencyObject control, Func<DependencyObject, bool> predicate = null) where TDependencyObject : DependencyObject
        {
            if (control == null)
            {
                return default(TDependencyObject);
            }

            // Depth-first, pre-order search. Each child is tested before its own descendants, and
            // a child's whole subtree is searched before its next sibling. For
            // root→[Grid→[Button1], Button2] with T = Button, Button1 is returned.
            for (int i = 0; i != VisualTreeHelper.GetChildrenCount(control); ++i)
            {
                var child = VisualTreeHelper.GetChild(control, i);

                if (predicate == null)
                {
                    // A child of the wanted type wins at once; otherwise its subtree is searched
                    // with the same rule.
                    var result = child as TDependencyObject ?? child.GetChildOfType<TDependencyObject>();
                    if (result != null)
                    {
                        return result;
                    }
                }
                else
                {
                    // The predicate is applied only to nodes of type TDependencyObject. A typed
                    // node that fails it is skipped, but its descendants are still searched.
                    var dep_obj = child as TDependencyObject;
                    if (dep_obj != null && predicate(dep_obj))
                    {
                        return dep_obj;
                    }

                    var grand_child = child.GetChildOfType<TDependencyObject>(predicate);
                    if (grand_child != null)
                    {
                        return grand_child;
                    }
                }
            }

            return null;
        }


        public static Color ToColor(this Model.CoreModel.Entity entity)
        {
            // A null entity or a missing color definition yields Transparent. Otherwise the
            // foreground value is used, not the background one.
            if (entity == null || entity.ColorDefinition == null)
            {
                return Colors.Transparent;
            }

            var rgb_color_value = entity.ColorDefinition.ForgroundColorValue;
            // FromRgb sets alpha to 255, so any defined color is fully opaque.
            return Color.FromRgb(rgb_color_value.Red, rgb_color_value.Green, rgb_color_value.Blue);
        }

        public static Color ForegroundToColor(this Model.CoreModel.ColorDefinition colorDefinition)
        {
            if (colorDefinition == null)
            {
                return Colors.Transparent;
            }

            RgbColorValue rgb_color_value = colorDefinition.ForgroundColorValue;
            return Color.FromRgb(rgb_color_value.Red, rgb_color_value.Green, rgb_color_value.Blue);
        }

        public static Color BackgroundToColor(this Model.CoreModel.ColorDefinition colorDefinition)
        {
            if (colorDefinition == null)
            {
                return Colors.Transparent;
            }

            RgbColorValue rgb_color_value = colorDefinition.BackgroundColorValue;
            return Color.FromRgb(rgb_color_value.Red, rgb_color_value.Green, rgb_color_value.Blue);
        }

        public static Color ToColor(this string hexString)
        {
            // Null, empty and whitespace-only strings all map to Transparent without calling the
            // converter.
            if (hexString == null || hexString.Trim().Length == 0)
            {
                return Colors.Transparent;
            }

            Color color = Colors.Transparent;

            try
            {
                // ColorConverter accepts named colors and "#"-prefixed hex forms such as "#FF0000"
                // or "#80FF0000". Any exception is swallowed, so malformed input also returns
                // Transparent.
                color = (Color)ColorConverter.ConvertFromString(hexString);
            }
            catch (Exception)
            {
            }

            return color;
        }

        public static bool TryToSetFocus(this UIElement element)
        {
            if (element == null)
            {
                return false;
            }

            // Focus returns false when the element cannot take keyboard focus, for example when it
            // is not focusable or not visible.
            return element.Focus();
        }
    }
}
