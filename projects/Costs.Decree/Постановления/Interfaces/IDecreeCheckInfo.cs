namespace Costs.Decree.Постановления.Interfaces
{
    /// <summary>
    /// Представляет информацию о документе, содержащем правила проверки.
    /// </summary>
    public interface IDecreeCheckInfo
    { 
        /// <summary>
        /// Сокращенный номер.
        /// </summary>
        string ShortName { get; }

        /// <summary>
        /// Наименование.
        /// </summary>
        string Name { get; }
    }
}
