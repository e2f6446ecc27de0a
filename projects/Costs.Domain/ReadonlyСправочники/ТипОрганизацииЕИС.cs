using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
    /// <summary>
    /// Представляет тип организации из источника данных ЕИС.
    /// </summary>
    public class ТипОрганизацииЕИС : IЭлементСправочника
    {
        /// <summary>
        /// Код
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Описание
        /// </summary>
        public string Description { get; set; }

        #region IЭлементСправочника
        /// <summary>
        /// Interface members map onto the ЕИС fields. Name is not exposed through the interface.
        /// </summary>
        public string Код => Code;

        public string Описание => Description;

        /// <summary>
        /// No parent and always actual, so hierarchy lookups return just the code.
        /// </summary>
        public string КодРодителя => null;

        public bool Актуален => true;
        #endregion
    }
}
