/*
 * Runs several uniqueness checks against one repository as a single validator, optionally gated by
 * one precondition. Each AddUniqueCondition call builds its own УникальностьValidator that shares
 * the repository and the null-handling flag. Validate merges their results in the order they were
 * added.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Mirivex.Clr.Standard;

namespace Mirivex.Domain
{
    public class CompoundУникальностьValidator<T> : IDomainValidator<T> where T : class, IEntity
    {
        private readonly IRepository<T> _repository;
        private readonly bool _allNullsAllowed;
        private readonly IList<УникальностьValidator<T>> _list;
        /// <summary>
        /// Holds at most one precondition; a later AddPreCondition call replaces the earlier one
        /// rather than combining with it.
        /// </summary>
        private Func<T, bool> _precondition;

        public CompoundУникальностьValidator(IRepository<T> repository, bool allNullsAllowed)
        {
            _repository = repository;
            _allNullsAllowed = allNullsAllowed;
            _list = new List<УникальностьValidator<T>>();
        }

        public CompoundУникальностьValidator<T> AddUniqueCondition(
           Func<T, string> уникальностьWarningMessageBuilder,
            params Expression<Func<T, object>>[] uniqueMembers)
        {
            var validator = new УникальностьValidator<T>(уникальностьWarningMessageBuilder, _repository, _allNullsAllowed, uniqueMembers);
            _list.Add(validator);
            return this;
        }

        public CompoundУникальностьValidator<T> AddPreCondition(Func<T, bool> precondition)
        {
            _precondition = precondition;
            return this;
        }

        private Func<T, bool> GetPrecondition()
        {
            // With no precondition set, every object passes, so all uniqueness checks run.
            return _precondition ?? (x => true);
        }

        public ValidationResult Validate(T obj, IUnitOfWork uow)
        {
            var result = new ValidationResult();
            // When the precondition is false, the result comes back with nothing added from any
            // uniqueness check.
            if (GetPrecondition()(obj))
            {
                foreach (var v in _list)
                    result.AddFromAnotherValidationResult(v.Validate(obj, uow));
            }
            return result;
        }
    }
}
