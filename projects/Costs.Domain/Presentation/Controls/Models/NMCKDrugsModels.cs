using System;
using System.Collections.Generic;

namespace Costs.Presentation.Controls.Models
{
    /// <summary>
    /// Представление позиции цены из ЕИС для ТРУ
    /// </summary>
    public class NMCKDrugsSupplyDto
    {
        /// <summary>
        /// Ид предложения по лекарственному препарату
        /// </summary>
        public string NMCKDrugsPropositionId { get; set; }

        /// <summary>
        /// Идентификатор закупки
        /// </summary>
        public string SupplyId { get; set; }

        /// <summary>
        /// Поставщик
        /// </summary>
        public string SupplierName { get; set; }

        /// <summary>
        /// Единица измерения
        /// </summary>
        public string OkeiName { get; set; }

        /// <summary>
        /// Код ОКЕИ
        /// </summary>
        public string OkeiCode { get; set; }

        /// <summary>
        /// Регион поставщика
        /// </summary>
        public string SupplierRegion { get; set; }

        /// <summary>
        /// Регион заказчика
        /// </summary>
        public string CustomerRegion { get; set; }

        /// <summary>
        /// Код региона поставщика
        /// </summary>
        public string SupplierRegionCode { get; set; }

        /// <summary>
        /// Код региона заказчика
        /// </summary>
        public string CustomerRegionCode { get; set; }

        /// <summary>
        /// Электронный адрес организации
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Реестровый номер контракта
        /// </summary>
        public string ContractRegNum { get; set; }

        /// <summary>
        /// Дата подписания контракта
        /// </summary>
        public DateTimeOffset? ContractSignDate { get; set; }

        /// <summary>
        /// МНН
        /// </summary>
        public string MnnName { get; set; }

        /// <summary>
        /// Торговое наименование
        /// </summary>
        public string TnName { get; set; }

        /// <summary>
        /// Форма выпуска
        /// </summary>
        public string DrugForm { get; set; }

        /// <summary>
        /// Лекарственная форма, дозировка, упаковка
        /// </summary>
        public string DosageFullForm { get; set; }

        /// <summary>
        /// Производитель
        /// </summary>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Цена контракта
        /// </summary>
        public decimal? ContractPrice { get; set; }

        /// <summary>
        /// НДС
        /// </summary>
        public decimal? ValueAddedTax { get; set; }

        /// <summary>
        /// Торговая надбавка
        /// </summary>
        public decimal? WholesaleAddition { get; set; }

        /// <summary>
        /// Количество ТРУ (первич.уп.)
        /// </summary>
        public decimal? PackageQuantity { get; set; }

        /// <summary>
        /// Количество ТРУ (вторич.уп.)
        /// </summary>
        public decimal? DosageUnitAmount { get; set; }

        /// <summary>
        /// Позиция использована для расчета НМЦК
        /// </summary>
        public bool IsPriceFromExecution { get; set; }
        
        /// <summary>
        /// СМП или СОНО
        /// </summary>
        public string SmpSupplier { get; set; }

        /// <summary>
        /// Способ определения поставщика
        /// </summary>
        public СпособЗакупки? ContractPlacingEnum { get; set; }

        /// <summary>
        /// Коэффициент увеличения цены относительно цен предыдущего года
        /// </summary>
        /// <remarks>
        /// Отношение цены контракта к антиинфляционному лимиту цены контракта
        /// </remarks>
        public decimal? IncreasePriceRatioCoeff { get; set; }

        /// <summary>
        /// Коэффициент динамики цен
        /// </summary>
        /// <remarks>
        /// Отношение цены контракта к цене контракта предыдущего года
        /// </remarks>
        public decimal? IncreasePricePeriodRatioCoeff { get; set; }
    }

    /// <summary>
    /// Представление позиции анализа рынка для ТРУ
    /// </summary>
    public class NMCKDrugsPropositionDto
    {
        /// <summary>
        /// Ид типа предложения по лекарственному препарату
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Порядковый номер
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Название колонки
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// ОНМЦК предложение о цене из ЕИС по лекарственным препаратам для медицинского и ветеринарного применения
        /// </summary>
        public NMCKDrugsSupplyDto DrugsSupply { get; set; }
    }

    /// <summary>
    /// ПредельнаяЦенаРЦЕН
    /// </summary>
    public class NMCKDrugsCeilingPriceDto
    {
        /// <summary>
        /// Ид
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// МНН
        /// </summary>
        public string Mnn { get; set; }

        /// <summary>
        /// ТН
        /// </summary>
        public string Tn { get; set; }

        /// <summary>
        /// МаксЦена
        /// </summary>
        public decimal MaxPrice { get; set; }

        /// <summary>
        /// ПотребУпаковки
        /// </summary>
        public int ConsumerPackageCount { get; set; }

        /// <summary>
        /// Дозировка
        /// </summary>
        public decimal? DosageCount { get; set; }

        /// <summary>
        /// ПотребИтого
        /// </summary>
        public decimal? ConsumerTotal { get; set; }

        /// <summary>
        /// ЦенаЕд
        /// </summary>
        public decimal UnitPrice { get; set; }

        /// <summary>
        /// ФормаДозировкаУпаковка
        /// </summary>
        public string FormDosagePackageInfo { get; set; }

        /// <summary>
        /// Владелец
        /// </summary>
        public string Owner { get; set; }

        /// <summary>
        /// НомерРУ
        /// </summary>
        public string CertificateNumber { get; set; }

        /// <summary>
        /// ДатаРегценРУ
        /// </summary>
        public DateTimeOffset? PriceRegistrationDate { get; set; }

        /// <summary>
        /// НомерРешРегцен
        /// </summary>
        public string PriceRegistrationDecisionNumber { get; set; }

        #region Поля из ЖНВЛП

        /// <summary>
        /// Fields in this region come from the ЖНВЛП list, not from the price register record. Code
        /// of the drug in that list.
        /// </summary>
        public string KlpCode { get; set; }

        /// <summary>
        /// Barcode of the package as given in the ЖНВЛП list.
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// Set when the ceiling-price row was matched in the ГО source. False means no match was
        /// found, not that the price is invalid.
        /// </summary>
        public bool FoundInGo { get; set; }

        #endregion
    }

    /// <summary>
    /// Информация о лекарственном препарате
    /// </summary>
    public class NMCKDrugInfoDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public string NMCKDrugItemId { get; set; }

        /// <summary>
        /// Код мнн
        /// </summary>
        public string MnnDrugCode { get; set; }

        /// <summary>
        /// Международное непатентованное название
        /// </summary>
        public string MnnExternalCode { get; set; }

        /// <summary>
        /// Код торг. наим.
        /// </summary>
        public string TnDrugCode { get; set; }

        /// <summary>
        /// Код Торг. наим внешний
        /// </summary>
        public string TnExternalCode { get; set; }

        /// <summary>
        /// Мнн
        /// </summary>
        public string MnnName { get; set; }

        /// <summary>
        /// Мнн (справочник ГРЛС)
        /// </summary>
        public string MnnNameGrls { get; set; }

        /// <summary>
        /// Торговое наименование
        /// </summary>
        public string InventedName { get; set; }

        /// <summary>
        /// Торговое наименование, обобщенное
        /// </summary>
        public string InventedNameAggregated { get; set; }

        /// <summary>
        /// ЖНВЛП
        /// </summary>
        public bool IsZNVLP { get; set; }

        /// <summary>
        /// Наркотическое средство
        /// </summary>
        public bool IsNarcotic { get; set; }

        /// <summary>
        /// Радиофармпрепарат
        /// </summary>
        public bool IsRadiopharmaceutical { get; set; }

        /// <summary>
        /// Вид ЛП
        /// </summary>
        public string DrugForm { get; set; }

        /// <summary>
        /// Вид ЛП (справочник ГРЛС)
        /// </summary>
        public string DrugFormGrls { get; set; }

        /// <summary>
        /// Дозировка
        /// </summary>
        public decimal DosageValue { get; set; }

        /// <summary>
        /// Номер РУ
        /// </summary>
        public string CertificateNumber { get; set; }

        /// <summary>
        /// Владелец РУ (Заявитель)
        /// </summary>
        public string CertificateOwner { get; set; }

        /// <summary>
        /// Производитель
        /// </summary>
        public string ManufacturerName { get; set; }

        /// <summary>
        /// Страна производителя
        /// </summary>
        public string ManufacturerCountry { get; set; }

        /// <summary>
        /// Упаковка 1
        /// </summary>
        public string PrimaryPackagingName { get; set; }

        /// <summary>
        /// Количество (уп. 1)
        /// </summary>
        public decimal PrimaryPackagingQuantity { get; set; }

        /// <summary>
        /// Количество (уп. 2)
        /// </summary>
        public int SecondaryPackagingQuantity { get; set; }

        /// <summary>
        /// Форма выпуска
        /// </summary>
        public string DosageFullForm { get; set; }

        /// <summary>
        /// Форма выпуска (справочник ГРЛС)
        /// </summary>
        public string DosageFullFormGrls { get; set; }

        /// <summary>
        /// Полнота слов
        /// </summary>
        public string Completeness { get; set; }

        /// <summary>
        /// Дата последнего обновления данных по РУ
        /// </summary>
        public DateTimeOffset? CertificateUpdateDate { get; set; }

        /// <summary>
        /// Дата начала действия
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Ед. изм.
        /// </summary>
        public NMCKDrugsOkeiItemDto Okei { get; set; }

        /// <summary>
        /// Interchangeable groups offered for this drug. The property name is lower-case, unlike
        /// the others; callers and bindings use it as written.
        /// </summary>
        public List<InterchangeableDrugsGroupDto> interchangeableDrugsGroups { get; set; }
        /// <summary>
        /// The group picked from interchangeableDrugsGroups. It is expected to be one of that
        /// list's elements, or null when nothing is chosen.
        /// </summary>
        public InterchangeableDrugsGroupDto SelectedInterchangeableDrugsGroup { get; set; }
        /// <summary>
        /// Switch for whether the selected interchangeable group is applied. The group may stay set
        /// while this is false.
        /// </summary>
        public bool UseInterchangeDrugs { get; set; }

        /// <summary>
        /// Краткое наименование ОКПД (из каталога ЕИС)
        /// </summary>
        public string OkpdName { get; set; }

        /// <summary>
        /// Код ОКПД (из каталога ЕИС)
        /// </summary>
        public string OkpdCode { get; set; }

        /// <summary>
        /// Коды АТХ
        /// </summary>
        public List<ATXDto> ATX { get; set; }

        /// <summary>
        /// Код ФТГ
        /// </summary>
        public FTGDto FTG { get; set; }

        /// <summary>
        /// Flag for whether this drug record is current.
        /// </summary>
        public bool Actual { get; set; }
    }

    /// <summary>
    /// A named group of drugs treated as interchangeable. MeasurementsUnit is the unit in which the
    /// group's rates are expressed.
    /// </summary>
    public class InterchangeableDrugsGroupDto
    {
        public string Name { get; set; }
        public string MeasurementsUnit { get; set; }
        public List<InterchangeableDrugsGroupsItemDto> Items { get; set; }
    }
    /// <summary>
    /// One entry in a group, bundling one or more drugs that count as a single item.
    /// </summary>
    public class InterchangeableDrugsGroupsItemDto
    {
        public List<InterchangeableDrugDto> Drugs { get; set; }
    }

    /// <summary>
    /// A drug in an interchangeable group, identified by its СМНН code and package barcodes.
    /// </summary>
    public class InterchangeableDrugDto
    {
        public string Name { get; set; }
        public string SmnnCode { get; set; }
        public List<string> Barcodes { get; set; }
        /// <summary>
        /// Conversion rate of this drug relative to the group's MeasurementsUnit. A value of zero
        /// would break any division by it.
        /// </summary>
        public decimal Rate { get; set; }
    }

    /// <summary>
    /// Единица измерения лекарственного препарата
    /// </summary>
    public class NMCKDrugsOkeiItemDto
    {
        /// <summary>
        /// Identifier of the unit in the drug catalogue, separate from the ОКЕИ Code.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ОКЕИ code, compared as a string.
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// Код АТХ
    /// </summary>
    public class ATXDto
    {
        /// <summary>
        /// Own АТХ code. ExtCode is the identifier from the external directory.
        /// </summary>
        public string Code { get; set; }
        public string ExtCode { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Код ФТГ
    /// </summary>
    public class FTGDto
    {
        /// <summary>
        /// ФТГ code and its display name.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
    }


    /// <summary>
    /// Действующее НМЦК ЛП\Специфер  модель для отображения
    /// </summary>
    public class NMCKDrugsSpecificationDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Порядковый номер
        /// </summary>
        public int? Order { get; set; }

        /// <summary>
        /// Источник
        /// </summary>
        public NMCKDrugsSpecificationSourceEnum SpecificationSource { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        public long? ContractsRegistryContractId { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        public string EisSpecificationSupplyId { get; set; }

        /// <summary>
        /// Учитывать в расчете НМЦК
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// НДС
        /// </summary>
        public decimal? ValueAddedTax { get; set; }

        /// <summary>
        /// Торговая надбавка
        /// </summary>
        public decimal? WholesaleAddition { get; set; }

        /// <summary>
        /// Количество ТРУ (перв. уп.)
        /// </summary>
        public decimal? PackageQuantity { get; set; }

        /// <summary>
        /// Количество ТРУ (втор. уп.)
        /// </summary>
        public decimal? DosageUnitAmount { get; set; }

        /// <summary>
        /// Количество
        /// </summary>
        public decimal? Count { get; set; }

        #region Navigations

        /// <summary>
        /// ОНМЦК ЛП по лекарственным препаратам
        /// </summary>
        public NMCKDrugsEisSpecDto EisSpec { get; set; }

        /// <summary>
        /// Реестр контрактов
        /// </summary>
        public NMCKDrugsContractsRegistryContractDto ContractsRegistryContract { get; set; }

        #endregion
    }

    /// <summary>
    /// Реестр контрактов
    /// </summary>
    public class NMCKDrugsContractsRegistryContractDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// Номер контракта
        /// </summary>
        public string ContractNumber { get; set; }

        /// <summary>
        /// Наименование объекта закупки
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Дата подписания контракта
        /// </summary>
        public DateTimeOffset? SignDate { get; set; }

        /// <summary>
        /// Цена контракта
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// Подробно о контрагенте
        /// </summary>
        public string Supplier { get; set; }

        /// <summary>
        /// Единица измерения (код)
        /// </summary>
        public string OkeiCode { get; } = NMCKDrugsPackageConstants.PackageOkeiCode;

        /// <summary>
        /// Единица измерения (наименование)
        /// </summary>
        public string OkeiName { get; } = NMCKDrugsPackageConstants.PackageOkeiName;
    }

    /// <summary>
    /// Unit values used for contract-registry rows, which carry no unit of their own.
    /// </summary>
    public class NMCKDrugsPackageConstants
    {
        /// <summary>
        /// These are mutable static fields, not constants. A change made at run time only reaches
        /// objects created afterwards. NMCKDrugsContractsRegistryContractDto copies the values
        /// once, in its initialisers.
        /// </summary>
        public static string PackageOkeiName = "Упаковка";
        public static string PackageOkeiCode = "778";
        /// <summary>
        /// Code for the consumer package. It differs from PackageOkeiCode only by its prefix, so
        /// comparisons must use the exact string.
        /// </summary>
        public static string ConsumerPackageOkeiCode = "P778";
    }

    /// <summary>
    /// ОНМЦК ЛП по лекарственным препаратам
    /// </summary>
    public class NMCKDrugsEisSpecDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// Порядковый номер
        /// </summary>
        public int? Order { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        public string SupplyId { get; set; }

        /// <summary>
        /// Код ОКЕИ
        /// </summary>
        public string OkeiCode { get; set; }

        /// <summary>
        /// Единица измерения
        /// </summary>
        public string OkeiName { get; set; }

        /// <summary>
        /// Поставщик
        /// </summary>
        public string SupplierName { get; set; }

        /// <summary>
        /// Цена контракта
        /// </summary>
        public decimal? ContractPrice { get; set; }

        /// <summary>
        /// Реестровый номер контракта
        /// </summary>
        public string ContractRegNum { get; set; }

        /// <summary>
        /// Номер контракта
        /// </summary>
        public string ContractNumber { get; set; }

        /// <summary>
        /// МНН
        /// </summary>
        public string MnnName { get; set; }

        /// <summary>
        /// Торговое наименование
        /// </summary>
        public string TnName { get; set; }

        /// <summary>
        /// Форма выпуска
        /// </summary>
        public string DrugForm { get; set; }

        /// <summary>
        /// Лекарственная форма, дозировка, упаковка
        /// </summary>
        public string DosageFullForm { get; set; }

        /// <summary>
        /// СМП или СОНО
        /// </summary>
        public string SmpSupplier { get; set; }

        /// <summary>
        /// Дата подписания контракта
        /// </summary>
        public DateTimeOffset? SignDate { get; set; }

        /// <summary>
        /// Плановая дата исполнения контракта
        /// </summary>
        public DateTimeOffset? SupplyDate { get; set; }
        
        /// <summary>
        /// Фактическая дата исполнения контракта
        /// </summary>
        public DateTimeOffset? ExecutionEndDate { get; set; }

        /// <summary>
        /// Дата публикации документа об оплате
        /// </summary>
        public DateTimeOffset? LastPayDocPublishDate { get; set; }

        /// <summary>
        /// Статус
        /// </summary>
        public ContractStage ContractStage { get; set; }

        /// <summary>
        /// Позиция использована для расчета НМЦК
        /// </summary>
        public bool IsPriceFromExecution { get; set; }

        /// <summary>
        /// Упаковка первич
        /// </summary>
        public string PrimaryPackageName { get; set; }

        /// <summary>
        /// Количество (уп. 1)
        /// </summary>
        public decimal? PrimaryPackageQuantity { get; set; }

        /// <summary>
        /// Количество (уп. 2)
        /// </summary>
        public decimal? SecondaryPackageQuantity { get; set; }

        /// <summary>
        /// Способ определения поставщика
        /// </summary>
        public string ContractPlacing { get; set; }
    }
}
