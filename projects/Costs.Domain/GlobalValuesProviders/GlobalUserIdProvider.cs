/*
 * Resolves a user id string and caches it in key-value storage under UserId. Lookup goes from the
 * stored UserId, to the license's ИНН from GlobalLicenseInfoProvider, to the stored
 * InstallerUserId. Whichever of the latter two is non-empty is saved as UserId, so later reads
 * return the cached value directly. Release drops the singleton and its storage, so the next
 * GetInstance starts uninitialized.
 */
using Mirivex.Clr;
using Costs.KeyValueLib;

namespace Costs.GlobalValuesProviders {

    public class GlobalUserIdProvider : ValueProviderBase<object, string> {

        private IKeyValueStorage keyValueStorage;

        private static GlobalUserIdProvider instance;

        public static GlobalUserIdProvider GetInstance() {
            if (instance == null) {
                instance = new GlobalUserIdProvider();
            }
            return instance;
        }

        /// <summary>
        /// Accepts any object but succeeds only for an IKeyValueStorage, so null or any other type
        /// returns false.
        /// </summary>
        protected override bool InitInternal(object provider) {
            var kvs = provider as IKeyValueStorage;
            if (kvs == null) {
                return false;
            }
            this.keyValueStorage = kvs;
            return true;
        }

        public override string GetValue() {
            if (!initialized) {
                return string.Empty;
            }
            var userId = keyValueStorage.LoadStrValue("UserId", null);
            if (userId.IsNullOrEmpty()) {
                userId = GlobalLicenseInfoProvider.GetInstance().GetValue()
                    .With(x => x.License, x => x.ИНН);
                if (userId.IsNotEmpty()) {
                    keyValueStorage.SaveKeyValue("UserId", userId);
                } else {
                    userId = keyValueStorage.LoadStrValue("InstallerUserId", null);
                    if (userId.IsNotEmpty()) {
                        keyValueStorage.SaveKeyValue("UserId", userId);
                    }
                }
            }
            // Can be null or empty when all three sources come up empty, and nothing is saved in
            // that case.
            return userId;
        }

        public override string GetName() {
            return "inn";
        }

        public static void Release() {
            if (instance != null) {
                instance.keyValueStorage = null;
                instance = null;
            }
        }
    }
}
