/*
 * Independent checks of small helper rules: rounding midpoints away from zero, reading a number
 * out of Russian text with a comma decimal separator, strict ISO date parsing, equality of date
 * intervals, and a 128-bit Murmur hash compared with known outputs. The number test changes the
 * thread culture and restores it in finally, so later tests on the same thread keep the culture
 * they had.
 */
using System;
using Mirivex.Clr;
using Mirivex.Clr.Standard_1_2;
using Mirivex.Helpers;
using Xunit;

namespace Costs.Tests.Mirivex
{
    public class ClrRulesTests
    {
        [Fact]
        public void RoundAwayFromZero_RoundsMidpointsAwayFromZero()
        {
            // 2.345 becomes 2.35 and -2.345 becomes -2.35, where banker's rounding would give 2.34
            // and -2.34. A null nullable decimal stays null.
            Assert.Equal(2.35m, 2.345m.RoundAwayFromZero(2));
            Assert.Equal(-2.35m, (-2.345m).RoundAwayFromZero(2));
            Assert.Null(((decimal?)null).RoundAwayFromZero(2));
        }

        [Fact]
        public void NumberFromTextExtractor_ReadsCommaAsDecimalSeparatorOnADotCultureMachine()
        {
            var extractor = new NumberFromTextExtractor("более", "руб.");
            extractor.AddMultiplier("млн", 1000000);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // en-US uses a dot as its decimal separator. Getting 2 500 000 back (2.5 times the 1
            // 000 000 multiplier registered for "млн") therefore shows that the comma is read as
            // the decimal separator whatever the culture is.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            try
            {
                Assert.Equal(2500000m, extractor.ExtractNumber("Закупка на сумму более 2,5 млн руб."));
            }
            finally
            {
                // Restored in finally, so a failing assert does not leave en-US behind for other
                // tests on this thread.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SimpleDate_ReadsOnlyTheExactIsoForm()
        {
            Assert.Equal("2024-03-07", SimpleDate.TryParse("2024-03-07").Value.ToString());
            Assert.Equal(new DateTime(2024, 3, 7), SimpleDate.TryParse("2024-03-07").Value.ToDateTime());
            // A month and day written without leading zeros, or blank text, give null rather than
            // a best-effort date.
            Assert.Null(SimpleDate.TryParse("2024-3-7"));
            Assert.Null(SimpleDate.TryParse(" "));
        }

        [Fact]
        public void DateInterval_EqualByBothEnds()
        {
            var a = new DateInterval(new DateTime(2025, 1, 1), new DateTime(2025, 1, 31));
            Assert.Equal(a, new DateInterval(new DateTime(2025, 1, 1), new DateTime(2025, 1, 31)));
            Assert.NotEqual(a, new DateInterval(new DateTime(2025, 1, 1), new DateTime(2025, 2, 1)));
        }

        /// <summary>
        /// Expected values: MurmurHash3 x64 128, seed 0, computed outside this code (reference
        /// JavaScript port; "hello" is the well-known cbd8a7b341bd9b02 5b1e906a48ae1d19), as
        /// h1,h2 little-endian bytes in URL-safe Base64 without padding.
        /// </summary>
        [Fact]
        public void MurmurHash_MatchesMurmurHash3x64_128()
        {
            Assert.Equal("Apu9QbOn2MsZHa5IapAeWw", HashUtils.GetMurmurHashUtf8("hello"));
            // 58 UTF-8 bytes: three full blocks and a 10-byte tail.
            Assert.Equal("eHEFDNBVYBfj8So6v5jOUg", HashUtils.GetMurmurHashUtf8("Экономист: 16+ байт строка для хвоста"));
        }
    }
}
