/*
 * Combines several single-value sources into one source whose value is a collection. A read
 * collects each source's value in order, drops items that fail the item filter, then applies the
 * collection filter. A write runs the same filters over the incoming collection and hands the
 * resulting elements to the sources by position. A ValueChanged from any child is raised again as
 * this source's ValueChanged, except during a write. During a write the shared EventsGuard
 * suppresses those events, so only one ValueSet fires, after the write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Controls;
using Mirivex.Clr;

namespace Mirivex.UICommon
{
  public partial class AggregatedDataSource<T> : IDataSource<ICollection<T>>, IObservableValueSource<ICollection<T>>
  {
    private readonly List<IDataSource<T>> _dataSources = new List<IDataSource<T>>();
    private Predicate<T> _itemFilter = x => true;
    private Func<IEnumerable<T>, IEnumerable<T>> _collectionFilter = x => x;
    private EventsGuard _eventsGuard = new EventsGuard();

    public AggregatedDataSource(params IDataSource<T>[] dataSources)
    {
      foreach (var ds in dataSources)
        Add(ds);
    }

    public AggregatedDataSource<T> ItemFilter(Predicate<T> itemFilter)
    {
      var currentFilter = _itemFilter;
      // Each call ANDs the new predicate onto the existing chain, and the earlier predicate runs
      // first and short-circuits. So calling DropNulls before a member check keeps nulls from
      // reaching that check.
      _itemFilter = (x)=> currentFilter(x) && itemFilter(x);
      return this;
    }

    public AggregatedDataSource<T> DropNulls()
    {
      return ItemFilter(x => x != null);
    }

    public AggregatedDataSource<T> CollectionFilter(Func<IEnumerable<T>, IEnumerable<T>> collectionFilter)
    {
      var currentFilter = _collectionFilter;
      // Collection filters compose in call order: the new filter receives the output of all the
      // earlier ones.
      _collectionFilter = (x) => collectionFilter(currentFilter(x));
      return this;
    }

    public ICollection<T> Value
    {
      get
      {
        var allSourceValues = _dataSources
          .Select(x => x.Value)
          .Where(x => _itemFilter(x))
          .ToList();

        return _collectionFilter(allSourceValues).ToList();
      }
      set
      {
        _eventsGuard.NoEvents(() => SetValue(value));

        // This runs after NoEvents has released the guard, so child events are no longer
        // suppressed here.
        ValueSet.InvokeHandler(this);

      }
    }

    private void SetValue(ICollection<T> value)
    {
      var filteredList = _collectionFilter(value.WithEnumerable().Where(x => _itemFilter(x)))
        .ToList();

      for (var i = 0; i < _dataSources.Count; i++)
      {
        var ds = _dataSources[i];
        // Positions line up. With three sources and a filtered list of two items, sources 0 and 1
        // get those items and source 2 gets default(T); any items beyond the source count are
        // dropped.
        var elemToSet = i < filteredList.Count ? filteredList[i] : default(T);
        ds.Value = elemToSet;
      }
    }

    public bool IsValid => true;

    public AggregatedDataSource<T> Add(IDataSource<T> source)
    {
      _dataSources.Add(source);
      source.ValueChanged += Source_ValueChanged;
      return this;
    }

    ICollection<T> IValueProvider<ICollection<T>>.Value => Value;

    public event EventHandler ValueSet;
    public event ValueActionHandler<ICollection<T>> ValueChanged;

    public void FireValueChanged()
    {
      ValueChanged?.Invoke(this, new ValueEventArgs<ICollection<T>>(ValueState<ICollection<T>>.Valid(Value)));
    }

    public void ShowUserValidationResult()
    {
      foreach (var ds in _dataSources)
        ds.ShowUserValidationResult();
    }

    private void Source_ValueChanged(object sender, ValueEventArgs<T> e)
    {
      if (_eventsGuard.EventsSupressed)
        return;

      FireValueChanged();
    }
  }
}
