/*
 * Carriers for importing one purchase: load parameters pick the input (a purchase part, registry
 * numbers only, or a contract registry number with 223 supplier and execution XML), the load
 * result returns errors, warnings and the merged purchase, and the save result turns its errors
 * into a ValidationResult.
 */
using Закупки = Costs.Domain.Закупки;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Costs.Domain;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ОднаЗакупкаLoadParams
    {
        //На вход задается закупка извещение
        public PurchasePart PartsToImport;
        //либо только реестровый номер и поставщик
        public bool ТолькоРеестровыеНомераИИдентификаторы;
        public Закупки.Закупка ЗакупкаToMergeTo;
        //либо реестровый номер контракта
        public string РеестровыйНомерКонтракта;
        public System.Xml.Linq.XDocument Поставщик223;
        public List<System.Xml.Linq.XDocument> Исполнения223;
        public bool WithLkInfo;
    }

    public class ОднаЗакупкаLoadResult
    {
        public bool Success;
        
        public IList<string> Errors;
        public IList<string> Warnings;
        public PurchasePart PartsToImport;
        public Закупки.Закупка ЗакупкаMerged;
        public bool ЗакупкаChangedByMerge;
    }

    public class ОднаЗакупкаSaveResult
    {
        public bool Success;
        /// <summary>
        /// Starts as an empty list, so a new result reports no errors.
        /// </summary>
        public IList<string> Errors = new List<string>();
        public int? ЗакупкаId;

        public ValidationResult ToValidationResult()
        {
            // Each error string becomes an Error-type item with code 0.
            var result = new ValidationResult() { Items = Errors.WithEnumerable().Select(x => new ValidationResult.ValidationResultItem(0, x, ValidationResult.ErrorType.Error)).ToList() };
            // A failed save with no errors still gets one generic error, so failure never yields
            // an empty result.
            if (!Success && (Errors == null || !Errors.Any()))
            {
                result.AddError("Не удалось сохранить закупку");
            }
            return result;
        }
    }
}
