/*
 * Checks the compound uniqueness validator against a list-backed repository. A condition over
 * several properties reports a new entity whose values all match a stored one. It passes the
 * stored entity itself, a differing value, and entities whose values are all null when nulls are
 * allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Mirivex.Domain;
using Xunit;

namespace Costs.Tests.Mirivex
{
    public class UniquenessValidatorTests
    {
        private class Item : EntityImpl
        {
            public string Code { get; set; }
            public int Year { get; set; }
        }

        /// <summary>In-memory store, enough for the validator's queries.</summary>
        private class ListRepository : IRepository<Item>
        {
            public readonly List<Item> Items = new List<Item>();
            public Item Get(IUnitOfWork uow, int id) => Items.FirstOrDefault(x => x.Id == id);
            public Item Get(IUnitOfWork uow, Expression<Func<Item, bool>> where) => Items.FirstOrDefault(where.Compile());
            public IList<Item> GetAll(IUnitOfWork uow) => Items;
            /// <summary>
            /// Offset is applied before limit. A null offset skips nothing and a null limit takes
            /// everything, so paged and unpaged queries both work on the plain list.
            /// </summary>
            public IList<Item> GetAll(IUnitOfWork uow, Expression<Func<Item, bool>> where, int? limit = null, int? offset = null)
                => Items.Where(where.Compile()).Skip(offset ?? 0).Take(limit ?? int.MaxValue).ToList();
            public int GetCount(IUnitOfWork uow) => Items.Count;
            public void Add(IUnitOfWork uow, Item entity) => Items.Add(entity);
            public void Delete(IUnitOfWork uow, Item entity) => Items.Remove(entity);
            public Item SaveOrUpdateDetached(IUnitOfWork uow, Item entity) => entity;
            public IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, Item entity) => Enumerable.Empty<DependencyChain>();
        }

        [Fact]
        public void CompoundValidator_ReportsAnotherEntityWithTheSameValues()
        {
            var repository = new ListRepository();
            repository.Items.Add(new Item { Id = 1, Code = "A1", Year = 2025 });
            // The message factory receives the entity being checked, so the text names the
            // candidate's own code. Code and Year form one condition and are matched together.
            var validator = new CompoundУникальностьValidator<Item>(repository, allNullsAllowed: true)
                .AddUniqueCondition(x => "Код " + x.Code + " уже есть", x => x.Code, x => x.Year);
            var uow = new DummyUoW();

            // The candidate has no Id set, so it counts as a different entity from the stored Item
            // 1 even though its Code and Year are the same.
            var duplicate = validator.Validate(new Item { Code = "A1", Year = 2025 }, uow);
            Assert.True(duplicate.HasErrors());
            Assert.Contains("Код A1 уже есть", duplicate.ErrorsToString());

            // The stored entity itself, another year, and an entity with no values pass.
            Assert.False(validator.Validate(repository.Items[0], uow).HasErrors());
            Assert.False(validator.Validate(new Item { Code = "A1", Year = 2026 }, uow).HasErrors());
            // The stored Item 2 and the new candidate both have a null Code. The test expects
            // that, with allNullsAllowed passed as true, such all-null matches are not reported.
            repository.Items.Add(new Item { Id = 2 });
            Assert.False(new CompoundУникальностьValidator<Item>(repository, true)
                .AddUniqueCondition(x => "", x => x.Code).Validate(new Item(), uow).HasErrors());
        }
    }
}
