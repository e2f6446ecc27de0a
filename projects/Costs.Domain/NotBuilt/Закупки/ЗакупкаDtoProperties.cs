/*
 * Keeps a set of ЗакупкаDto property names; the static constructor seeds the shared All instance
 * from ReflectionHelper.GetAllRWPropertyNames.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

namespace Costs.Domain.Закупки
{
  public class ЗакупкаDtoProperties
  {
    private static ЗакупкаDtoProperties all;

    static ЗакупкаDtoProperties()
    {
      all = new ЗакупкаDtoProperties();
      var names = ReflectionHelper.GetAllRWPropertyNames<ЗакупкаDto>();
      all.Names = names;
    }

    public IEnumerable<string> Names
    {
      get => names.ToArray();
      // Replaces the whole set, collapsing duplicate names.
      set => this.names = new HashSet<string>(value);
    }

    public static ЗакупкаDtoProperties All => all;

    public bool Contains(string name) => this.names.Contains(name);
    /// <summary>
    /// Returns false if the name is already present; changes to All reach every caller.
    /// </summary>
    public bool Add(string name) => this.names.Add(name);

    private HashSet<string> names = new HashSet<string>();
  }
}
