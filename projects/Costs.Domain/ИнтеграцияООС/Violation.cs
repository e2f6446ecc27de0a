namespace Costs.Domain.ИнтеграцияООС {
    /// <summary>
    /// Ошибка в протоколе обработки.
    /// </summary>
    public sealed class Violation {
        /// <summary>
        /// Тип ошибки.
        /// </summary>
        public ViolationError ErrCode { get; set; }

        /// <summary>
        /// Уровень ошибки.
        /// </summary>
        public ViolationErrorLevel Level { get; set; }

        /// <summary>
        /// Тема ошибки
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Описание ошибки
        /// </summary>
        public string Description { get; set; }

    }
}
