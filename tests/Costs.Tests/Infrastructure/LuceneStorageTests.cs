/*
 * Checks the generic storage built on Lucene. Items are indexed with Код as the key and as an
 * untokenised string field, and Название as analysed text. They are then searched by phrase and by
 * exact term. The second test passes as long as Commit on an index with nothing added does not
 * throw.
 */
using System.Linq;
using Costs.LuceneSearch;
using Xunit;

namespace Costs.Tests.Infrastructure
{
    public class LuceneStorageTests
    {
        public class Item
        {
            public string Код { get; set; }
            public string Название { get; set; }
        }

        [Fact]
        public void Phrase_search_finds_inflected_russian_words_and_term_search_needs_the_exact_code()
        {
            var storage = new LuceneStorage<Item>()
                .SetKeyField(x => x.Код)
                .AddStringField(x => x.Код)
                .AddTextField(x => x.Название);
            storage.Add(new Item { Код = "21.20.10", Название = "Препараты лекарственные" });
            storage.Add(new Item { Код = "32.50.13", Название = "Инструменты и приспособления медицинские" });
            storage.Add(new Item { Код = "10.11.11", Название = "Мясо крупного рогатого скота" });
            storage.Commit();

            // The query words are in different forms from the stored name, so the single expected
            // hit depends on the text field's analysis reducing word forms to a common base.
            var byWord = storage.SearchDocs(storage.CreateQuery().Add("медицинский инструмент", LuceneStorage<Item>.QueryType.Phrase, x => x.Название), 10).ToList();
            var byCode = storage.SearchDocs(storage.CreateQuery().Add("10.11.11", LuceneStorage<Item>.QueryType.Term, x => x.Код), 10).ToList();
            // A prefix of a code is not a term on its own in a string field, so this term query
            // must find nothing.
            var none = storage.SearchDocs(storage.CreateQuery().Add("10.11", LuceneStorage<Item>.QueryType.Term, x => x.Код), 10).ToList();

            Assert.Equal(new[] { "32.50.13" }, byWord);
            Assert.Equal(new[] { "10.11.11" }, byCode);
            Assert.Empty(none);
        }

        [Fact]
        public void Commit_with_nothing_added_does_nothing()
        {
            var storage = new LuceneStorage<Item>().SetKeyField(x => x.Код).AddStringField(x => x.Код);

            storage.Commit();
        }
    }
}
