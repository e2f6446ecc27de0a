namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    /// <summary>
    /// Загрузка одной закупки с ЕИС
    /// </summary>
    public interface IЗагрузкаОднойЗакупкиИзЕисService
    {
        /// <summary>
        /// Загрузка закупки
        /// </summary>
        /// <param name="pars">параметры загрузки</param>
        ОднаЗакупкаLoadResult LoadЗакупка(ОднаЗакупкаLoadParams pars);
    }
}
