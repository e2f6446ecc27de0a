/*
 * One member of the payment unique key together with its null treatment. The member's value is
 * read by reflection, and equality and hashing use Member only.
 */
using Costs.Tools.Core.ИмпортОплат;
using Mirivex.Clr;
using System;
using System.Reflection;

namespace Costs.Domain.Services.Interfaces.ИмпортОплат
{
  public class ОплатаDtoUniqueKeySettingsItem : IEquatable<ОплатаDtoUniqueKeySettingsItem>
  {
    public ОплатаDtoUniqueKeySettingsItem(MemberInfo member, NullTreatment nullTreatment)
    {
      Member = member;
      NullTreatment = nullTreatment;
    }

    public NullTreatment NullTreatment { get; private set; }
    public MemberInfo Member { get; private set; }

    public object GetValue(ОплатаDto оплатаDto)
    {
      // Reads this member's value from the DTO through ReflectionHelper.GetPropertyOrFieldValue.
      return ReflectionHelper.GetPropertyOrFieldValue(оплатаDto, Member.AsEnumerable());
    }

    public bool Equals(ОплатаDtoUniqueKeySettingsItem other)
    {
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // NullTreatment is ignored here, so two items for the same member with different treatments
      // are equal. This carries into the set comparison of the key settings.
      return Equals(Member, other.Member);
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (ReferenceEquals(this, obj))
        return true;
      if (obj.GetType() != GetType())
        return false;
      return Equals((ОплатаDtoUniqueKeySettingsItem)obj);
    }

    public override int GetHashCode()
    {
      // A null Member hashes to 0, which matches Equals treating two null members as equal.
      return Member == null ? 0 : Member.GetHashCode();
    }

    public override string ToString()
    {
      return $"{Member.Name} ({NullTreatment})";
    }
  }
}
