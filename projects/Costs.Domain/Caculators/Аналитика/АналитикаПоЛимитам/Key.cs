/*
 * Builds a composite lookup key from a budget classification code, an article code, a financing
 * source, a customer, a year and a department. Spending limits and the several kinds of payment
 * plan are each mapped onto the same six fields, so their amounts can be grouped under one key.
 * Equality and hashing both cover all six fields, which lets the key be used in dictionaries and
 * grouping.
 */
using System;
using JetBrains.Annotations;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Mirivex.Domain;

namespace Costs.Domain.Caculators.Аналитика.АналитикаПоЛимитам
{
    /// <summary>
    /// Immutable in practice: every setter is private and is assigned only in the main constructor,
    /// so the hash code stays stable while the key is stored in a hash table.
    /// </summary>
    class Key : IEquatable<Key>
    {
        public КБКStub КБК { get; private set; }
        public string Статья { get; private set; }
        public ИсточникФинансирования ИсточникФинансирования { get; private set; }
        public Заказчик Заказчик { get; private set; }
        public int Год { get; private set; }
        public Справочники.Подразделение Подразделение { get; private set; }

        public Key(КБК кбк, string статья, ИсточникФинансирования источникФинансирования, Заказчик заказчик, int год, Справочники.Подразделение подразделение)
        {
            // The classification code is stored as a stub built from the full object, and that
            // stub is what equality and hashing compare.
            КБК = КБКStubFactory.CreateStub(кбк);
            // A null article becomes "", so a key with no article equals one built from an article
            // with no code.
            Статья = статья ?? "";
            ИсточникФинансирования = источникФинансирования;
            Заказчик = заказчик;
            Год = год;
            Подразделение = подразделение;
        }

        public Key([NotNull] Лимиты.ЛимитРасходов лимитРасходов) : this(лимитРасходов.КБК, GetСтатьяКод(лимитРасходов.Статья), лимитРасходов.ИсточникФинансирования, лимитРасходов.Заказчик, лимитРасходов.Год, лимитРасходов.Подразделение)
        {
        }

        /// <summary>
        /// Turns both a missing article and an article without a code into "". This keeps those
        /// cases equal to each other under Equals.
        /// </summary>
        private static string GetСтатьяКод(Статья статья)
        {
            if (статья == null) return "";
            if (статья.Код == null) return "";
            return статья.Код;
        }

        /// <summary>
        /// The year slot takes the БудетОплаченоИзБюджета value. The purchase-plan overload uses
        /// Бюджет, and the plan-schedule overloads use Год, so each source fills the year from a
        /// different member.
        /// </summary>
        public Key([NotNull] ПланОплатыКонтракта планОплатыКонтракта, Заказчик заказчик) : this(планОплатыКонтракта.КБК, GetСтатьяКод(планОплатыКонтракта.Статья), планОплатыКонтракта.ИсточникФинансирования, заказчик, планОплатыКонтракта.БудетОплаченоИзБюджета, планОплатыКонтракта.Подразделение)
        {
        }

        public Key([NotNull] ПланОплатыЗакупки планОплатыЗакупки, Заказчик заказчик) : this(планОплатыЗакупки.КБК, GetСтатьяКод(планОплатыЗакупки.Статья), планОплатыЗакупки.ИсточникФинансирования, заказчик, планОплатыЗакупки.Бюджет, планОплатыЗакупки.Подразделение)
        {
        }

        public Key([NotNull] ПланОплатыПГ планОплатыПГ, Справочники.Подразделение подразделение, Заказчик заказчик) : this(планОплатыПГ.КБК, GetСтатьяКод(планОплатыПГ.Статья), планОплатыПГ.ИсточникФинансирования, заказчик, планОплатыПГ.Год, подразделение)
        {
        }

        public Key(ПланОплатыОсобойППГ оплатаОППГ, Справочники.Подразделение подразделение, Заказчик заказчик) : this(оплатаОППГ.КБК, GetСтатьяКод(оплатаОППГ.Статья), оплатаОППГ.ИсточникФинансирования, заказчик, оплатаОППГ.Год, подразделение)
        {
        }

        public bool Equals(Key other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // The static object.Equals overload is null-safe for each field, so two keys that are
            // both missing a customer or department still compare equal.
            return Equals(КБК, other.КБК) && Equals(Статья, other.Статья) && Equals(ИсточникФинансирования, other.ИсточникФинансирования) && Equals(Заказчик, other.Заказчик) && Год == other.Год && Equals(Подразделение, other.Подразделение);
        }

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
            // Requires an exact runtime type match, so an instance of a derived type never equals
            // a Key.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((Key)obj);
        }

        public override int GetHashCode()
        {
            // Uses unchecked arithmetic so the repeated multiply-by-397 wraps on overflow instead
            // of throwing. A null field adds 0 to the hash.
            unchecked
            {
                var hashCode = (КБК != null ? КБК.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Статья != null ? Статья.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ИсточникФинансирования != null ? ИсточникФинансирования.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Заказчик != null ? Заказчик.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Год;
                hashCode = (hashCode * 397) ^ (Подразделение != null ? Подразделение.GetHashCode() : 0);
                return hashCode;
            }
        }

        public override string ToString()
        {
            // Trim only strips leading and trailing whitespace. Empty fields in the middle of the
            // text remain as they are.
            return $"заказчик: {Заказчик}; год: {Год}; источник финансирования: {ИсточникФинансирования}; КБК: {КБК}; подразделение: {Подразделение}; статья: {Статья}".Trim();
        }
    }
}
