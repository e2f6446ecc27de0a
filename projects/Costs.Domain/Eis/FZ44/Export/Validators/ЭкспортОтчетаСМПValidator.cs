/*
 * Checks the parameters of a СМП report export and gathers problems into a ValidationFailsResult
 * instead of letting an exception escape. InnerValidate calls ValidateCritical first, which throws
 * when the parameters, their Calculator or the customer is missing, and only then
 * ValidateNotCritical, which reads those without null checks. ValidateNotCritical passes one
 * result through the customer, authorized-body, contract and ЕИС checks, each adding errors or
 * warnings. Validate catches any exception on this path and returns a single error built from its
 * message instead.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain;
using Costs.Tools.Core;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators.ОтчетСМП;

namespace Costs.Eis.FZ44.Export.Validators
{
    // Валидация для отчёта по СМП
    public class ЭкспортОтчетаСМПValidator
    {
        #region Публичные методы
        /// <summary>
        /// Валидировать настройки
        /// </summary>
        /// <param name="параметры">Параметры выгрузки</param>
        /// <returns>Результат валидации</returns>
        [NotNull]
        public ValidationFailsResult Validate([NotNull] ПараметрыВыгрузкиОтчетаСМП параметры)
        {
            // Оборачиваем в try/catch, чтобы нам всегда возвращалась проблема, а не exception
            // Это нужно сделать здесь, потому что валидация разбита на 2 метода
            // В 1 из них находятся критичные проверки, который могут вызвать exception во 2-м из них. Там же могут быть exception из-за других проблем
            // Поэтому делаем эту обертку
            try
            {
                // Both the deliberate exceptions of ValidateCritical and unexpected ones from the
                // later checks end up in the catch below.
                return InnerValidate(параметры);
            }
            catch (Exception e)
            {
                // A fresh result is needed because the one ValidateNotCritical was filling is lost
                // when the exception unwinds, so entries added before the throw are not reported.
                var result = new ValidationFailsResult();

                result.AddEntityError(null, e.Message);

                return result;
            }
        }
        #endregion

        /// <summary>
        /// Валидировать настройки
        /// </summary>
        /// <param name="параметры">Параметры выгрузки</param>
        /// <returns>Результат валидации</returns>
        private ValidationFailsResult InnerValidate([NotNull] ПараметрыВыгрузкиОтчетаСМП параметры)
        {
            // Order matters: ValidateNotCritical reads параметры.Calculator.Заказчик directly, so
            // without this call a missing value would surface as a NullReferenceException message
            // instead of the readable text.
            ValidateCritical(параметры);

            return ValidateNotCritical(параметры);
        }

        private void ValidateCritical(ПараметрыВыгрузкиОтчетаСМП параметры)
        {
            // A null параметры is caught here too, despite the NotNull annotation, and gets the
            // same message as a missing Calculator.
            if (параметры == null || параметры.Calculator == null)
            {
                throw new Exception("Нет параметров выгрузки");
            }

            if (параметры.Calculator.Заказчик == null)
            {
                throw new Exception("Нет заказчика");
            }
        }

        private ValidationFailsResult ValidateNotCritical(ПараметрыВыгрузкиОтчетаСМП параметры)
        {
            var calculator = параметры.Calculator;

            // The manager is not checked in ValidateCritical; if it is null, ValidateКонтракты
            // throws and Validate turns that into a single error.
            var профильОтчетаСмпManager = параметры.ПрофильОтчетаСмпManager;

            var result = new ValidationFailsResult();

            // Every check appends to this same result, so several errors and warnings can come
            // back together.
            ValidateЗаказчика(calculator.Заказчик, result);

            ValidateУполномоченныйОрган(calculator.Заказчик, result);

            ValidateКонтракты(calculator, профильОтчетаСмпManager, result);

            ValidateEisStrangeBehavior(calculator, result);

            return result;
        }

        // Поведение ЕИС странное, может конечно это баг. Единственное его описание - 2 стр отчета по СМП (стр. 2.1)
        // Если Сумма закупок по 275-ФЗ > 0, но в при этом
        // сумма закупок по п.1 ч.2 ст.82 275-ФЗ равно 0, то ЕИС выдает ошибку
        // "Общая сумма по строке 1 должна равняться 0, т.к. в форме 1 сумма закупок (план) по коду региона «78» в части закупок 223-ФЗ равна 0,00 (Ед.изм. – рубль)"
        private void ValidateEisStrangeBehavior(CustomОтчетСМПCalculator calculator, ValidationFailsResult result)
        {
            // Strictly greater than zero, so a zero volume adds no warning.
            if (calculator.ОбъемЗакупокДляОбороныСтраны() > decimal.Zero)
            {
                result.AddEntityWarning(null, "ЕИС может не принимать сумму контрактов по обороне страны и безопасности государства, проверьте данные после выгрузки (стр. 2.1)");
            }
        }

        private void ValidateКонтракты(CustomОтчетСМПCalculator calculator, IПрофильОтчетаСмпManager профильОтчетаСмпManager, ValidationFailsResult result)
        {
            // Decides which contracts get a message. The four listed outcomes never do. Any other
            // outcome does when the registry number length fails IsBetween(1, 19): for example,
            // null becomes "" with length 0, and a 25-character number is also caught.
            Func<CustomОтчетСМПЗакупкаDto, bool> условиеПоискаОшибок = x =>
            {
                switch (x.РезультатПроведения)
                {
                    case РезультатПроведения.ЗакупкаНеСостоялась:
                    case РезультатПроведения.ЕПУюНеСостоялась:
                    case РезультатПроведения.ЕПУПризнанаНесостоявшейсяИзЗа_2х_ОтказовПодписыватьОфициальныйПротокол:
                    case РезультатПроведения.ChangeТорги:
                        return false;
                    default:
                        return !(x.РеестровыйНомерКонтракта ?? "").Length.IsBetween(1, 19);
                }
            };

            // Six contract lists are merged, the last one coming from the report profile. Distinct
            // drops repeats by the DTO's equality, so a contract found in several lists yields one
            // message.
            foreach (var dto in calculator.КонтрактыНаВыполнениеРаботПоАтомнойЭнергииВыгружаемыеВРеестрКонтрактов()
                                          .Concat(calculator.КонтрактыУСМПВыгружаемыеВРеестрКонтрактов())
                                          .Concat(calculator.КонтрактыСПривлечениемСМПВыгружаемыеВРеестрКонтрактов())
                                          .Concat(calculator.КонтрактыНаОказаниеУслугПоПредоставлениюКредитовВыгружаемыеВРеестрКонтрактов())
                                          .Concat(calculator.КонтрактыУЕдинственногоПоставщикаВыгружаемыеВРеестрКонтрактов())
                                          .Concat(профильОтчетаСмпManager.GetПрофильОтчетаСмп().КонтрактыПоУникальнымПоказателям(calculator))
                                          .Distinct()
                                          .Where(условиеПоискаОшибок))
            {
                // A missing number is an error; a number that is present but has the wrong length
                // is only a warning.
                if (string.IsNullOrEmpty(dto.РеестровыйНомерКонтракта))
                {
                    result.AddEntityError(null, "Нужно указать реестровый номер контракта: {0}", dto);
                }
                else
                {
                    result.AddEntityWarning(null, "Неверный формат реестрового номера контракта: {0}", dto.РеестровыйНомерКонтракта);
                }
            }

            // Предупреждпение, если не указан реестровый номер контракта для закупок с закрытым способом
            foreach (var dto in calculator.КонтрактыСЗакрытымиСпособамиЗакупкиВыгружаемыеВРеестрКонтрактов()
                                          .Where(условиеПоискаОшибок))
            {
                // For closed procurement methods each flagged contract gives only a warning,
                // whether its number is missing or has the wrong length.
                result.AddEntityWarning(null, "Нужно указать реестровый номер контракта для закрытых способов закупки: {0}", dto);
            }
        }

        private void ValidateУполномоченныйОрган(Заказчик заказчик, ValidationFailsResult result)
        {
            var уполномоченныйОрган = заказчик.ResolveУполномоченныйОрган().Заказчик;

            // Если уполномоченный орган и заказчик - разные организации, то проверяем еще и уполномоченный орган
            if (уполномоченныйОрган != заказчик)
            {
                // This is the same 11-digit rule as for the customer, but the error is attached to
                // the authorized body. When the body equals the customer, the check is skipped, so
                // no duplicate error appears.
                if (!Regex.IsMatch(уполномоченныйОрган.РеестровыйНомерВСПЗ ?? "", "^\\d{11}$"))
                {
                    result.AddEntityError(уполномоченныйОрган, "Нужно указать уникальный учетный номер организации (код в СПЗ, 11 цифр)");
                }
            }
        }

        private void ValidateЗаказчика(Заказчик заказчик, ValidationFailsResult result)
        {
            // The anchors require exactly 11 digits. Null is treated as empty and fails, as does a
            // 10- or 12-digit value.
            if (!Regex.IsMatch(заказчик.РеестровыйНомерВСПЗ ?? "", "^\\d{11}$"))
            {
                result.AddEntityError(заказчик, "Нужно указать уникальный учетный номер организации (код в СПЗ, 11 цифр)");
            }

            if (string.IsNullOrWhiteSpace(заказчик.Адрес))
            {
                result.AddEntityError(заказчик, "Нужно указать адрес");
            }

            var телефон = заказчик.КонтактнаяИнформация.With(x => x.Телефон);

            // A blank phone gives one error and skips the length check; only a non-blank value
            // over 30 characters gets the length error. Email below follows the same pattern with
            // 256.
            if (string.IsNullOrWhiteSpace(телефон))
            {
                result.AddEntityError(заказчик, "Нужно указать телефон");
            }
            else if (телефон.Length > 30)
            {
                result.AddEntityError(заказчик, "Телефон(ы) должны быть не длиннее 30 симв.");
            }

            var эл_почта = заказчик.КонтактнаяИнформация.With(x => x.ЭлектроннаяПочта);

            if (string.IsNullOrWhiteSpace(эл_почта))
            {
                result.AddEntityError(заказчик, "Нужно указать электронную почту");
            }
            else if (эл_почта.Length > 256)
            {
                result.AddEntityError(заказчик, "Электронная почта должны быть не длиннее 256 симв.");
            }

            // Two alternatives are accepted, exactly 8 or exactly 11 digits; for example, 9 digits
            // or a missing value fails.
            if (!Regex.IsMatch(заказчик.ОКАТО ?? "", "^\\d{8}$|^\\d{11}$"))
            {
                result.AddEntityError(заказчик, "Нужно указать ОКАТО (8 или 11 цифр)");
            }

            // ИНН and КПП are optional. Blank values skip their checks, and only filled-in values
            // must pass ИННChecker or the 9-digit pattern.
            if (!string.IsNullOrWhiteSpace(заказчик.ИНН) && !ИННChecker.IsValid(заказчик.ИНН))
            {
                result.AddEntityError(заказчик, "Проверьте ИНН");
            }

            if (!string.IsNullOrWhiteSpace(заказчик.КПП) && !Regex.IsMatch(заказчик.КПП, "^\\d{9}$"))
            {
                result.AddEntityError(заказчик, "КПП должен состоять из 9 цифр");
            }
        }
    }
}
