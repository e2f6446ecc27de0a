using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис, реализующий координацию открытия/закрытия окон редактирования закупки
    /// </summary>
    [PublicAPI]
    public interface IЗакупкаEditorCoordinationService
    {
        /// <summary>
        /// Сообщает об открытии редактирования закупки
        /// </summary>
        /// <param name="закупкаId">Id открытой закупки</param>
        void ЗакупкаOpened(int закупкаId);

        /// <summary>
        /// Сообщает о закрытии редактирования закупки
        /// </summary>
        /// <param name="закупкаId">Id закрытой закупки</param>
        void ЗакупкаClosed(int закупкаId);
    }
}
