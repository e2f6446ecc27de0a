/*
 * Turns a lambda written against the placeholder types TypeMarker1 to TypeMarker3 into the same
 * lambda over types known only at run time. The constructor pairs each marker with a real type.
 * CreateExpression then walks the body and parameters, and each override rebuilds a node whose
 * type, method, constructor or type test mentions a marker, using the two Replace helpers.
 * Parameters are cached per instance, so every reference to one lambda parameter becomes the same
 * new ParameterExpression, which the rebuilt lambda needs in order to bind them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Mirivex.Clr
{
    /// <summary>
    /// Stand-in types written in an expression in place of generic arguments that are known only
    /// at run time (see ReflectionHelper.CallMyGenericMethod).
    /// </summary>
    public sealed class TypeMarker1 { }

    /// <summary>
    /// Markers for a second and a third generic argument.
    /// </summary>
    public sealed class TypeMarker2 { }

    public sealed class TypeMarker3 { }

    /// <summary>
    /// Rewrites an expression so that every use of a marker type (as a generic argument of a
    /// called method or of a type, in a conversion, a default value or a constant null) becomes the
    /// real type paired with it.
    /// </summary>
    public class GenericMethodBuilderExpressionVisitor : ExpressionVisitor
    {
        /// <summary>
        /// Marker to real type; a type absent from the map is kept as written.
        /// </summary>
        private readonly Dictionary<Type, Type> _map;

        public GenericMethodBuilderExpressionVisitor(Type[] markers, Type[] types)
        {
            // Zip pairs by position and stops at the shorter array; ToDictionary throws when a
            // marker is given twice.
            _map = markers.Zip(types, (m, t) => new { m, t }).ToDictionary(x => x.m, x => x.t);
        }

        /// <summary>
        /// The same lambda with the markers replaced; its return type follows the rewritten body,
        /// boxed to object when the lambda returned object.
        /// </summary>
        public LambdaExpression CreateExpression(LambdaExpression function)
        {
            // The body is visited first, so parameters met there are created and cached, and the
            // list below gets the very same objects from the cache.
            var body = Visit(function.Body);
            // Example: for Expression<Func<object>> () => new TypeMarker1() with TypeMarker1
            // mapped to string, the body becomes of type string, and the Convert keeps the lambda
            // returning object.
            if (function.ReturnType == typeof(object) && body.Type != typeof(object))
                body = Expression.Convert(body, typeof(object));
            var parameters = function.Parameters.Select(p => (ParameterExpression)Visit(p)).ToArray();
            return Expression.Lambda(body, parameters);
        }

        /// <summary>
        /// Example: List&lt;TypeMarker1[]&gt; with TypeMarker1 mapped to int: the argument is an
        /// array, its element becomes int, giving int[], and List&lt;int[]&gt; is built.
        /// </summary>
        private Type Replace(Type type)
        {
            if (type == null)
                return null;
            if (_map.TryGetValue(type, out var real))
                return real;
            if (type.IsArray)
            {
                var element = Replace(type.GetElementType());
                // Rank 1 uses MakeArrayType() because MakeArrayType(1) gives a multidimensional
                // type, not T[].
                return type.GetArrayRank() == 1 ? element.MakeArrayType() : element.MakeArrayType(type.GetArrayRank());
            }
            // When no argument changes, the same Type object is returned, so callers can compare
            // by reference.
            if (type.IsGenericType && !type.IsGenericTypeDefinition)
            {
                var args = type.GetGenericArguments();
                var newArgs = args.Select(Replace).ToArray();
                if (!args.SequenceEqual(newArgs))
                    return type.GetGenericTypeDefinition().MakeGenericType(newArgs);
            }
            return type;
        }

        private MethodInfo Replace(MethodInfo method)
        {
            if (method == null)
                return null;
            var declaring = method.DeclaringType;
            var newDeclaring = Replace(declaring);
            if (newDeclaring != declaring)
            {
                // A method of a constructed generic type: the same method (same metadata token) on
                // the new type.
                var genericArgs = method.IsGenericMethod ? method.GetGenericArguments() : null;
                // Methods of every construction of one generic type share the definition's
                // metadata token; First throws if none matches.
                method = newDeclaring.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .First(m => m.MetadataToken == method.MetadataToken);
                // The old generic arguments may still hold markers; they are replaced just below.
                if (genericArgs != null)
                    method = method.MakeGenericMethod(genericArgs);
            }
            if (!method.IsGenericMethod)
                return method;
            var args = method.GetGenericArguments();
            var newArgs = args.Select(Replace).ToArray();
            return args.SequenceEqual(newArgs) ? method : method.GetGenericMethodDefinition().MakeGenericMethod(newArgs);
        }

        /// <summary>
        /// Lives as long as the visitor, so a second CreateExpression call reuses parameters cached
        /// by the first.
        /// </summary>
        private readonly Dictionary<ParameterExpression, ParameterExpression> _parameters =
            new Dictionary<ParameterExpression, ParameterExpression>();

        protected override Expression VisitParameter(ParameterExpression node)
        {
            if (_parameters.TryGetValue(node, out var replaced))
                return replaced;
            var type = Replace(node.Type);
            // A parameter whose type mentions no marker is kept as is.
            replaced = type == node.Type ? node : Expression.Parameter(type, node.Name);
            _parameters[node] = replaced;
            return replaced;
        }

        protected override Expression VisitLambda<T>(Expression<T> node)
        {
            var body = Visit(node.Body);
            var parameters = node.Parameters.Select(p => (ParameterExpression)Visit(p));
            // No delegate type is given, so it is inferred from the new parameters and body:
            // Func<TypeMarker1, bool> becomes Func<int, bool> when TypeMarker1 maps to int.
            return Expression.Lambda(body, node.Name, node.TailCall, parameters);
        }

        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            var instance = Visit(node.Object);
            var args = node.Arguments.Select(Visit).ToArray();
            var method = Replace(node.Method);
            // A static call has a null instance, and Visit returns null for it.
            return Expression.Call(instance, method, args);
        }

        protected override Expression VisitUnary(UnaryExpression node)
        {
            var operand = Visit(node.Operand);
            var type = Replace(node.Type);
            // A conversion that now has the same type as its operand is dropped; TypeAs is always
            // rebuilt with the new type.
            if (node.NodeType == ExpressionType.Convert || node.NodeType == ExpressionType.ConvertChecked
                || node.NodeType == ExpressionType.TypeAs)
                return operand.Type == type && node.NodeType != ExpressionType.TypeAs
                    ? operand
                    : Expression.MakeUnary(node.NodeType, operand, type);
            // Other unary kinds rebuild only with the new operand.
            return node.Update(operand);
        }

        protected override Expression VisitDefault(DefaultExpression node)
        {
            return Expression.Default(Replace(node.Type));
        }

        protected override Expression VisitConstant(ConstantExpression node)
        {
            var type = Replace(node.Type);
            // Only a value that fits the real type, such as null, can be retyped.
            return type == node.Type ? node : Expression.Constant(node.Value, type);
        }

        protected override Expression VisitTypeBinary(TypeBinaryExpression node)
        {
            var operand = Visit(node.Expression);
            return node.NodeType == ExpressionType.TypeIs
                ? Expression.TypeIs(operand, Replace(node.TypeOperand))
                : Expression.TypeEqual(operand, Replace(node.TypeOperand));
        }

        protected override Expression VisitNew(NewExpression node)
        {
            var args = node.Arguments.Select(Visit).ToArray();
            var type = Replace(node.Type);
            if (type == node.Type)
                return node.Update(args);
            // A value type created without a constructor, as new T() of a struct.
            if (node.Constructor == null)
                return Expression.New(type);
            // The constructor is looked up by the exact types of the rewritten arguments.
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, args.Select(a => a.Type).ToArray(), null);
            return Expression.New(ctor, args);
        }
    }
}
