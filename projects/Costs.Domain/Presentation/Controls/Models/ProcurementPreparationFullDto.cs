using Costs.CompatibilityOkpd2.Models;
using System;
using System.Collections.Generic;

namespace Costs.Presentation.Controls.Models;

/// <summary>
/// Полные данные карточки подготовки закупки вместе с позициями и связанными расчётами.
/// </summary>
public class ProcurementPreparationFullDto
{
    /// <summary>
    /// Идентификатор подготовки.
    /// </summary>
    public string? Id { get; set; }

    /// <summary>
    /// Номер подготовки.
    /// </summary>
    public string? Number { get; set; }

    /// <summary>
    /// Название подготовки.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Дата создания.
    /// </summary>
    public DateTimeOffset? CreationDate { get; set; }

    /// <summary>
    /// Дата поставки.
    /// </summary>
    public DateTimeOffset? DeliveryDate { get; set; }

    /// <summary>
    /// Отдел, который подготовил подготовку закупки.
    /// </summary>
    public string? DepartmentName { get; set; }

    /// <summary>
    /// Цена подготовки/НМЦК.
    /// </summary>
    public decimal? Price { get; set; }

    /// <summary>
    /// Статус подготовки.
    /// </summary>
    public string Status { get; set; }

    /// <summary>
    /// Источник подготовки.
    /// </summary>
    public string? Source { get; set; }

    /// <summary>
    /// Комментарий к подготовке.
    /// </summary>
    public string? Comment { get; set; }

    /// <summary>
    /// Ответственное лицо.
    /// </summary>
    public string? ResponsiblePerson { get; set; }

    /// <summary>
    /// Значение признака ручного изменения совместимости ОКПД2.
    /// </summary>
    public bool CompatibilityManualChanged { get; set; }

    /// <summary>
    /// Позиции подготовки закупки.
    /// </summary>
    public IReadOnlyList<ProcurementPreparationPositionDto> Positions { get; set; }

    /// <summary>
    /// Расчёты, связанные с подготовкой закупки.
    /// </summary>
    public IReadOnlyList<ProcurementPreparationLinkedCalculationDto> Calculations { get; set; }
}

/// <summary>
/// Данные позиции подготовки закупки для карточки и формирования печатной формы.
/// </summary>
public class ProcurementPreparationPositionDto
{
    /// <summary>
    /// Идентификатор позиции.
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    /// Наименование позиции.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Код позиции.
    /// </summary>
    public string? Code { get; set; }

    /// <summary>
    /// Признак медизделия.
    /// </summary>
    public bool IsMedItem { get; set; }

    /// <summary>
    /// Признак нахождения позиции в перечне радиоэлектронной продукции.
    /// </summary>
    public bool IsInRadioElectronicList { get; set; }

    /// <summary>
    /// Выбранный код ОКПД2.
    /// </summary>
    public string? SelectedOkpdCode { get; set; }

    /// <summary>
    /// Признак наличия выбранного кода ОКПД2.
    /// </summary>
    public bool IsOkpdCodeSelected { get; set; }

    /// <summary>
    /// Идентификатор подготовки, к которой относится позиция.
    /// </summary>
    public string? ProcurementPreparationId { get; set; }

    /// <summary>
    /// Решение пользователя по совместимости ОКПД2.
    /// </summary>
    public IReadOnlyList<UserAppliedDecision> UserAppliedDecisions { get; set; }

    /// <summary>
    /// Количество/объём поставки.
    /// </summary>
    public decimal? Count { get; set; }

    /// <summary>
    /// ОКЕИ/единица измерения.
    /// </summary>
    public PPOkeiItem? Okei { get; set; }

    /// <summary>
    /// Номер закупки как из ЕИС.
    /// </summary>
    public int? PurchaseNumber { get; set; }

    /// <summary>
    /// Тип закупки.
    /// </summary>
    public PurchaseType? PurchaseType { get; set; }

    /// <summary>
    /// Причина расчёта НМЦК.
    /// </summary>
    public CalculationType? CalculationType { get; set; }

    /// <summary>
    /// Сопроводительное письмо, почему выбраны/не выбраны дополнительные характеристики.
    /// </summary>
    public string? CustomCharsInclusionExplanation { get; set; }

    /// <summary>
    /// Выбранные характеристики.
    /// </summary>
    public IReadOnlyList<ProcurementPreparationPositionCharacteristicModel> SelectedChars { get; set; }

    /// <summary>
    /// Выбранные пользовательские характеристики.
    /// </summary>
    public IReadOnlyList<ProcurementPreparationPositionCustomCharacteristic> CustomChars { get; set; }
}

/// <summary>
/// Данные расчёта, связанного с подготовкой закупки.
/// </summary>
public class ProcurementPreparationLinkedCalculationDto
{
    /// <summary>
    /// Тип расчёта.
    /// </summary>
    public CalculationType Type { get; set; }

    /// <summary>
    /// Идентификатор расчёта.
    /// </summary>
    public string? Id { get; set; }

    /// <summary>
    /// Итоговая НМЦК/сумма расчёта.
    /// </summary>
    public decimal NmckTotal { get; set; }

    /// <summary>
    /// Название расчёта.
    /// </summary>
    public string? CalculationName { get; set; }

    /// <summary>
    /// Дата создания расчёта.
    /// </summary>
    public DateTimeOffset Created { get; set; }

    /// <summary>
    /// Дата изменения расчёта.
    /// </summary>
    public DateTimeOffset Modified { get; set; }
}
