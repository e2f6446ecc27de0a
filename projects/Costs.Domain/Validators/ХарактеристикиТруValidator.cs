/*
 * Checks the characteristics of a purchase specification and gathers errors and warnings into one
 * ValidationFailsResult. Validate first runs the checks grouped in ValidateExcusable: boundary
 * type, duplicate names, reference rules and fill instructions. For ValidationPurpose.Ауп2007 it
 * turns those errors into warnings, and only then adds each characteristic's own result and its
 * value checks. When the context flag isЕППростой is set, warnings from both stages are removed at
 * the end. Messages start with the text from PrintСпец, which names the specification only when
 * the constructor flag asks for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Характеристики;
using Costs.Models;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Helpers;

namespace Costs.Domain.Validators;

public class ХарактеристикиТруValidator
{
    private readonly ValidationPurpose _validationPurpose;
    private readonly bool _specifyСпецификация;

    public ХарактеристикиТруValidator(ValidationPurpose validationPurpose, bool specifyСпецификация)
    {
        _validationPurpose = validationPurpose;
        _specifyСпецификация = specifyСпецификация;
    }

    public ValidationFailsResult Validate(Закупки.СпецификацияЗакупки спецификация, Закупки.СпецификацияЗакупкиValidationContext validationContext)
    {
        // Passes the name through TrimLength(100), so every message about one characteristic uses
        // the same shortened form.
        string GetХарактеристикаName(ХарактеристикаОбъектаЗакупки характеристика)
        {
            return характеристика.Наименование.TrimLength(100);
        }

        // A null or empty collection returns ValidationFailsResult.Empty before any prefix is
        // built, so none of the checks below run.
        if (спецификация.Характеристики == null || !спецификация.Характеристики.Any())
        {
            return ValidationFailsResult.Empty;
        }

        // The specification's ToString text, passed through TrimLength(100), is what appears
        // inside the quotes of the prefix.
        var спецTitle = $"{спецификация}".TrimLength(100);
        var printedСпец = PrintСпец(спецTitle);

        var validationResult = ValidateExcusable(спецификация, validationContext.isEzt, GetХарактеристикаName, printedСпец);

        // At this point the result holds only the ValidateExcusable checks, so only they are
        // downgraded; the loop below adds its messages afterwards at their own severity.
        if (_validationPurpose == ValidationPurpose.Ауп2007)
        {
            validationResult.TurnErrorsToWarnings();
        }

        // Null entries are skipped. Each remaining characteristic's own Validate result is merged
        // under the specification, followed by the checks on its values.
        foreach (var характеристика in спецификация.Характеристики.Where(x => x != null))
        {
            validationResult.AddFromAnotherValidationResult(спецификация, характеристика.Validate(), printedСпец ?? "");
            ValidateЗначения(спецификация, характеристика, validationResult, GetХарактеристикаName(характеристика), printedСпец);
        }

        // Runs after all checks, so it also drops warnings that were converted from errors for
        // Ауп2007.
        if (validationContext.isЕППростой)
        {
            validationResult.DeleteWarnings();
        }

        return validationResult;
    }

    private ValidationFailsResult ValidateExcusable(Закупки.СпецификацияЗакупки спецификация, 
        bool isEzt,
        Func<ХарактеристикаОбъектаЗакупки, string> getХарактеристикаName, 
        string printedСпец)
    {
        var vr = new ValidationFailsResult();
        ValidateТипГраничногоЗначенияХарактеристик(vr, спецификация.Характеристики, спецификация, printedСпец);
        ValidateУникальностьНаименованийХарактеристик(vr, спецификация, printedСпец);

        // Like the loop in Validate, this one skips null characteristics.
        foreach (var характеристика in спецификация.Характеристики.Where(x => x != null))
        {
            var наименованиеХар = getХарактеристикаName.Invoke(характеристика);
            ValidateХарактеристикаОкпд2ИКтру(vr, характеристика, спецификация, наименованиеХар, printedСпец);
            ValidateИнструкция(vr, характеристика, спецификация, isEzt, наименованиеХар, printedСпец);
        }
        return vr;
    }

    private void ValidateУникальностьНаименованийХарактеристик(ValidationFailsResult vr, Закупки.СпецификацияЗакупки спецификация, string printedСпец)
    {
        // Names are trimmed and grouped case-sensitively, and null or whitespace-only names are
        // ignored. Example: names 'A', ' A ' and 'B' give one error listing 'A'. Several
        // duplicated names are sorted and joined with '; ' into a single error.
        var неуникальные = спецификация.Характеристики
            .Select(x => x?.Наименование?.Trim())
            .Where(x => !string.IsNullOrEmpty(x))
            .GroupBy(x => x)
            .Where(x => x.Count() > 1)
            .Select(x => x.Key)
            .OrderBy(x => x)
            .ToList();

        if (неуникальные.Any())
        {
            vr.AddEntityError(спецификация, "{0}указаны неуникальные характеристики: {1}", printedСпец, string.Join("; ", неуникальные));
        }
    }

    private void ValidateИнструкция(ValidationFailsResult vr, ХарактеристикаОбъектаЗакупки характеристика, Закупки.СпецификацияЗакупки спецификация,
        bool isEzt, string наименованиеХар, string printedСпец)
    {

        // When isEzt is set, instructions are checked only if КлассификаторКода is Кпгз; any other
        // classifier skips the check.
        if (isEzt && спецификация.КлассификаторКода != КлассификаторКода.Кпгз)
        {
            return;
        }
        
        if (!характеристика.ЕстьЗначенияХарактеристик()) { return; }

        // A missing instruction adds a warning and returns, so ИнструкцияIsValid is consulted only
        // when an instruction is set.
        if (!характеристика.Инструкция.HasValue)
        {
            var warning = $"{printedСпец}для характеристики '{наименованиеХар}' не задана инструкция заполнения"; 
            vr.AddEntityWarning(спецификация, warning);
            return;
        }

        if (!характеристика.ИнструкцияIsValid())
        {
            // The message shows the instruction's FullDescriptionAttribute value, or nothing
            // inside the quotes if the member has no such attribute.
            vr.AddEntityWarning(спецификация, $"{printedСпец}для характеристики '{наименованиеХар}' задана неподходящая инструкция заполнения '{характеристика.Инструкция.GetEnumElementAttributeValue<FullDescriptionAttribute>()?.Value}'");
        }
    }

    private void ValidateЗначения(Закупки.СпецификацияЗакупки спецификация, ХарактеристикаОбъектаЗакупки характеристика, ValidationFailsResult validationFailsResult, string наименованиеХар, string printedСпец)
    {
        if (характеристика.ЕстьЗначенияХарактеристик())
        {
            // ValidateХарактеристикаОкпд2ИКтру reports the same condition as an error. Here it is
            // a warning, raised only when ЕстьЗначенияХарактеристик is true, so one characteristic
            // can get both messages.
            if (характеристика.Вид == ВидИзмененияХарактеристики.ИзменяетсяЗаказчиком)
            {
                if (характеристика.КачественныеЗначения.Several() 
                    || характеристика.КоличественныеЗначения.Several())
                {
                    validationFailsResult.AddEntityWarning(спецификация, printedСпец + $"характеристика '{наименованиеХар}' согласно справочнику ЕИС является изменяемой заказчиком с выбором одного значения. Необходимо оставить только одно значение для указанной характеристики");
                }
            }
        }

        // Value results are merged with an empty prefix, so their messages do not name the
        // specification.
        foreach (var значение in характеристика.КачественныеЗначения.WithEnumerable())
        {
            validationFailsResult.AddFromAnotherValidationResult(спецификация, значение.Validate(), "");
        }

        foreach (var значение in характеристика.КоличественныеЗначения.WithEnumerable())
        {
            validationFailsResult.AddFromAnotherValidationResult(спецификация, значение.Validate(), "");
        }
    }

    void ValidateТипГраничногоЗначенияХарактеристик(ValidationFailsResult vr, IEnumerable<ХарактеристикаОбъектаЗакупки> характеристики, IEntity спецификация, string printedСпец)
    {
        // Only non-null characteristics with ИзСправочника false are considered, and only their
        // values marked as ranges. A range counts when it has Max without MaxLimit, or Min without
        // MinLimit. Example: Min = 5 with no MinLimit gives one error for the whole specification,
        // however many values match.
        var любоеЗначениеНепредусмотренноеОгранничение = характеристики
            .Where(x => x != null && !x.ИзСправочника)
            .SelectWithMany(x => x.КоличественныеЗначения)
            .Where(x => x.УказанДиапазон)
            .SelectWith(x => x.ДиапазонЗначений)
            .Where(диапазон => (!диапазон.MaxLimit.HasValue && диапазон.Max.HasValue)
                               || (!диапазон.MinLimit.HasValue && диапазон.Min.HasValue));
        if (любоеЗначениеНепредусмотренноеОгранничение.Any())
        {
            vr.AddEntityError(спецификация, "{0}есть количественные значения характеристик, у которых не указан тип граничного значения (<, <=, >, >=)", printedСпец);
        }
    }

    private void ValidateХарактеристикаОкпд2ИКтру(ValidationFailsResult result, ХарактеристикаОбъектаЗакупки характеристика, Закупки.СпецификацияЗакупки спецификация, string наименованиеХар, string printedСпец)
    {
        // A reference characteristic with no values is an error only when ОбязательнаКПрименению
        // is true; null counts as false.
        if (!характеристика.ЕстьЗначенияХарактеристик() && характеристика.ИзСправочника)
        {
            if (характеристика.ОбязательнаКПрименению.GetValueOrDefault())
            {
                result.AddEntityError(спецификация, $"{printedСпец}не задано значение характеристики");
            }
        }

        if (характеристика.ИзСправочника && !спецификация.ИспользуетсяКТРУ)
        {
            result.AddEntityError(спецификация, $"{printedСпец}выбрана характеристика из справочника, хотя используется ОКПД");
        }

        // A range value fails when its range is null or has neither Min nor Max; one bound is
        // enough to pass. Each of these checks adds at most one error per characteristic, however
        // many values fail.
        if (характеристика.КоличественныеЗначения.WithEnumerable().Any(h => h.УказанДиапазон
                                                                            && (h.ДиапазонЗначений == null || (!h.ДиапазонЗначений.Min.HasValue && !h.ДиапазонЗначений.Max.HasValue))))
        {
            result.AddEntityError(спецификация, $"{printedСпец}не задан диапазон значений для характеристики с диапазоном");
        }

        // A non-range value fails when КонкретноеЗначение is empty.
        if (характеристика.КоличественныеЗначения.WithEnumerable().Any(h => !h.УказанДиапазон
                                                                            && !h.КонкретноеЗначение.HasValue))
        {
            result.AddEntityError(спецификация, $"{printedСпец}не задано конкретное значение для характеристики с конкретным значением");
        }

        // Unlike the warning in ValidateЗначения, this error uses the untrimmed Наименование and
        // does not depend on ЕстьЗначенияХарактеристик.
        if (характеристика.Вид == ВидИзмененияХарактеристики.ИзменяетсяЗаказчиком)
        {
            if (характеристика.КачественныеЗначения.Several() || характеристика.КоличественныеЗначения.Several())
            {
                result.AddEntityError(спецификация, $"{printedСпец}" + $"характеристика {характеристика.Наименование} согласно справочнику ЕИС является изменяемой заказчиком с выбором одного значения. Необходимо оставить только одно значение для указанной характеристики.");
            }
        }
    }

    private string PrintСпец(string спецTitle)
    {
        // The prefix ends with a space so the message text can follow it directly. The empty
        // string makes the {0} placeholder in format messages disappear.
        return _specifyСпецификация
            ? $@"В спецификации '{спецTitle}' "
            : string.Empty;
    }
}
