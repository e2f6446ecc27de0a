/*
 * Declares two boolean settings, each readable and writable, for implementations to back.
 */
namespace Costs.Настройки
{
    public interface IНастройкиBackupStorageService
    {
        bool СохранятьРезервнуюКопиюВОблаке { get; set; }

        bool ПоказатьРекламуЭтойФичи { get; set; }
    }
}
