/*
 * Keeps two boolean settings in a key-value storage, each keyed by its property name, so every
 * read goes to the storage.
 */
using Costs.KeyValueLib;

namespace Costs.Настройки
{
    public class НастройкиBackupStorageService : IНастройкиBackupStorageService
    {
        private readonly IKeyValueStorage storage;

        public НастройкиBackupStorageService(IKeyValueStorage storage)
        {
            this.storage = storage;
        }

        public bool СохранятьРезервнуюКопиюВОблаке
        {
            get { return storage.LoadBoolValue(nameof(СохранятьРезервнуюКопиюВОблаке), false); }
            // Saves only when the stored value differs, comparing against the same default as the
            // getter.
            set { if (storage.LoadBoolValue(nameof(СохранятьРезервнуюКопиюВОблаке), false) != value) storage.SaveBoolValue(nameof(СохранятьРезервнуюКопиюВОблаке), value); }
        }

        public bool ПоказатьРекламуЭтойФичи
        {
            // Defaults to true when nothing is stored, unlike the other setting's false.
            get { return storage.LoadBoolValue(nameof(ПоказатьРекламуЭтойФичи), true); }
            set { if (storage.LoadBoolValue(nameof(ПоказатьРекламуЭтойФичи), true) != value) storage.SaveBoolValue(nameof(ПоказатьРекламуЭтойФичи), value); }
        }
    }
}
