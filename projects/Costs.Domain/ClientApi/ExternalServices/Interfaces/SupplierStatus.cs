using Mirivex.Clr.Standard;
using JetBrains.Annotations;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    /// <summary>
    /// Статус поставщика
    /// </summary>
    public enum SupplierStatus
    {
        /// <summary>
        /// Учреждение УИС
        /// </summary>
        УчреждениеУИС,

        /// <summary>
        /// Организация инвалидов
        /// </summary>
        ОрганизацияИнвалидов,

        /// <summary>
        /// Субъект малого предпринимательства
        /// </summary>
        СубъектМалогоПредпринимательства,

        /// <summary>
        /// Социально ориентированная некоммерческая организация
        /// </summary>
        СОНО
    }
}
