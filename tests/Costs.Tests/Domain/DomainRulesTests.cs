using System;
using System.Collections.Generic;
using Costs.CompatibilityOkpd2.Extensions;
using Costs.Decree.Models;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Validators;
using Costs.ПостановленияValidators.Standard;
using Mirivex.Domain.Standard_1_2;
using Xunit;

namespace Costs.Tests.Domain
{
    public class DomainRulesTests
    {
        // Calculator (030 Domain): small-volume purchases against the 10 % / 50 mln limits.
        [Fact]
        public void SmallVolumeAnalysis_PlanOverTenPercent_IsAViolation()
        {
            var показатели = new Показатели44ФЗ
            {
                Год = 2025,
                СовокупныйГодовойОбъём = 100_000_000m,
                МалыйОбъёмДо300 = new ПланФакт { План = 12_000_000m, Факт = 4_000_000m },
            };

            var анализ = new Анализатор44ФЗ(показатели, true).GetАнализПоМаломуЗакупу();

            Assert.Equal(10m, анализ.МаксимумВПроцентах);
            Assert.Equal(12m, анализ.План.СуммаВПроцентах);
            Assert.True(анализ.План.ЕстьНарушение);
            Assert.Contains("10%", анализ.План.ТекстНарушения);
            Assert.False(анализ.Факт.ЕстьНарушение);
            Assert.True(анализ.ЕстьНарушения);
        }

        // National regime (article 14 acts): the ban of decree 616 is set only by its act code.
        [Fact]
        public void Article14Analysis_BanOf616_AllowsWithoutItsCode_RefusesWithIt()
        {
            Assert.False(ЗапретПо14СтНпаAnalysis.УстановленЗапрет616(new List<string> { "18", "10" }));
            Assert.True(ЗапретПо14СтНпаAnalysis.УстановленЗапрет616(new List<string> { "18", "19" }));
        }

        // Decree validators map the law of the procurement method; a law they do not know is refused.
        [Fact]
        public void LawMapping_For44_And_UnknownLawThrows()
        {
            Assert.Equal(ЗаконEnum.ФЗ_44, ЗаконEnumMapper.Map(Закон.ФЗ_44));
            Assert.Throws<ArgumentOutOfRangeException>(() => ЗаконEnumMapper.Map(Закон.ФЗ_94));
        }

        // Law validator: a quotation-session purchase with neither contract nor planning record is
        // checked without a crash and gets no price-limit warning.
        [Fact]
        public void Law44Validator_QuotationSessionWithoutPlanning_ValidatesWithoutWarning()
        {
            var закупка = new Costs.Domain.Закупки.Закупка
            {
                СпособЗакупки = new Costs.Domain.СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.КотировочнаяСессия),
            };
            var validator = new ЗаконValidator_44ФЗ_Закупка(null, null, new NoDecreeFindings());

            global::Mirivex.Clr.Standard.ValidationResult result = validator.Validate(закупка, null);

            Assert.Empty(result.Warnings);
        }

        private class NoDecreeFindings : Costs.DecreeValidation.IПостановленияValidatorService
        {
            public void Validate(Costs.Domain.Закупки.Закупка закупка, global::Mirivex.Clr.Standard.ValidationResult result) { }
        }

        // OKPD2 compatibility comments: a check result with neither part is an error.
        [Fact]
        public void CompatibilityComments_EmptyCheckResult_Throws()
        {
            var results = new List<CompoundDecreeCheckResult> { new CompoundDecreeCheckResult() };

            Assert.Throws<NullReferenceException>(() => results.GetComments());
        }

        // OKPD2 compatibility check sheet: a spec whose results are all outside the national regime is listed as uncovered.
        [Fact]
        public void CompatibilitySheet_SpecWithOnlyNonNationalResults_IsListedAsUncovered()
        {
            var spec = new Costs.CompatibilityOkpd2.Models.SpecWithCheckResults<object>
            {
                Spec = new Costs.CompatibilityOkpd2.Models.CompSpec<object> { Code = "10.11.11.110" },
                NationalDecreeCheckResults = new List<Costs.CompatibilityOkpd2.Models.NationalDecreeCheckResult>
                {
                    new Costs.CompatibilityOkpd2.Models.NationalDecreeCheckResult
                    {
                        IsNationalDecree = false,
                        CheckResult = new CompoundDecreeCheckResult
                        {
                            CheckResult = new DecreeCheckResult { DecreeInfo = new DecreeInfo { Guid = Guid.NewGuid() }, MatchedComments = new List<MatchedComment>() },
                        },
                    },
                },
            };

            var строки = new Costs.CompatibilityOkpd2.ГенераторЛистаПроверки<object>(
                new List<Costs.CompatibilityOkpd2.Models.SpecWithCheckResults<object>> { spec }).СоздатьСтрокиЛистаПроверки();

            Assert.Contains(строки, x => x.КодыИзСпецификаций.Contains("10.11.11.110"));
        }

        // Classifier code (030 Domain): an export needs ОКПД2 down to the category; a group-level code is an error.
        [Fact]
        public void Okpd2ForExport_GroupLevelCode_IsAnError()
        {
            Assert.Contains(Costs.Domain.КлассификаторКодаValidationHelper.ValidateОКПД2ForExport("26.20").Errors,
                x => x.Message.Contains("Ожидается детализация"));
            Assert.Empty(Costs.Domain.КлассификаторКодаValidationHelper.ValidateОКПД2ForExport("26.20.11.110").Errors);
        }

        // Purchase planning: setting its own specifications again keeps them.
        [Fact]
        public void Planning_SetItsOwnSpecifications_KeepsThem()
        {
            var планирование = new Costs.Domain.Закупки.ПланированиеЗакупки(new DateTime(2025, 1, 20),
                new Costs.Domain.Закупки.СпецификацияЗакупки(), new Costs.Domain.Закупки.СпецификацияЗакупки());

            планирование.SetСпецификации(планирование.Спецификации);

            Assert.Equal(2, планирование.Спецификации.Count);
        }

        // Purchase planning: an advance set in roubles while the price is still zero has no percentage yet.
        [Fact]
        public void Planning_AdvanceInRoublesWithZeroPrice_HasNoPercentage()
        {
            var планирование = new Costs.Domain.Закупки.ПланированиеЗакупки(new DateTime(2025, 1, 20), new Costs.Domain.Закупки.СпецификацияЗакупки());
            планирование.ЕдиницаИзмеренияРазмераАванса = Costs.Domain.ПГ.ЕдиницаИзмеренияРазмераАванса.Рубли;
            планирование.РазмерАванса = 5000m;

            Assert.Null(планирование.GetРазмерАванса(Costs.Domain.ПГ.ЕдиницаИзмеренияРазмераАванса.Проценты));
            Assert.Equal(5000m, планирование.GetРазмерАванса(Costs.Domain.ПГ.ЕдиницаИзмеренияРазмераАванса.Рубли));
        }

        // Contract stage: a stage of 11 calendar to 14 working days after a date names its days in the plural "many" form,
        // and so does a negative count of five.
        [Fact]
        public void ContractStage_ElevenToFourteenDays_TakeTheManyForm()
        {
            var этап = new Costs.Domain.Закупки.ЭтапИсполненияЗакупки
            {
                StartDateOffset = 11, StartDateOffsetType = Costs.Domain.Закупки.ТипДней.Календарные,
                EndDateOffset = 14, EndDateOffsetType = Costs.Domain.Закупки.ТипДней.Рабочие,
            };

            Assert.Equal("11 календарных дней - 14 рабочих дней", этап.ToString());
            Assert.Equal("дней", global::Mirivex.Clr.StringExtensions.Склонение("день", "дня", "дней", -5));
        }

        // Entity action result: the success helper without an id reports success.
        [Fact]
        public void EntityActionResult_SuccessWithoutId_IsSuccess()
        {
            var result = Costs.Domain.EntityActionResult.Success();

            Assert.True(result.IsSuccess);
            Assert.False(result.IsFail);
        }

        // Customer: a new customer with no data set counts as empty; a name makes it non-empty.
        [Fact]
        public void Customer_NewWithNoData_IsEmpty_WithAName_IsNot()
        {
            Assert.True(new Costs.Domain.Заказчик().IsEmpty);
            Assert.False(new Costs.Domain.Заказчик("ГБУЗ «Больница»").IsEmpty);
        }

        // Customer: merging from a customer whose budget list is null takes its other data and keeps the own budgets.
        [Fact]
        public void Customer_FillFromSourceWithNullBudgets_TakesItsDataAndKeepsOwnBudgets()
        {
            var заказчик = new Costs.Domain.Заказчик("ГБУЗ «Больница»");
            заказчик.Бюджеты.Add(new Costs.Domain.БюджетЗаказчика("01", "Федеральный бюджет"));
            var источник = new Costs.Domain.Заказчик("ГБУЗ «Городская больница»") { ИНН = "7701234567", Бюджеты = null };

            заказчик.FillFrom(источник);

            Assert.Equal("7701234567", заказчик.ИНН);
            Assert.Equal("01", Assert.Single(заказчик.Бюджеты).Код);
        }

        // Limits analytics: the notice payment plans of a failed and of a cancelled procurement show as their savings,
        // and what is planned in procurements keeps only the one still going.
        [Fact]
        public void LimitsAnalytics_FailedAndCancelledNotices_ShowTheirPlannedSumsAsSavings()
        {
            var заказчик = new Costs.Domain.Заказчик("ГБУЗ «Больница»");
            Costs.Domain.Закупки.Закупка Notice(decimal сумма)
            {
                var планирование = new Costs.Domain.Закупки.ПланированиеЗакупки(new DateTime(2025, 1, 20), new Costs.Domain.Закупки.СпецификацияЗакупки());
                планирование.ExplicitSpecifiedПланыОплаты.Add(new ПланОплатыЗакупки(2025, null, null).AddЭлементЛимита(сумма));
                return new Costs.Domain.Закупки.Закупка(new Costs.Domain.СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Аукцион), заказчик, планирование);
            }
            var идет = Notice(1000m);
            var несостоялась = Notice(300m);
            несостоялась.ExplicitSpecifiedПроведениеЗакупки = new Costs.Domain.Закупки.ПроведениеЗакупки(new DateTime(2025, 2, 1),
                Costs.Domain.Закупки.РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок);
            var отменена = Notice(200m);
            отменена.ЗакупкаОтменена = true;

            var record = Assert.Single(Costs.Domain.Caculators.Аналитика.АналитикаПоЛимитам.АналитикаПоЛимитамCalculator.CreateАналитикаЭкономия(
                null, new[] { идет, несостоялась, отменена }, null, 2025, код => null));

            Assert.Equal(300m, record.ЭкономияПоНесостояшимсяЗакупкам);
            Assert.Equal(200m, Assert.Single(record.Details, x => x.Fact == Costs.ClientApi.Interfaces.АналитикаЭкономия.Fact.ЗапланированоВОтмененныхЗакупках).Value);
            Assert.Equal(1000m, record.ЗапланированоВЗакупках);
        }
    }
}
