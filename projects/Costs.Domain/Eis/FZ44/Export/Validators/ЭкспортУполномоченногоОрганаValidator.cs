/*
 * Checks that the customer's registry number is exactly eleven digits before export. The
 * procurement overload resolves the authorized body from the customer and passes it to the main
 * overload.
 */
using System.Text.RegularExpressions;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Domain;

namespace Costs.Eis.FZ44.Export.Validators
{
    public class ЭкспортУполномоченногоОрганаValidator : ЭкспортValidatorBase
    {
        public ValidationFailsResult Validate(Закупка закупка)
        {
            return Validate( закупка.Заказчик.ResolveУполномоченныйОрган() );
        }

        public ValidationFailsResult Validate(УполномоченныйОрганFinalInfo уполномоченныйОрганFinalInfo)
        {
            // http://ws.zakupki.gov.ru/schema/44-fz/657/types/RegNumEISZakTy
            var регистрационныйНомерВЕИС = уполномоченныйОрганFinalInfo.Заказчик.РеестровыйНомерВСПЗ ?? "";

            if (!Regex.IsMatch( регистрационныйНомерВЕИС, @"^\d{11}$"))
                result.AddEntityError(уполномоченныйОрганFinalInfo.Заказчик, "Уникальный учетный номер организации (код в СПЗ) должен состоять из 11 цифр");
            
            return result;
        }
    }
}
