using System;
using System.Linq.Expressions;

namespace Mirivex.Clr
{
    /// <summary>
    /// Name of the member a lambda reads, for binding by field name: Field.GetName&lt;Row&gt;(x =&gt; x.Id)
    /// gives "Id"; a nested access x =&gt; x.A.B gives "A.B".
    /// </summary>
    public static class Field
    {
        public static string GetName<T>(Expression<Func<T, object>> accessor) => GetName((LambdaExpression)accessor);

        public static string GetName<T, TField>(Expression<Func<T, TField>> accessor) => GetName((LambdaExpression)accessor);

        private static string GetName(LambdaExpression accessor)
        {
            var body = accessor.Body;
            // Value-type members come wrapped in a conversion to object.
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
                body = unary.Operand;
            var member = body as MemberExpression ?? throw new ArgumentException("The expression must read a field or property: " + accessor, nameof(accessor));
            var parent = member.Expression as MemberExpression;
            return parent == null ? member.Member.Name : GetName(Expression.Lambda(parent, accessor.Parameters)) + "." + member.Member.Name;
        }
    }
}
