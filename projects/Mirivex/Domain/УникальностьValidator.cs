/*
 * Rejects an entity when another stored entity already has the same values in a chosen set of
 * members, by turning those members into one query condition. Validate reads the current values
 * from the object and, unless all of them are empty and that is allowed, joins "other Id" and
 * "member equals value" clauses into a single lambda. It then asks the repository for at most one
 * matching row. The member expressions given to the constructor are shared, read-only state used
 * by both the query and the default message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Mirivex.Clr.Standard;

namespace Mirivex.Domain
{
    /// <summary>
    /// Uniqueness check: an error when another stored entity (another Id) has the same values in
    /// all the given members. With the flag set, an entity whose members are all empty (null or
    /// blank text) is not checked, so any number of such entities may exist.
    /// </summary>
    public class УникальностьValidator<T> : IDomainValidator<T> where T : class, IEntity
    {
        private readonly IRepository<T> _repository;
        private readonly bool _allNullsAllowed;
        private readonly Func<T, string> _messageBuilder;
        private readonly Expression<Func<T, object>>[] _uniqueMembers;

        /// <summary>
        /// The notDeleted argument is passed on as the all-empty flag, and the message comes from
        /// DefaultMessage.
        /// </summary>
        public УникальностьValidator(IRepository<T> repository, bool notDeleted, params Expression<Func<T, object>>[] uniqueMembers)
            : this(repository, notDeleted, (string)null, uniqueMembers)
        {
        }

        /// <summary>
        /// A null message falls back to DefaultMessage; any other text becomes a fixed message used
        /// for every entity.
        /// </summary>
        public УникальностьValidator(IRepository<T> repository, bool notDeleted, string message, params Expression<Func<T, object>>[] uniqueMembers)
            : this(message == null ? (Func<T, string>)null : x => message, repository, notDeleted, uniqueMembers)
        {
        }

        public УникальностьValidator(Func<T, string> messageBuilder, IRepository<T> repository, bool allNullsAllowed, params Expression<Func<T, object>>[] uniqueMembers)
        {
            _repository = repository;
            _allNullsAllowed = allNullsAllowed;
            _messageBuilder = messageBuilder ?? DefaultMessage;
            _uniqueMembers = uniqueMembers;
        }

        /// <summary>
        /// Needs at least one member. With an empty member list and the flag set, the all-empty
        /// test passes and no error is reported; without the flag, reading the first member's
        /// parameter throws.
        /// </summary>
        public ValidationResult Validate(T obj, IUnitOfWork uow)
        {
            var result = new ValidationResult();
            // Boxing to object wraps value-type members in Convert, as in x => (object)x.Номер;
            // stripping it leaves the typed member that the equality clause compares.
            var bodies = _uniqueMembers.Select(m => StripConvert(m.Body)).ToArray();
            // Values come from running the compiled lambdas on the checked object, not from the
            // store.
            var values = _uniqueMembers.Select(m => ValueOf(m, obj)).ToArray();

            // With members (ИКЗ, Номер) and values (null, "  "), both count as empty, so with the
            // flag set the check passes without a query.
            if (_allNullsAllowed && values.All(IsEmpty))
                return result;

            // x => x.Id != obj.Id && x.M1 == v1 && ... , so the store can run it as a query.
            var parameter = _uniqueMembers[0].Parameters[0];
            // Leaving out the object's own Id keeps an already-saved entity from matching itself.
            Expression condition = Expression.NotEqual(
                Expression.PropertyOrField(parameter, nameof(IEntity.Id)),
                Expression.Constant(obj.Id));
            for (var i = 0; i < bodies.Length; i++)
            {
                // Each lambda has its own parameter, so every body is rebased onto the first
                // lambda's parameter so that the combined lambda uses one parameter.
                var body = new ParameterReplacer(_uniqueMembers[i].Parameters[0], parameter).Visit(bodies[i]);
                // The constant takes the member's own type, so Equal compares like types once the
                // Convert has been stripped.
                var value = Expression.Constant(values[i], body.Type);
                condition = Expression.AndAlso(condition, Expression.Equal(body, value));
            }

            var where = Expression.Lambda<Func<T, bool>>(condition, parameter);
            // A limit of 1 is enough because a single match already breaks uniqueness.
            if (_repository.GetAll(uow, where, 1).Any())
                result.AddError(_messageBuilder(obj));
            return result;
        }

        private string DefaultMessage(T obj)
        {
            // A member access such as x => x.Контракт.ИКЗ gives its last member name, "ИКЗ"; any
            // other body is shown as its full expression text.
            var names = _uniqueMembers.Select(m => StripConvert(m.Body) is MemberExpression me ? me.Member.Name : m.Body.ToString());
            return string.Format("Нарушена уникальность: запись с такими значениями полей ({0}) уже существует",
                string.Join(", ", names));
        }

        // A member reached through an unset reference (x => x.Контракт.ИКЗ with no contract) has no value.
        private static object ValueOf(Expression<Func<T, object>> member, T obj)
        {
            try
            {
                // Compiled again on each call; exceptions other than NullReferenceException still
                // propagate to the caller.
                return member.Compile()(obj);
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        private static bool IsEmpty(object value)
        {
            // Whitespace-only text counts as empty; 0, false and other default values do not.
            return value == null || value is string s && string.IsNullOrWhiteSpace(s);
        }

        private static Expression StripConvert(Expression e)
        {
            // Loops so that nested conversions are all removed.
            while (e.NodeType == ExpressionType.Convert || e.NodeType == ExpressionType.ConvertChecked)
                e = ((UnaryExpression)e).Operand;
            return e;
        }

        /// <summary>
        /// Swaps one parameter object for another, matching by reference, and leaves every other
        /// node as it is.
        /// </summary>
        private class ParameterReplacer : ExpressionVisitor
        {
            private readonly ParameterExpression _from;
            private readonly ParameterExpression _to;

            public ParameterReplacer(ParameterExpression from, ParameterExpression to)
            {
                _from = from;
                _to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return node == _from ? _to : node;
            }
        }
    }
}
