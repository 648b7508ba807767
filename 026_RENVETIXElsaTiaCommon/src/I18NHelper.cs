using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Turns property access lambdas into binding paths, so that paths are written as checked
    /// code instead of strings: s =&gt; s.Session.Project.Tags gives "Session.Project.Tags".
    /// Boxing conversions and "as" casts on the way are skipped; any other node (a method call,
    /// an indexer, a constant) makes the expression invalid.
    /// </summary>
    public static class I18NHelper
    {
        /// <summary>
        /// The dotted path of a property access lambda.
        /// </summary>
        /// <exception cref="ArgumentException">The lambda is not a plain property access chain.</exception>
        public static string ExpressionPath<TSource>(Expression<Func<TSource, object>> path)
            => ExpressionPath(path, true);

        /// <summary>
        /// The dotted path of a property access lambda; with <paramref name="throwOnError"/> false,
        /// an invalid lambda gives null instead of an exception.
        /// </summary>
        public static string ExpressionPath<TSource>(Expression<Func<TSource, object>> path, bool throwOnError)
            => ExpressionPath((LambdaExpression)path, throwOnError);

        /// <summary>
        /// The dotted path of a property access lambda on <paramref name="self"/>'s type.
        /// </summary>
        /// <exception cref="ArgumentException">The lambda is not a plain property access chain.</exception>
        public static string ExpressionPath<TSource>(this TSource self, Expression<Func<TSource, object>> path)
            => ExpressionPath(path, true);

        /// <summary>
        /// The dotted path of a property access lambda; with <paramref name="throwOnError"/> false,
        /// an invalid lambda gives null instead of an exception.
        /// </summary>
        public static string ExpressionPath(this LambdaExpression path, bool throwOnError)
            => ExpressionPath(path, throwOnError, out _);

        /// <summary>
        /// The dotted path of a property access lambda, and in <paramref name="rootType"/> the type
        /// of the lambda parameter that the path starts at; with <paramref name="throwOnError"/>
        /// false, an invalid lambda gives null (and a null type) instead of an exception.
        /// </summary>
        public static string ExpressionPath(this LambdaExpression path, bool throwOnError, out Type rootType)
        {
            var names = ExpressionPropertyNames(path, throwOnError, out rootType);
            return names == null ? null : string.Join(".", names);
        }

        /// <summary>
        /// The member names of a property access lambda from the parameter outwards:
        /// s =&gt; s.Session.Project gives "Session", "Project". <paramref name="rootType"/> is the
        /// type of the lambda parameter. With <paramref name="throwOnError"/> false, an invalid
        /// lambda gives null (and a null type) instead of an exception.
        /// </summary>
        public static string[] ExpressionPropertyNames(this LambdaExpression path, bool throwOnError, out Type rootType)
        {
            ArgumentNullException.ThrowIfNull(path);

            rootType = null;
            var names = new List<string>();
            var node = SkipConversions(path.Body);
            while (node is MemberExpression member && member.Expression != null)
            {
                names.Add(member.Member.Name);
                node = SkipConversions(member.Expression);
            }

            if (node is not ParameterExpression parameter)
            {
                if (throwOnError)
                {
                    throw new ArgumentException("The argument contains invalid Linq expression. Only property access is allowed.", nameof(path));
                }

                return null;
            }

            rootType = parameter.Type;
            names.Reverse();
            return names.ToArray();
        }

        private static Expression SkipConversions(Expression node)
        {
            while (node is UnaryExpression unary
                   && (unary.NodeType == ExpressionType.Convert
                       || unary.NodeType == ExpressionType.ConvertChecked
                       || unary.NodeType == ExpressionType.TypeAs))
            {
                node = unary.Operand;
            }

            return node;
        }
    }
}
