using System.Threading.Tasks;
using Costs.Domain.РасчетНМЦК.Лекарства;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Режим работы доли Российских товаров
    /// </summary>
    [PublicAPI]
    public enum ДоляРосТоваровРежим
    {
        /// <summary>
        /// Не указан
        /// </summary>
        NotSpecified,

        /// <summary>
        /// 44-ФЗ
        /// </summary>
        [Description("44-ФЗ")]
        ФЗ44,

        /// <summary>
        /// 223-ФЗ(по приложениям 1 и 2)
        /// </summary>
        [Description("223-ФЗ (по приложениям 1 и 2)")]
        ФЗ223_12,

        /// <summary>
        /// 223-ФЗ(квотирование по приложению 3)
        /// </summary>
        [Description("223-ФЗ (квотирование по приложению 3)")]
        ФЗ223_3,

        /// <summary>
        /// the monthly 223-ФЗ report's modes (ЕжемесячныйОтчетПо223ФЗ.ДоляРосТоваровРежим), passed on by name
        /// </summary>
        ФЗ223_6,
        ФЗ223_20,

        ГражданскоПравовойДоговор
    }

    /// <summary>
    /// Интерфейс сервиса для доли Российских товаров.
    /// </summary>
    [PublicAPI]
    public interface IДоляРоссийскихТоваровService
    {
        /// <summary>
        /// Получение данных доли Российских товаров.
        /// </summary>
        /// <param name="parameters">Параметры.</param>
        /// <returns>Данные доли Российских товаров.</returns>
        Task<ДоляРосТоваровResult> GetItemsAsync(ДоляРосТоваровRequestParameters parameters);
    }
}
