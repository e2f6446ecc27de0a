/*
 * Stores MRU items in registry values named Item plus a number under a given key, each holding one
 * item serialized as JSON. Values with other names are left alone. The storage disposes the key in
 * its finalizer, so the key passed in belongs to this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Newtonsoft.Json;
using Mirivex.Clr;

namespace Mirivex.Controls.DXGrid
{
  public class MruRegistryStorage : IMruStorage
  {
    private readonly RegistryKey _regKey;
    private readonly Regex _regex = new Regex(@"^Item\d+$", RegexOptions.Compiled);

    public MruRegistryStorage(RegistryKey regKey)
    {
      _regKey = regKey;
    }

    ~MruRegistryStorage()
    {
      _regKey.Dispose();
    }

    public void Save(IEnumerable<MruItem> items)
    {
      // Old Item values are deleted first, so saving a shorter list leaves no stale entries
      // behind.
      foreach (var name in _regKey.GetValueNames().WithEnumerable().Where(x => _regex.IsMatch(x)).ToList())
      {
        _regKey.DeleteValue(name, false);
      }

      int index = 0;
      foreach (var mruItem in items.WithEnumerable())
      {
        // The numbering follows the input order. Load returns items in the registry's name order,
        // and MruManager re-sorts them by timestamp.
        _regKey.SetValue($"Item{index}", JsonConvert.SerializeObject(mruItem), RegistryValueKind.String);
        ++index;
      }
    }

    public IEnumerable<MruItem> Load()
    {
      // The query is lazy, so the registry reads and JSON parsing happen only when the result is
      // enumerated.
      return
        _regKey.GetValueNames().WithEnumerable().Where(x => _regex.IsMatch(x)).
          Select(x => Convert.ToString(_regKey.GetValue(x, null))).Select(
            JsonConvert.DeserializeObject<MruItem>);
    }
  }
}
