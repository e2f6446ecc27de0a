using System;
using Costs.Licensing;
using Xunit;
using Checker = Costs.LicenseChecker.Program;

namespace Costs.Tests.Infrastructure
{
    public class CanUpdateTests
    {
        private static readonly DateTime Release = Costs.VersionInfo.VersionInfo.UpdateDateForLicensePurpose;
        private static readonly DateTime Today = Release.AddDays(20);

        private static License PaidRunning(DateTime? updateExpiration) => new License
        {
            LicenseType = LicenseType.Standard,
            DemoLicenseType = DemoLicenseType.Paid,
            UserId = Guid.NewGuid(),
            RunExpirationDate = Today.AddYears(1),
            UpdateExpirationDate = updateExpiration,
        };

        [Theory]
        [InlineData(-1, false)] // update period ended the day before this release
        [InlineData(0, true)]   // ends on the release date
        [InlineData(30, true)]  // ends after it
        public void Release_is_installable_only_within_the_update_period(int expiryDaysFromRelease, bool expected)
        {
            Assert.Equal(expected, Checker.CanUpdate(PaidRunning(Release.AddDays(expiryDaysFromRelease)), Release, Today));
        }

        [Fact]
        public void Licence_without_update_date_counts_as_expired_in_2014()
        {
            Assert.False(Checker.CanUpdate(PaidRunning(null), Release, Today));
        }

        [Fact]
        public void Ended_demo_or_run_period_and_no_licence_do_not_block_the_update()
        {
            var demo = PaidRunning(Release.AddDays(-1));
            demo.DemoLicenseType = DemoLicenseType.Demo;
            var runEnded = PaidRunning(Release.AddDays(-1));
            runEnded.RunExpirationDate = Today.AddDays(-1);

            Assert.True(Checker.CanUpdate(demo, Release, Today));
            Assert.True(Checker.CanUpdate(runEnded, Release, Today));
            Assert.True(Checker.CanUpdate(null, Release, Today));
        }
    }
}
