/*
 * Pairs one ОplatаDto field or property with the rule to apply when its value is null, and reads
 * that value from a payment. Equality and hashing use only Member. As a result, a hash set of
 * items holds at most one entry per member, and the builder relies on this to replace an earlier
 * rule for the same member.
 */
using System;
using System.Reflection;
using Mirivex.Clr;

namespace Costs.Tools.Core.ИмпортОплат
{
	/// <summary>
	/// элемент класспа ОплатаDtoUniqueKeySettings
	/// </summary>
	public class ОплатаDtoUniqueKeySettingsItem : IEquatable<ОплатаDtoUniqueKeySettingsItem>
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="member">Поле или свойство ОплатаDto</param>
        /// <param name="nullTreatment">Действия в случае null</param>
        public ОплатаDtoUniqueKeySettingsItem(MemberInfo member, NullTreatment nullTreatment)
        {
            Member = member;
            NullTreatment = nullTreatment;
        }

        /// <summary>
        /// Действия в случае null
        /// </summary>
        public NullTreatment NullTreatment { get; private set; }

        /// <summary>
        /// Поле или свойство ОплатаDto
        /// </summary>
        public MemberInfo Member { get; private set; }

        /// <summary>
        /// Взятие значения
        /// </summary>
        public object GetValue(ОплатаDto оплатаDto)
        {
            return оплатаDto.GetPropertyOrFieldValue(Member.AsEnumerable());
        }

		#region IEquatable implementation

        /// <inheritdoc />
        public bool Equals(ОплатаDtoUniqueKeySettingsItem other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // NullTreatment is deliberately left out of the comparison: the same member with
            // different treatments counts as the same item.
            return Equals(Member, other.Member);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((ОплатаDtoUniqueKeySettingsItem) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Returns 0 for a null member, which agrees with Equals treating two null members as
            // equal.
            return Member?.GetHashCode() ?? 0;
        }

		#endregion IEquatable implementation

		/// <inheritdoc />
		public override string ToString()
        {
            // Produces the member name followed by its treatment in parentheses.
            return $"{Member.Name} ({NullTreatment})";
        }
    }
}
