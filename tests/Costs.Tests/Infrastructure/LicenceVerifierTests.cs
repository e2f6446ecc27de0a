/*
 * Checks that LicenseKeyToLicense.GetLicense returns null and logs a reason for keys it must
 * refuse. One case signs a complete licence with a freshly generated 1024-bit RSA key instead of
 * the key the verifier uses. The other case passes keys that do not parse at all. The recording
 * log keeps the Error messages, so each test can tell the signature failure apart from the format
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Costs.Licensing;
using Mirivex.Clr;
using Xunit;

namespace Costs.Tests.Infrastructure
{
    public class LicenceVerifierTests
    {
        private sealed class RecordingLog : ILog
        {
            public readonly List<string> Errors = new List<string>();
            public void Debug(string message, params object[] args) { }
            public void Info(string message, params object[] args) { }
            public void Error(string message, params object[] args) => Errors.Add(args.Length == 0 ? message : string.Format(message, args));
            public ILog WithProperty(string name, string value) => this;
        }

        [Fact]
        public void Key_signed_with_a_key_other_than_the_shipped_one_is_refused()
        {
            var license = new License
            {
                LicenseType = LicenseType.Standard,
                DemoLicenseType = DemoLicenseType.Paid,
                UserId = Guid.NewGuid(),
                Name = "ООО Проверка",
                ИНН = "7700000000",
                КПП = "770001001",
                RunExpirationDate = DateTime.Today.AddYears(1),
                UpdateExpirationDate = DateTime.Today.AddYears(1),
            };
            string key;
            using (var foreignKey = new RSACryptoServiceProvider(1024))
            {
                // ToXmlString(true) exports the private parameters so that GetBase64Key can sign
                // with them. The provider is disposed once the key string exists.
                key = new Base64KeyLicenser().GetBase64Key(license, foreignKey.ToXmlString(true));
            }

            var log = new RecordingLog();
            Assert.Null(LicenseKeyToLicense.GetLicense(key, log));
            // Assert.Contains on a list needs an exact entry, so this must be the signature
            // message and not the generic one.
            Assert.Contains("Подпись не валидна", log.Errors);
        }

        /// <summary>
        /// One input has no ':' at all. The other has a ':' between two pieces of text that are not
        /// Base64.
        /// </summary>
        [Theory]
        [InlineData("no-separator")]
        [InlineData("not base64!:also not base64!")]
        public void Malformed_key_is_refused(string key)
        {
            var log = new RecordingLog();
            Assert.Null(LicenseKeyToLicense.GetLicense(key, log));
            Assert.Contains("Лицензия не валидна", log.Errors);
        }
    }
}
