using System;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
    /// <summary>
    /// Представляет тип документа с информацией об исполнении контракта
    /// </summary>
    public class ТипДокументаИсполненияКонтракта : IЭлементСправочника
    {
        /// <summary>
        /// Код типа документа об исполнении контракта
        /// </summary>
        public string Код { get; set; }

        /// <summary>
        /// Наименование типа документа об исполнении контракта
        /// </summary>
        public string Название { get; set; }

        /// <summary>
        /// Документ о приемке или нет
        /// </summary>
        public bool ДокументОПриемке { get; set; }

        #region IЭлементСправочника
        /// <summary>
        /// Always actual, so the lookup base never prefers one duplicate over another on this flag.
        /// </summary>
        public bool Актуален => true;

        public override string ToString()
        {
            return Название;
        }

        /// <summary>
        /// Equality ignores case and checks only Код. Other fields do not take part.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as ТипДокументаИсполненияКонтракта;

            if (other == null)
            {
                return false;
            }

            return string.Equals(Код, other.Код, StringComparison.InvariantCultureIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Uses the same case-insensitive comparer as Equals, so codes differing only in case
            // hash alike.
            return Код == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(Код);
        }

        /// <summary>
        /// Explicit implementation: through the interface, Описание is Название.
        /// </summary>
        string IЭлементСправочника.Описание => Название;

        string IЭлементСправочника.КодРодителя => null;
        #endregion
    }
}
