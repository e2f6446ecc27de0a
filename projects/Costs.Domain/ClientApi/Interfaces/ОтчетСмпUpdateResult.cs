using Mirivex.Clr.Standard;

namespace Costs.ClientApi.Interfaces
{
    public class ОтчетСмпUpdateResult
    {
        /// <summary>
        /// Ид отчета, всегда заполняется
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Версия, заполняется в случае успешного сохранения
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Ошибки наличия возможности обновления (если нужно), или ошибки валидации.
        /// </summary>
        public ValidationResult Errors { get; set; }
    }
}
