/*
 * Declares two boolean settings that implementations must let callers read and write.
 */
namespace Costs.Настройки
{
    public interface IНастройкиBackupStorageService
    {
        bool СохранятьРезервнуюКопиюВОблаке { get; set; }

        bool ПоказатьРекламуЭтойФичи { get; set; }
    }
}
