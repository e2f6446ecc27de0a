/*
 * A supplier entry on a contract, built on the shared supplier base, with a branch flag and a
 * temporary list of payment requisites. Copying goes through CopyWithoutIdTo: the base copies its
 * own fields, and this override also copies the branch flag when the target is a contract
 * supplier.
 */
using System.Collections.Generic;
using Costs.Domain.Справочники;

namespace Costs.Domain.Контракты
{
    /// <summary>
    /// Поставщик в контракте.
    /// </summary>
    public class ПоставщикВКонтракте : ПоставщикBase
    {
        #region Конструкторы

        /// <summary>
        /// Пустой конструктор.
        /// </summary>
        public ПоставщикВКонтракте()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        /// <param name="наименование">Наименование.</param>
        public ПоставщикВКонтракте(string наименование)
            : base(наименование)
        {
        }

        /// <summary>
        /// Конструктор по <paramref name="поставщик"/>.
        /// </summary>
        /// <param name="поставщик">Поставщик.</param>
        public ПоставщикВКонтракте(ПоставщикBase поставщик)
        {
            // With a null source, the instance is returned with nothing copied into it.
            if (поставщик == null)
            {
                return;
            }

            // The call is virtual on the source, so the source's own override decides what is
            // copied. A source that is also a contract supplier passes its Филиал as well.
            поставщик.CopyWithoutIdTo(this);
        }

        #endregion

        /// <summary>
        /// Филиал ли.
        /// </summary>
        public virtual bool Филиал { get; set; }

        /// <inheritdoc />
        public override void CopyWithoutIdTo(ПоставщикBase поставщик)
        {
            base.CopyWithoutIdTo(поставщик);
            // The target may be any ПоставщикBase. Other kinds of target receive only the base
            // fields.
            var поставщикВКонтракте = поставщик as ПоставщикВКонтракте;
            if (поставщикВКонтракте != null)
            {
                поставщикВКонтракте.Филиал = Филиал;
            }
        }
        public virtual System.Collections.Generic.ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте> УниверсальныеПлатежныеРеквизитыВКонтрактеВременные { get; set; } = new List<УниверсальныеПлатежныеРеквизитыВКонтракте>();
    }
}
