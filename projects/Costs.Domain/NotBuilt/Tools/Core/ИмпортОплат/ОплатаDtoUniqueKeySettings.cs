/*
 * Treats a chosen list of ОплатаDto members as a composite key for payment documents. Two payments
 * are equal when each listed member holds equal values, and the hash combines the non-null values.
 * Check reports every member marked NullTreatment.Error whose value is null. Two settings objects
 * compare as sets of items, and items match by member alone, so neither item order nor
 * NullTreatment affects that equality. Instances come from ОплатаDtoUniqueKeySettingsBuilder,
 * either directly or through ОплатаDtoUniqueKeySettingsDto.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Tools.Core.ИмпортОплат
{
    /// <summary>
    /// Класс настройки уникальности ключа для определения документа об оплате
    /// </summary>
    public class ОплатаDtoUniqueKeySettings : IEqualityComparer<ОплатаDto>,
        IEnumerable<ОплатаDtoUniqueKeySettingsItem>, IEquatable<ОплатаDtoUniqueKeySettings>
    {
        #region constructor

        /// <summary>
        /// Конструктор
        /// </summary>
        public ОплатаDtoUniqueKeySettings(IEnumerable<ОплатаDtoUniqueKeySettingsItem> items)
        {
            // ToList copies the items, so later changes to the caller's collection (for example
            // the builder's set) do not change this key.
            _items = items.WithEnumerable().ToList();
        }

        #endregion constructor

        #region IEqualityComparer implementation

        /// <inheritdoc />
        public bool Equals(ОплатаDto x, ОплатаDto y)
        {
            // Static Equals treats two nulls as equal. All returns true on an empty list, so with
            // no items every pair of payments counts as equal.
            return _items.All(item => Equals(item.GetValue(x), item.GetValue(y)));
        }

        /// <inheritdoc />
        public int GetHashCode(ОплатаDto obj)
        {
            // Nulls are skipped, which keeps the hash in step with Equals, where null matches
            // null. Example: values 5 and 7 give (0*397)^5 = 5, then (5*397)^7 = 1985^7 = 1990.
            var result = 0;
            foreach (var item in _items)
            {
                var value = item.GetValue(obj);
                if (value != null)
                {
                    result = (result * 397) ^ value.GetHashCode();
                }
            }
            return result;
        }

		#endregion IEqualityComparer implementation

        /// <summary>
        /// Проверка на корректность
        /// </summary>
        public ValidationResult Check(ОплатаDto obj)
        {
            var result = new ValidationResult();
            // Only items with NullTreatment.Error are checked; a null under any other treatment
            // passes without an error.
            var notExistsFields = _items
                .Where(x => x.NullTreatment == NullTreatment.Error)
                .Where(x => x.GetValue(obj) == null)
                .ToList();
            if (notExistsFields.Count > 0)
            {
                // Members are named by their Description text when they have one, so the message
                // shows readable field titles.
                result.AddError(64,
                    "Не указаны обязательные поля: " + string.Join(", ", notExistsFields.Select(x => GetMemberDescription(x.Member))));
            }
            return result;
        }

		private string GetMemberDescription(MemberInfo member)
		{
            // Looks only at the member itself (inherit false) and falls back to the plain member
            // name when there is no Description.
            return member.GetCustomAttribute<Description>(false)?.Text ?? member.Name;
        }

		#region IEnumerable implementation

		/// <inheritdoc />
		public IEnumerator<ОплатаDtoUniqueKeySettingsItem> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)_items).GetEnumerator();
        }

		#endregion IEnumerable implementation

		#region IEquatable implementation

        /// <inheritdoc />
        public bool Equals(ОплатаDtoUniqueKeySettings other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Set comparison ignores order and, because items match by Member only, also ignores
            // each item's NullTreatment.
            return this.ToSet().SetEquals(other);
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
            // Requires the exact runtime type, so an instance of a derived class never equals a
            // base instance.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((ОплатаDtoUniqueKeySettings) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash depends only on the item count, so settings with the same number of members
            // share a hash and Equals makes the final decision.
            return _items.Count;
        }

		#endregion IEquatable implementation

		/// <summary>
		/// Holds items in the order they were passed to the constructor; GetEnumerator exposes this
		/// list, and the DTO is built from that enumeration.
		/// </summary>
		private readonly IList<ОплатаDtoUniqueKeySettingsItem> _items;
    }
}
