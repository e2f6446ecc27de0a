using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.Scheme.Fz44;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Helpers;
using Mirivex.Domain;
using static Mirivex.Clr.Maybe;
using Guid = System.Guid;
using Costs.Eis.Scheme.Fz44;
using Costs.Domain.Закупки;


namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    /// <summary>
    /// Функции в этом классе относятся к обработке Извещений о проведении закупки. Например ФЗ44-fcsNotificationEZ_0373100000517000014_94661674.xml.
    /// Тоже относится скорее к конкретному документу, но держит более сложные маппинги сущностей.
    /// </summary>
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        private МаксимальнаяГраница? ParseМаксимальнаяГраница(zfcs_valueRangeType valueRange)
        {
            // Without the specified flag the enum holds its default value, so the bound is unknown
            // and null is returned.
            if (!valueRange.maxMathNotationSpecified)
                return null;

            switch (valueRange.maxMathNotation)
            {
                // Item1 maps to an exclusive upper bound and Item2 to an inclusive one. Any other
                // value gives null.
                case ktruMaxMathNotationType.Item1:
                    return МаксимальнаяГраница.Меньше;
                case ktruMaxMathNotationType.Item2:
                    return МаксимальнаяГраница.МеньшеИлиРавно;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Второй метод трансформации из EIS в объект спецификации
        /// </summary>
        IEnumerable<СпецификацияЗакупки> CreateСпецификацияFromDrugInfo(zfcs_purchaseDrugPurchaseObjectsInfoType drugsInfo, INotificationFcsLot lot, string реестровыйНомерВспзЗаказчика)
        {
            foreach (var drugPurchaseObjectInfo in drugsInfo.With(x => x.drugPurchaseObjectInfo))
            {
                // A lot with more than one customer registry number is treated as a joint
                // purchase: quantity and sum are then taken for the given customer only.
                var этоСовместнаяЗакупка = lot.CustomerRegnums.Count() > 1;
                var quantityUndefined = lot.quantityUndefined;

                var объемЗакупки = GetPurchaseQuantityDrugZfcs(drugPurchaseObjectInfo, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка);

                // если закупка совместная, запись не найдена, но она и не "без количества", то пропускаем позицию
                // если закупка совместная и без указания количества, то ошибкой обработки считать этот случай нельзя т.к. нам может не быть проставлен ни один заказчик в исполнительной части закупки,
                // однако цена может быть проставлена от всех заказчиков - при этом каждый заказчик может ссылаться на эту ОЗ
                if (этоСовместнаяЗакупка && !quantityUndefined && !объемЗакупки.HasValue)
                    continue;
                
                var спецификация = new СпецификацияЗакупки();
                // With an undefined quantity the unit price comes from the quantityUndefined block
                // instead of pricePerUnit, so the sum falls back to this price when no quantity is
                // found.
                var ценаЕдиницы = TryParseAmount(quantityUndefined ? drugPurchaseObjectInfo.quantityUndefined.price : drugPurchaseObjectInfo.pricePerUnit);
                спецификация.ЦенаЗаЕдиницу = ценаЕдиницы;
                // Quantity may stay null for a position without a quantity, while the sum is still
                // derived from the prices.
                спецификация.Количество = объемЗакупки;
                спецификация.Сумма = ПосчитатьСуммуСпецификацииЗакупки(TryParseAmount(drugPurchaseObjectInfo.positionPrice), объемЗакупки, ценаЕдиницы, этоСовместнаяЗакупка);
                // The drug is loaded after price, quantity and sum are set, because the
                // specification is passed into the loader.
                спецификация.ЛекарственныйПрепаратContainer = LoadЛекарственныйПрепарат(спецификация, drugPurchaseObjectInfo);
                yield return спецификация;
            }
        }

        /// <summary>
        /// The total is quantity times unit price whenever both are known. For a joint purchase
        /// (several customers) the position price covers all customers, so it is never used and the
        /// result is 0 without both values. Example: quantity 120 and unit price 15.50 give
        /// 1860.00.
        /// </summary>
        private static decimal ПосчитатьСуммуСпецификацииЗакупки(decimal? positionPrice, decimal? quantity, decimal? pricePerUnit, bool этоСовместнаяЗакупка)
        {
            if (этоСовместнаяЗакупка)
            {
                // если есть и количество и цена, то это цена за количество
                if (pricePerUnit != null && quantity != null)
                    return quantity.Value * pricePerUnit.Value;
            }
            // если закупка не совместная, то позиция может быть без единиц измерения
            else
            {
                // если есть и количество и цена, то это цена за количество
                if (quantity != null && pricePerUnit != null)
                    return quantity.Value * pricePerUnit.Value;

                // если нет количества и цены за единицу но есть цена позиции, то это цена за позицию
                if (positionPrice != null)
                    return positionPrice.Value;

                // если вообще ничего, то значит закупку без указания количества лекарств, тогда цена за единицу это и есть цена за позицию
                if (pricePerUnit != null)
                    return pricePerUnit.Value;
            }
            // Zero is returned when no value can be derived, so a missing sum reads as 0, not
            // null.
            return 0;
        }
        #region Поиск количества

        /// <summary>
        /// Метод получения количества для ... до добавления новой схемы 2020 (drugPurchaseObject)
        /// </summary>
        protected static decimal? GetPurchaseQuantityOld(purchaseObjectsTypePurchaseObject purchaseObject, string реестровыйНомерВспзЗаказчика, bool этоСовместнаяЗакупка)
        {
            decimal? обьемЗакупки = null;

            if (этоСовместнаяЗакупка)
            {
                if (purchaseObject.customerQuantities != null)
                {
                    var purchaseQuantityByCustomers = purchaseObject.customerQuantities
                        .Where(x => x.customer.regNum == реестровыйНомерВспзЗаказчика && x.Item is decimal);
                    // Summing an empty selection would give 0, so the count check keeps the result
                    // null when the customer has no decimal quantity, which keeps "not found"
                    // distinct from zero.
                    if (purchaseQuantityByCustomers.Count() != 0)
                        обьемЗакупки = purchaseQuantityByCustomers.Sum(x => (decimal)x.Item);
                }
            }
            //в случае если закупка единичная, объём считывается из purchaseObject.@quantity.Item
            else if (purchaseObject.quantity?.Item is decimal obj)
                обьемЗакупки = obj;
            return обьемЗакупки;
        }

        protected static decimal? GetPurchaseQuantity(purchaseObjects2020TypePurchaseObject purchaseObject, string реестровыйНомерВспзЗаказчика)
        {
            decimal? обьемЗакупки = null;

            // When Item1 holds per-customer quantities, those decide the result even for a single
            // customer, and purchaseObject.quantity is not read.
            if (purchaseObject.Item1 is purchaseObjects2020TypePurchaseObjectCustomerQuantities purchaseObj)
            {
                var purchaseQuantityByCustomer = purchaseObj.customerQuantity.Where(x => x.customer.regNum == реестровыйНомерВспзЗаказчика);
                // The count is taken before filtering for decimal items. A customer whose entries
                // all hold non-decimal items therefore gets 0, not null.
                if (purchaseQuantityByCustomer.Count() != 0)
                    обьемЗакупки = purchaseQuantityByCustomer.Where(x => x.Item is decimal).Sum(x => (decimal)x.Item);
            }

            //в случае если закупка единичная, объём считывается из purchaseObject.@quantity.Item
            else if (purchaseObject.quantity?.Item is decimal quantity)
                обьемЗакупки = quantity;

            return обьемЗакупки;
        }

        private decimal? GetPurchaseQuantityDrugZfcs(zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfo drugPurchaseObject, string реестровыйНомерВспзЗаказчика, bool этоСовместнаяЗакупка)
        {
            if (этоСовместнаяЗакупка)
            {
                // Only the first entry matching the customer registry number is taken here, unlike
                // the other quantity methods, which sum all matching entries.
                var drugPurchaseQuantityByCustomer = drugPurchaseObject.drugQuantityCustomersInfo?.drugQuantityCustomerInfo.WithEnumerable()
                    ?.FirstOrDefault(x => x.customer.regNum == реестровыйНомерВспзЗаказчика);
                if (drugPurchaseQuantityByCustomer != null)
                    return drugPurchaseQuantityByCustomer.quantity;
            }

            else if (drugPurchaseObject.Item is zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo drugReference)
            {
                // Only the first item of the reference drug list supplies the quantity. Further
                // items are ignored.
                if (drugReference.drugsInfo.With(x => x.Items)?.FirstOrDefault() is zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo drug)
                    return drug.drugQuantity;
            }

            else if (drugPurchaseObject.Item is zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextForm drugTextForm)
            {
                if (drugTextForm.drugsInfo.With(x => x.Items)?.FirstOrDefault() is zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfo drug)
                    return drug.drugQuantity;

                // The interchangeable-drug form is checked only when the first item is not a plain
                // drug info. Only the first entry with drugQuantitySpecified set is used, so an
                // unset default quantity is not read as zero.
                if (drugTextForm.drugsInfo.With(x => x.Items)?.FirstOrDefault() is drugInterchangeTextFormInfoType drugInterchangeTextFormType)
                    if (drugInterchangeTextFormType.drugInfo?.FirstOrDefault(x => x?.drugQuantitySpecified ?? false) is drugInterchangeTextFormInfoTypeDrugInfo drugInfo)
                        return drugInfo.drugQuantity;
            }

            // Null means no quantity was found. For a joint purchase with a defined quantity the
            // caller then skips the position.
            return null;
        }

        #endregion

        /// <summary>
        /// Список ролей, которые могут быть в закупке со справочником документацией или справочника лекарств
        /// </summary>
        static List<responsibleRoleEPType> ролиДляСовместныхТорговEp = new List<responsibleRoleEPType>
        {
            responsibleRoleEPType.Item3, //"OrganizerAndCustomers"
            responsibleRoleEPType.Item1, //"Organizer"
            responsibleRoleEPType.Item5, //"OrganizerAndCustomerAndOperator"
            responsibleRoleEPType.Item7 //"OrganizerAndUniqueSupplier"
        };


        /// <summary>
        /// Holds one drug with its user units of measure while reference and manual drug lists are
        /// merged. basic marks the entry's kind as set by the merging code.
        /// </summary>
        private abstract class DrugMergeInfo
        {
            public bool basic;
            public ЛекарственныйПрепарат4Закупка лекарство;
            public OKEIRef manualUserOKEI;
            public OKEIRef dosageUserOKEI;
        }

        private class DrugMergeReferenceInfo : DrugMergeInfo
        {
            public drugInterchangeReferenceInfoTypeDrugInfo typeDrugInfo;
        }

        private class DrugMergeManualInfo : DrugMergeInfo
        {
            public drugInterchangeManualInfoTypeDrugInfo typeManualDrugInfo;
        }

    }
}
