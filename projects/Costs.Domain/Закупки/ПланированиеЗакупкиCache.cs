using Newtonsoft.Json;
using Mirivex.Domain;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Кэшируемые значения для планирования закупки
    /// </summary>
    public class ПланированиеЗакупкиCache
    {
        /// <summary>
        /// Identifier of the cached row. It is the only member here without NonDumped and
        /// JsonIgnore, so it is the only one that survives a JSON round trip.
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// Сумма спецификаций
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? СпецификацииСумма { get; set; }

        /// <summary>
        /// Сумма плана оплаты
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? ПланОплатыСумма { get; set; }
        public virtual bool ЗакупкаНаркотическихЛекПрепаратов { get; set; }

        /// <summary>
        /// Расчислитанное НМЦ
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? CalculatedНМЦК { get; set; }

        /// <summary>
        /// База ОКПД+КТРУ
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string ОкпдКтруCsv { get; set; }

        /// <summary>
        /// База мест поставки
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string МестаПоставкиCsv { get; set; }

        /// <summary>
        /// База кодов КЛАДР
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string КодыКладрCsv { get; set; }

        /// <summary>
        /// НПА по ст.14 строкой
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string НпаПоСтатье14Строкой { get; set; }

        /// <summary>
        /// Нет проигнаннных НПА
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual bool? Нпа14WithoutExceptionsAllowed { get; set; }

        /// <summary>
        /// Целевая статья
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string ЦелеваяСтатьяВИзвещении { get; set; }

        /// <summary>
        /// Сумма вынесенная в извещение по целевой статье
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? СуммаИзвещенияПоЦелевойСтатье { get; set; }
    }
}
