using Costs.Licensing;
using JetBrains.Annotations;

namespace Costs.ClientApi.Core.ServerInteraction.Interfaces
{
    /// <summary>
    /// Сервис для работы с сервером
    /// </summary>
    [PublicAPI]
    public interface IUtilityService
    {
        /// <summary>
        /// Требуется ли проведение авторизации по логину-паролю? false, если подключение к Loopback
        /// </summary>
        bool RequiredAuthorization();

        /// <summary>
        /// Получает информацию о зарегистрированной на сервере лицензии
        /// </summary>
        [CanBeNull]
        LicenseInfo GetLicenseInfo();

        /// <summary>
        /// Like GetLicenseInfo, this may return null. Callers must check for null before reading
        /// any license fields.
        /// </summary>
        [CanBeNull]
        LicenseInfo GetRemoteLicenseInfo();

        /// <summary>
        /// Проверяет ключ base64Key, и если все ОК, регистрирует его на сервере
        /// </summary>
        [CanBeNull]
        LicenseInfo SetLicenseIfAllowedRun(string base64Key);

        /// <summary>
        /// Проблема с подключением к БД
        /// </summary>
        bool IsDbFailed();

        /// <summary>
        /// Проблема с бэкапом
        /// </summary>
        bool IsBackupFailed();

        /// <summary>
        /// Сообщение для МИАЦ
        /// </summary>
        string GetBackupTooOldWarning();

        /// <summary>
        /// Возвращает адрес текущего стенда ЕИС
        /// </summary>
        string GetEeoBaseUrl();
    }
}
