using System;
using Costs.ClientApi.Core;
using Costs.Server;
using Costs.Server.Licensing;
using Mirivex.Clr;
using Xunit;

namespace Costs.Tests.Server
{
    /// <summary>
    /// S14: the server's licence guard over a fresh database (the updater's init script): no key is
    /// made, so the install is unlicensed and stays so when a key that is no licence is stored.
    /// </summary>
    public class LicenceGuardTests : IClassFixture<InitScriptDatabaseFixture>
    {
        private readonly InitScriptDatabaseFixture db;

        public LicenceGuardTests(InitScriptDatabaseFixture db) => this.db = db;

        private Guard NewGuard(UsersKeeperEx users)
        {
            var uowFactory = new global::Mirivex.NHibernate.NHUnitOfWorkFactory(db.SessionFactory);
            var storage = new KeyValueDbStorage(uowFactory);
            return new Guard(Costs.VersionInfo.VersionInfo.UpdateDateForLicensePurpose, new GuardInfoProvider(storage), uowFactory, storage, users);
        }

        [Fact]
        public void Fresh_install_has_no_licence_and_a_stored_non_licence_key_does_not_open_it()
        {
            using (var users = new UsersKeeperEx(new DateTimeNowSource(), new ServerStateInfo("26.9.2", 0, "9420f1", true)))
            {
                var guard = NewGuard(users);
                guard.LoadLicense();
                Assert.False(guard.LicenseInfo.AllowedRun);
                Assert.True(guard.LicenseInfo.NoKey);

                guard.UpdateLicenseWithBase64Key(Convert.ToBase64String(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }));
                Assert.False(guard.LicenseInfo.AllowedRun);
                var reloaded = NewGuard(users);
                reloaded.LoadLicense();
                Assert.False(reloaded.LicenseInfo.AllowedRun);
            }
        }
    }
}
