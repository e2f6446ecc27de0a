using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Fluent description of the fields of T a sheet can be imported into: each Bind... adds a field, and the calls that
    /// follow it (Description, RegexGuessRule, ConvertFunc) set up that last field.
    /// </summary>
    public class PropertyInfoListBuilder<T>
    {
        private PropertyInfo last;

        public PropertyInfoList InfoList { get; } = new PropertyInfoList();

        /// <summary>
        /// Adds to every field a rule matching a header equal to the field's name or description.
        /// </summary>
        public bool AddExactGuessRuleAutomatically { get; set; }

        public PropertyInfoListBuilder<T> BindString(Expression<Func<T, string>> member)
            => Add(member, DataType.String, ConvertHelper.ConvertToString);

        public PropertyInfoListBuilder<T> BindStringTrimmed(Expression<Func<T, string>> member, int? maxLength = null)
            => Add(member, DataType.String, x => ConvertHelper.ConvertToStringTrimmed(x, maxLength));

        public PropertyInfoListBuilder<T> BindDecimal(Expression<Func<T, decimal>> member)
            => Add(member, DataType.Decimal, x => ConvertHelper.ConvertToDecimal(x, CultureInfo.CurrentCulture));

        public PropertyInfoListBuilder<T> BindNullableDecimal(Expression<Func<T, decimal?>> member)
            => Add(member, DataType.Decimal, x => ConvertHelper.ConvertToNullableDecimal(x, CultureInfo.CurrentCulture));

        public PropertyInfoListBuilder<T> BindInt32(Expression<Func<T, int>> member)
            => Add(member, DataType.Integer, x => ConvertHelper.ConvertToInt32(x));

        public PropertyInfoListBuilder<T> BindNullableInt32(Expression<Func<T, int?>> member)
            => Add(member, DataType.Integer, x => ConvertHelper.ConvertToNullableInt32(x));

        public PropertyInfoListBuilder<T> BindNullableInt64(Expression<Func<T, long?>> member)
            => Add(member, DataType.Long, x => ConvertHelper.ConvertToNullableInt64(x));

        public PropertyInfoListBuilder<T> BindDate(Expression<Func<T, DateTime>> member)
            => Add(member, DataType.DateTime, x => ConvertHelper.ConvertToDateMainPatterns(x, CultureInfo.CurrentCulture));

        public PropertyInfoListBuilder<T> BindNullableDate(Expression<Func<T, DateTime?>> member)
            => Add(member, DataType.DateTime, x => ConvertHelper.ConvertToNullableDateMainPatterns(x, CultureInfo.CurrentCulture));

        public PropertyInfoListBuilder<T> BindBool(Expression<Func<T, bool>> member)
            => Add(member, DataType.Boolean, x => ConvertHelper.ConvertToBool(x));

        public PropertyInfoListBuilder<T> BindNullableBool(Expression<Func<T, bool?>> member)
            => Add(member, DataType.Boolean, x => ConvertHelper.ConvertToNullableBool(x));

        /// <summary>
        /// A field of any type; the cell is set as read unless a ConvertFunc follows.
        /// </summary>
        public PropertyInfoListBuilder<T> Bind<TProp>(Expression<Func<T, TProp>> member)
            => Add(member, DataType.Object, null);

        /// <summary>
        /// The element at the index of a collection field: the converted cell replaces that element, or is added when the
        /// collection is shorter.
        /// </summary>
        public PropertyInfoListBuilder<T> BindCollectionElement<TElement>(Expression<Func<T, ICollection<TElement>>> member, int index)
            => BindCollectionElement<ICollection<TElement>, TElement, TElement>(member, index);

        public PropertyInfoListBuilder<T> BindCollectionElement<TCollection, TElement, TValue>(Expression<Func<T, TCollection>> member, int index)
            where TCollection : ICollection<TElement>
        {
            var path = MemberPath.Of(member.Body);
            var getter = member.Compile();
            last = new PropertyInfo($"{string.Join(".", Array.ConvertAll(path, x => x.Name))}[{index}]", DataType.Object, null,
                (record, value) =>
                {
                    if (!(value is TElement element))
                        return;
                    var collection = getter((T)record);
                    if (collection is IList<TElement> list && index < list.Count)
                        list[index] = element;
                    else
                        collection.Add(element);
                });
            InfoList.Add(last);
            return this;
        }

        /// <summary>
        /// Adjusts the last field directly (e.g. the data type its column is guessed by).
        /// </summary>
        public PropertyInfoListBuilder<T> CustomBuild(Action<PropertyInfo> build)
        {
            build(last);
            return this;
        }

        /// <summary>
        /// A column that is recognised (by its rules) and imported into nothing.
        /// </summary>
        public PropertyInfoListBuilder<T> BindEmpty()
        {
            last = new PropertyInfo(null, DataType.Object, null, null);
            InfoList.Add(last);
            return this;
        }

        public PropertyInfoListBuilder<T> Description(string description)
        {
            last.Description = description;
            if (AddExactGuessRuleAutomatically && !string.IsNullOrEmpty(description))
                last.HeaderRules.Add(GuessRuleFactory.CreateExactRule(description));
            return this;
        }

        public PropertyInfoListBuilder<T> RegexGuessRule(string pattern, SearchLocation location = SearchLocation.Header)
        {
            (location == SearchLocation.Header ? last.HeaderRules : last.DataRules).Add(GuessRuleFactory.CreateRegexRule(pattern));
            return this;
        }

        /// <summary>
        /// A header rule whose match counts with the given relevance instead of 1, so a weaker hint loses to a stronger one.
        /// </summary>
        public PropertyInfoListBuilder<T> RegexGuessRule(string pattern, decimal relevance)
        {
            last.HeaderRules.Add(GuessRuleFactory.CreateRegexRule(pattern, relevance));
            return this;
        }

        public PropertyInfoListBuilder<T> ConvertFunc(Func<object, ConvertResult> convertFunc)
        {
            last.ConvertFunc = convertFunc;
            return this;
        }

        public PropertyInfoListBuilder<T> ConvertFunc(Func<object, string, IFormatProvider, ConvertResult> convertFunc)
        {
            last.FormatConvertFunc = convertFunc;
            return this;
        }

        private PropertyInfoListBuilder<T> Add<TProp>(Expression<Func<T, TProp>> member, DataType dataType, Func<object, ConvertResult> convertFunc)
        {
            var path = MemberPath.Of(member.Body);
            last = new PropertyInfo(string.Join(".", Array.ConvertAll(path, x => x.Name)), dataType, convertFunc, (record, value) => MemberPath.Set(path, record, value));
            if (AddExactGuessRuleAutomatically)
                last.HeaderRules.Add(GuessRuleFactory.CreateExactRule(last.Name));
            InfoList.Add(last);
            return this;
        }
    }

    /// <summary>
    /// Reads the chain of properties of a lambda such as x => x.A.B and sets its end on an object, creating the
    /// intermediate objects that are null.
    /// </summary>
    internal static class MemberPath
    {
        public static System.Reflection.PropertyInfo[] Of(Expression body)
        {
            var list = new System.Collections.Generic.List<System.Reflection.PropertyInfo>();
            var expression = body is UnaryExpression unary ? unary.Operand : body;
            while (expression is MemberExpression memberExpression)
            {
                var property = memberExpression.Member as System.Reflection.PropertyInfo
                               ?? throw new ArgumentException($"{memberExpression.Member.Name} is not a property");
                list.Insert(0, property);
                expression = memberExpression.Expression;
            }
            if (!(expression is ParameterExpression) || list.Count == 0)
                throw new ArgumentException($"Expected a property chain, got {body}");
            return list.ToArray();
        }

        public static void Set(System.Reflection.PropertyInfo[] path, object target, object value)
        {
            for (var i = 0; i < path.Length - 1; i++)
            {
                var next = path[i].GetValue(target);
                if (next == null)
                {
                    next = Activator.CreateInstance(path[i].PropertyType);
                    path[i].SetValue(target, next);
                }
                target = next;
            }
            var last = path[path.Length - 1];
            if (value == null && last.PropertyType.IsValueType && Nullable.GetUnderlyingType(last.PropertyType) == null)
                return;
            var type = Nullable.GetUnderlyingType(last.PropertyType) ?? last.PropertyType;
            if (value != null && !last.PropertyType.IsInstanceOfType(value))
            {
                try
                {
                    value = System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
                }
                catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
                {
                    return;
                }
            }
            last.SetValue(target, value);
        }
    }
}
