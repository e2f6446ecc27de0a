using Costs.Tools.Core.ИмпортОплат;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Tools.Core.ИмпортОплат
{
    /// <summary>
    /// Результат события Save в csu
    /// </summary>
    public class SaveActionResult
    {
        /// <summary>
        /// Загружаемый документ
        /// </summary>
        public ДокументОбОплатеDto ДокументОбОплатеDto { get; set; }

        /// <summary>
        /// Результат валидации
        /// </summary>
        public ValidationResult ValidationResult { get; set; }

        /// <summary>
        /// Признак наличия ошибок в результате валидации
        /// </summary>
        [System.Diagnostics.Contracts.Pure]
        public bool Failed => ValidationResult.WithStruct(x => x.HasErrors()).GetValueOrDefault();
    }
}
