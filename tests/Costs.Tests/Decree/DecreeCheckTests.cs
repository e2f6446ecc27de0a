/*
 * Exercises the decree checks: the embedded decree files, the whole checker service run over an
 * OKPD2 or KTRU code, a single decree's own check and the national-regime ban list. The service is
 * given a fixed clock and the default checker collection, so each result depends only on the code
 * checked and the pinned moment.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Costs.Decree;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.НацРежимЗапрет;
using Xunit;

namespace Costs.Tests.Decree
{
    public class DecreeCheckTests
    {
        private sealed class FixedClock : IDecreeClock
        {
            /// <summary>
            /// A fixed UTC moment, so the results do not change with the day the tests run.
            /// </summary>
            public DateTimeOffset UtcNow { get; } = new DateTimeOffset(2025, 3, 1, 0, 0, 0, TimeSpan.Zero);
        }

        private sealed class Ktru : IКТРУ
        {
            public string Код { get; set; }
            public string Описание { get; set; }
            public string КодРодителя { get; set; }
            public bool Актуален { get; set; } = true;
            public string КодОКПД { get; set; }
            /// <summary>
            /// Pre-created so the test's collection initializer can add to it; with a null list
            /// that initializer would throw.
            /// </summary>
            public IList<КлассификацияКТРУ> Классификации { get; set; } = new List<КлассификацияКТРУ>();
        }

        /// <summary>
        /// Eight of the ten dependencies are left null; these tests only cover checks that run with
        /// the clock and the checker collection.
        /// </summary>
        private static DecreeCheckerService CreateService() =>
            new DecreeCheckerService(null, new FixedClock(), new DecreeCheckersCollection(), null,
                null, null, null, null, null, null);

        [Fact]
        public void EmbeddedDecree_IsLoadedAndNamedFromTheClassifier()
        {
            var decree = EmbeddedDataReaderПостановления.ReadDecree("Постановление616эл.json");

            // Single fails unless the file holds exactly one edition, and below, exactly one
            // included entry with code 26.20.1.
            var included = decree.РедакцииПостановлений.Single().IncludedCodes;
            Assert.Equal(КодПостановления._616эл, decree.УсловныйКод);
            Assert.Equal("Машины вычислительные электронные цифровые, их части и принадлежности",
                included.Single(x => x.Code == "26.20.1").Name);
        }

        [Fact]
        public void EmbeddedDecree_UnknownFile_Throws()
        {
            Assert.False(EmbeddedFile.Exist("Постановление0.json", EmbeddedDataReaderПостановления.Assembly));
            // Exist confirms the name is absent first, so the exception is known to come from the
            // missing resource.
            Assert.ThrowsAny<ArgumentException>(() => EmbeddedDataReaderПостановления.ReadDecree("Постановление0.json"));
        }

        [Fact]
        public async Task CheckDecrees_CodeUnderBan_IsRefused()
        {
            var results = await CreateService().CheckDecrees(new КодОкпд2("26.20.11.110"), CancellationToken.None);

            var ban = results.Single(x => x.CheckResult.DecreeInfo.УсловныйКод == КодПостановления._616эл).CheckResult;
            Assert.True(ban.UnderDecree);
            // The full code is matched through its group 26.20.1, which is what MatchedCode
            // reports.
            Assert.Equal("26.20.1", ban.MatchedCode.Code.Code);
        }

        [Fact]
        public async Task CheckDecrees_CodeUnderNoRule_IsAllowed()
        {
            var results = await CreateService().CheckDecrees(new КодОкпд2("10.20.2"), CancellationToken.None);

            // One result per registered checker, even when none applies; CheckResult may be null,
            // hence the ?. in the next check.
            Assert.Equal(new DecreeCheckersCollection().Items.Count, results.Count);
            Assert.DoesNotContain(results, x => x.CheckResult?.UnderDecree == true);
        }

        [Fact]
        public void DecreeCheck_ExcludedCode_IsNotUnderDecree()
        {
            var result = new Costs.Decree.Постановления.Постановление616эл.Постановление616эл()
                .CheckDecree(new КодОкпд2("26.20.13.000"), new FixedClock().UtcNow, ЗаконEnum.ФЗ_44);

            Assert.False(result.UnderDecree);
        }

        [Fact]
        public void NationalRegimeBan_CodeInBanList_IsUnderDecree_OtherCodeIsNot()
        {
            var check = new NationalDecreeBansCheck(new FixedClock());

            var banned = check.CheckOkpd(new NationalDecreeBansOkpdCheckRequest { Code = "13.20.20.120" });
            var free = check.CheckOkpd(new NationalDecreeBansOkpdCheckRequest { Code = "10.51.11" });

            Assert.True(banned.UnderDecree);
            // Exactly one rule result is expected, carrying the ordinal number of the matching
            // ban-list entry.
            Assert.Equal("1", banned.RuleResults.Single().OrdinalNumber);
            Assert.False(free.UnderDecree);
        }

        [Fact]
        public async Task CheckDecrees_KtruListedInMinfinLetter_Gets3500OiThroughItsClassifierCode()
        {
            var ktru = new Ktru
            {
                Код = "31.01.12.160-00000002",
                КодОКПД = "31.01.12.160",
                Классификации = { new КлассификацияКТРУ { Наименование = "ОКПД2", Код = "31.01.11" } },
            }.Map(КлассификаторStandard.ОКПД2_КПЕС2008);

            var results = await CreateService().CheckDecrees(ktru, ktru.OriginalCode, CancellationToken.None);

            var oi = results.Single(x => x.CheckResult.DecreeInfo.УсловныйКод == КодПостановления._3500ОИ).CheckResult;
            Assert.True(oi.UnderDecree);
            // The match must carry exactly one comment, and its text must cite the finance
            // ministry letter.
            Assert.Contains("письму Минфина", oi.MatchedComments.Single().Comment.Text);
        }
    }
}
