/*
 * Builds one license Guard lazily and hands out that same instance: the first GetGuard call
 * creates it over a key-value store backed by the unit-of-work factory, loads the license and
 * caches it for later calls.
 */
using Costs.Server.Licensing;
using Mirivex.Domain;

namespace Costs.Server.Core.BackendServices
{
    class LicenseGuardService : ILicenseGuardService
    {
        public LicenseGuardService(IUnitOfWorkFactory uowFactory, IUsersKeeper usersKeeper)
        {
            _uowFactory = uowFactory ?? throw new System.ArgumentNullException("uowFactory");
            _usersKeeper = usersKeeper ?? throw new System.ArgumentNullException("usersKeeper");
        }

        private readonly IUnitOfWorkFactory _uowFactory;
        private readonly IUsersKeeper _usersKeeper;
        private Guard _guard;

		public Guard GetGuard()
        {
            if (_guard == null)
            {
                _guard = GetGuard_();
            }
            return _guard;
        }

		private Guard GetGuard_()
        {
            var keyValueStorage = new KeyValueDbStorage(_uowFactory);
            var guard = new Guard(Costs.VersionInfo.VersionInfo.UpdateDateForLicensePurpose,
                new GuardInfoProvider(keyValueStorage), _uowFactory, keyValueStorage, _usersKeeper);
            // Loading happens before caching, so if it throws, _guard stays null and the next
            // GetGuard call tries again.
            guard.LoadLicense();
            return guard;
        }

    }
}
