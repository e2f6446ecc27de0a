/*
 * Keeps a read-only reference book of elements in memory, stored in a dictionary under a key
 * chosen by the configurator and also in a LuceneStorage for full-text search. The configurator
 * sets up the storage fields in the constructor and builds the query for each search. LoadDocs
 * must run before any search or GetChildren call, because it fills the dictionary, builds the
 * parent lookup and commits the storage. The storage returns keys as search hits, and each key is
 * turned back into its element through the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.LuceneSearch;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Tools.Core.ReadonlyСправочники
{
 public class SearchableСправочник<T> : ISearchableСправочник where T : class, IЭлементСправочника
 {
  private readonly LuceneStorage<T> _storage = new LuceneStorage<T>();
  private readonly Dictionary<string, T> _elementsDictionary = new Dictionary<string, T>();
  private readonly ISearchableСправочникConfigurator<T> _configurator;
  /// <summary>
  /// Stays null until LoadDocs runs, so GetChildren needs LoadDocs to have been called first.
  /// </summary>
  private ILookup<string, T> _elementParentsDictionary;

  public SearchableСправочник(ISearchableСправочникConfigurator<T> configurator)
  {
   configurator.ConfigureStorage(_storage);
   _configurator = configurator;
  }

  public void LoadDocs(IEnumerable<T> elements)
  {
   foreach (var element in elements)
   {
    // Dictionary.Add throws on a duplicate key, which stops the load with the earlier elements
    // already added to both stores.
    _elementsDictionary.Add(_configurator.GetKeyValue(element), element);
    _storage.Add(element);
   }
   // Groups elements by parent code and skips those whose КодРодителя is null or empty. It is
   // rebuilt from every value in the dictionary, so a second LoadDocs call also covers elements
   // from earlier loads.
   _elementParentsDictionary = _elementsDictionary.Values.Where(x => !string.IsNullOrEmpty(x.КодРодителя)).ToLookup(x => x.КодРодителя);
   _storage.Commit();
  }

  public IList<IЭлементСправочника> Search(string queryText, int limit)
  {
   return SearchСправочник(queryText, limit).Cast<IЭлементСправочника>().ToList();
  }

  public IEnumerable<T> SearchСправочник(string queryText, int limit)
  {
   queryText = ReplaceBadSymbols(queryText);
   var query = _storage.CreateQuery();
   _configurator.ConfigureQuery(query, queryText);
   // Each hit is a key that is looked up in the dictionary. ToList materializes the results, so
   // the caller gets a fixed list and not a lazy query.
   return _storage.SearchDocs(query, limit).Select(x => _elementsDictionary[x]).ToList();
  }

  /// <summary>
  /// Removes characters that have special meaning in Lucene query syntax, so user text cannot form
  /// operators. For example, "a-b (c)!" becomes "ab c".
  /// </summary>
  private static string ReplaceBadSymbols(string queryText)
  {
   queryText = queryText.Replace("\\", "");
   queryText = queryText.Replace("\"", "");
   queryText = queryText.Replace(":", "");
   queryText = queryText.Replace("?", "");
   queryText = queryText.Replace("*", "");
   queryText = queryText.Replace("~", "");
   queryText = queryText.Replace("[", "");
   queryText = queryText.Replace("]", "");
   queryText = queryText.Replace("^", "");
   queryText = queryText.Replace("+", "");
   queryText = queryText.Replace("-", "");
   queryText = queryText.Replace("&", "");
   queryText = queryText.Replace("|", "");
   queryText = queryText.Replace("(", "");
   queryText = queryText.Replace(")", "");
   queryText = queryText.Replace("{", "");
   queryText = queryText.Replace("}", "");
   queryText = queryText.Replace("!", "");
   return queryText;
  }

  public IEnumerable<IЭлементСправочника> GetAll()
  {
   return _elementsDictionary.Values.ToList();
  }

  public IEnumerable<IЭлементСправочника> GetChildren(string код)
  {
   // A code with no children gives an empty sequence.
   if (!_elementParentsDictionary.Contains(код))
    return Enumerable.Empty<IЭлементСправочника>();
   return _elementParentsDictionary[код];
  }

  public IЭлементСправочника GetЭлемент(string код)
  {
   // Returns null when no element has this key.
   return _elementsDictionary.TryGetValue(код, out var element) ? element : null;
  }
 }
}
