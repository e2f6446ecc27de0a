/*
 * Defines which ОплатаDto members form a payment's unique key. It serves as an equality comparer
 * for ОплатаDto, for example in dictionaries or Distinct, and Check reports required key members
 * left null. Items are read through ОплатаDtoUniqueKeySettingsItem.GetValue, and two settings
 * objects are equal when they hold the same set of members.
 */
using Costs.Tools.Core.ИмпортОплат;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Domain.Services.Interfaces.ИмпортОплат
{
  public class ОплатаDtoUniqueKeySettings : IEqualityComparer<ОплатаDto>, IEnumerable<ОплатаDtoUniqueKeySettingsItem>, IEquatable<ОплатаDtoUniqueKeySettings>
  {
    private readonly IList<ОплатаDtoUniqueKeySettingsItem> _items;

    public ОплатаDtoUniqueKeySettings(IEnumerable<ОплатаDtoUniqueKeySettingsItem> items)
    {
      // ToList takes a snapshot, so later changes to the source sequence do not affect this key.
      _items = items.WithEnumerable().ToList();
    }

    /// <summary>
    /// Every key member must match under object.Equals, with two nulls counting as equal. With no
    /// items, any two DTOs are equal.
    /// </summary>
    public bool Equals(ОплатаDto x, ОплатаDto y)
    {
      return _items.All(item =>
      {
        var valueX = item.GetValue(x);
        var valueY = item.GetValue(y);
        return object.Equals(valueX, valueY);
      });
    }

    /// <summary>
    /// Null values are skipped, and each non-null value folds in as (hash * 397) ^ value hash. For
    /// values a and b the result is (h(a) * 397) ^ h(b); with no items or all nulls it is 0.
    /// </summary>
    public int GetHashCode(ОплатаDto obj)
    {
      unchecked
      {
        var hash = 0;
        foreach (ОплатаDtoUniqueKeySettingsItem settings in _items)
        {
          var value = settings.GetValue(obj);
          if (value != null)
            hash = hash * 397 ^ value.GetHashCode();
        }

        return hash;
      }
    }

    public ValidationResult Check(ОплатаDto obj)
    {
      ValidationResult result = new ValidationResult();

      // Only items marked NullTreatment.Error whose value is null are listed. They all go into one
      // error with code 64.
      List<ОплатаDtoUniqueKeySettingsItem> notSpecified = _items.Where(x => x.NullTreatment == NullTreatment.Error).Where(x => x.GetValue(obj) == null).ToList();
      if (notSpecified.Count > 0)
      {
        result.AddError(64, "Не указаны обязательные поля: " + string.Join(", ", notSpecified.Select(x => GetMemberDescription(x.Member))));
        return result;
      }

      return result;
    }

    private string GetMemberDescription(MemberInfo member)
    {
      // Uses the Description attribute text when the member has one; otherwise the member name.
      return member.GetCustomAttribute<Description>(false)?.Text ?? member.Name;
    }

    public IEnumerator<ОплатаDtoUniqueKeySettingsItem> GetEnumerator()
    {
      return _items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return ((IEnumerable)_items).GetEnumerator();
    }

    public bool Equals(ОплатаDtoUniqueKeySettings other)
    {
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // Compares as sets, so order and duplicate items do not matter. Items match by Member alone.
      return this.ToSet().SetEquals(other);
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (ReferenceEquals(this, obj))
        return true;
      if (obj.GetType() != GetType())
        return false;
      return Equals((ОплатаDtoUniqueKeySettings)obj);
    }

    public override int GetHashCode()
    {
      return _items.Count;
    }
  }
}
