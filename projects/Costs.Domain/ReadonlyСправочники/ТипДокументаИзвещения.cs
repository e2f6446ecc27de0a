using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
    /// <summary>
    /// Представляет тип документа извещений
    /// </summary>
    public class ТипДокументаИзвещения : IЭлементСправочника
    {
        /// <summary>
        /// Код типа документа извещения
        /// </summary>
        public string Код { get; set; }

        /// <summary>
        /// Наименование типа документа извещения
        /// </summary>
        public string Описание { get; set; }

        /// <summary>
        /// With no parent, a hierarchy for this type always has one element.
        /// </summary>
        public string КодРодителя => null;

        /// <summary>
        /// Always actual, so duplicate codes are resolved by provider order alone.
        /// </summary>
        public bool Актуален => true;

        /// <summary>
        /// Имя элемента извещения для которого применим данный тип документа
        /// </summary>
        public string ИмяЭлементаИзвещения { get; set; }
    }
}
