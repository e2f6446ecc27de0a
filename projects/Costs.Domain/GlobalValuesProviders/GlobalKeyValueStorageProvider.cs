/*
 * Holds one IKeyValueStorage that is handed in at initialization and returns it on request,
 * through a lazily created singleton. Callers must initialize the instance before reading, or
 * GetValue throws.
 */
using System;

using Mirivex.Clr;

using Costs.KeyValueLib;

namespace Costs.GlobalValuesProviders {

    public class GlobalKeyValueStorageProvider : ValueProviderBase<IKeyValueStorage, IKeyValueStorage> {

        private IKeyValueStorage keyValueStorage;

        protected static GlobalKeyValueStorageProvider instance;

        public static GlobalKeyValueStorageProvider GetInstance() {
            if (instance == null) {
                instance = new GlobalKeyValueStorageProvider();
            }
            return instance;
        }

        protected override bool InitInternal(IKeyValueStorage keyValueStorage) {
            this.keyValueStorage = keyValueStorage;
            return true;
        }

        /// <summary>
        /// Throws rather than returning null when the base's initialized flag is unset, so a missed
        /// initialization fails at the first read.
        /// </summary>
        public override IKeyValueStorage GetValue() {
            if (!initialized) {
                throw new Exception("Provider has not been initialized");
            }
            return keyValueStorage;
        }
    }
}
