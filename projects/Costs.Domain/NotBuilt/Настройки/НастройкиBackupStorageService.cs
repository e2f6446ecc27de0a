/*
 * Keeps two boolean settings in an injected IKeyValueStorage under keys equal to the property
 * names, reading storage on every get and writing on every set without caching.
 */
using Costs.KeyValueLib;

namespace Costs.Настройки
{
    public class НастройкиBackupStorageService : IНастройкиBackupStorageService
    {
        readonly IKeyValueStorage storage;

        public НастройкиBackupStorageService(IKeyValueStorage storage)
        {
            this.storage = storage;
        }


        public bool СохранятьРезервнуюКопиюВОблаке
        {
            get => storage.LoadBoolValue("СохранятьРезервнуюКопиюВОблаке", defaultValue: false);
            set => storage.SaveBoolValue("СохранятьРезервнуюКопиюВОблаке", value);
        }


        public bool ПоказатьРекламуЭтойФичи
        {
            // A key that was never saved reads as true here, but as false for the other setting.
            get => storage.LoadBoolValue("ПоказатьРекламуЭтойФичи", defaultValue: true);
            set => storage.SaveBoolValue("ПоказатьРекламуЭтойФичи", value);
        }
    }
}
