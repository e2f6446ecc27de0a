/*
 * Keeps at most seven recent file names in memory, newest first. Entries are loaded from an
 * IMruStorage at construction or on request, and the whole list is saved back after every Push or
 * Delete.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

namespace Mirivex.Controls.DXGrid
{
  public class MruManager
  {
    private readonly IMruStorage _storage;
    private readonly IDateTimeSource _dateTimeSource;
    private IList<MruItem> _cache;
    public const int Capacity = 7;

    public MruManager(IMruStorage storage, IDateTimeSource dateTimeSource)
    {
      _storage = storage;
      _dateTimeSource = dateTimeSource;
      ReloadCache();
    }

    private void ReloadCache()
    {
      _cache = _storage.Load().WithEnumerable().ToList();
      CutByCapacity();
    }

    private void CutByCapacity()
    {
      // Entries are sorted by timestamp, newest first, and cut to Capacity. With eight entries
      // after a Push, the oldest is dropped.
      _cache = _cache.OrderByDescending(x => x.TimeStamp).Take(Capacity).ToList();
    }

    public IEnumerable<MruItem> GetMruList(bool reload = false)
    {
      if (reload)
      {
        ReloadCache();
      }
      // This returns the cache list itself, which Push and Delete later replace.
      return _cache;
    }

    public void Push(string fileName)
    {
      // Every existing entry with the same name is removed, so the file appears once, with the new
      // timestamp.
      for (int i = _cache.Count - 1; i >= 0; i--)
      {
        if (_cache[i].FileName == fileName)
        {
          _cache.RemoveAt(i);
        }
      }
      _cache.Add(new MruItem { FileName = fileName, TimeStamp = _dateTimeSource.GetDateTime() });
      CutByCapacity();
      _storage.Save(_cache);
    }

    public void Delete(string fileName)
    {
      for (int i = _cache.Count - 1; i >= 0; i--)
      {
        if (_cache[i].FileName == fileName)
        {
          _cache.RemoveAt(i);
        }
      }
      // The list is sorted and saved even when no entry matched.
      CutByCapacity();
      _storage.Save(_cache);
    }
  }
}
