/*
 * Builds a new contract from a purchase plan, the plan view's current settings and, when given,
 * the results of conducting the purchase. The entry method first picks one bid from the conduct
 * results; that bid's participant becomes the supplier and its sum becomes the contract total. It
 * then copies the plan's subject, delivery places, stages, specifications and payment plans into
 * the contract. When a bid sum exists, specification and payment amounts are passed through
 * MoneyListTransformer to reach that total; otherwise the planned amounts are kept. Price,
 * internal number, budget and supplier status are set last.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.Infrastructure;
using Costs.Infrastructure.Tools;
using Costs.Presentation.Forms;
using Costs.Presentation.Presenters.Editors;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Контролы = Mirivex.Controls;

namespace Costs.Presentation.Forms.Закупки
{
  /// <summary>
  /// Класс для создания контракта на основе планирования и проведения закупки.
  /// </summary>
public class СозданиеКонтракта
  {
    /// <summary>
    /// Always returns a newly built contract in the code shown. Specifications must be added before
    /// ЦенаКонтракта is set, because the price is summed from them. The view's
    /// НевозможноОпределитьКоличество.Value is read directly, with no null check.
    /// </summary>
    public Контракт? CreateКонтрактByПланированиеИПроведение(ПланированиеЗакупки? планированиеЗакупки, IПланированиеЗакупкиView планированиеЗакупкиView, ПроведениеЗакупки? проведениеЗакупки, ГенераторРегНомераКонтракта генераторРегНомера, bool генерироватьНомер, Заказчик? заказчик)
    {
      ПоставщикВКонтракте? erudProvider = null;
      decimal? contractTotalSum = null;

      if (проведениеЗакупки is not null)
      {
        var информация = НайтиНужнуюИнформациюОЗаявках(проведениеЗакупки);

        // Both the selected bid and its ИнформацияОЕдиничнойЗаявке must be non-null. A bid without
        // a participant still supplies its sum, but the supplier stays null.
        if (информация is { ИнформацияОЕдиничнойЗаявке: not null })
        {  
          erudProvider = информация.ИнформацияОЕдиничнойЗаявке.Участник is null ? null : new ПоставщикВКонтракте(информация.ИнформацияОЕдиничнойЗаявке.Участник);
          contractTotalSum = информация.ИнформацияОЕдиничнойЗаявке.Сумма;
        }
      }

      // Supplier status is computed here from the same supplier, before any stages or amounts are
      // filled in.
      var контрактНаОснове = new Контракт(erudProvider, DateTime.Today)
      {
        НевозможноОпределитьКоличество = планированиеЗакупкиView.НевозможноОпределитьКоличество.Value,
        СтатусПоставщика = GetСтатусПоставщика(планированиеЗакупки, проведениеЗакупки, планированиеЗакупкиView, erudProvider)
      };

      контрактНаОснове.ПредметКонтракта = планированиеЗакупки?.Название;
      // Default single stage starting today. It is replaced below when the notice lists its own
      // stages.
      контрактНаОснове.ЭтапыИсполнения = new List<ЭтапИсполненияВКонтракте>
      {
        new ЭтапИсполненияВКонтракте { StartDate = DateTime.Today }
      };
      контрактНаОснове.ВНацПроект = планированиеЗакупки?.ВНацПроект ?? false;
      // Each delivery place goes through CreateCopy. With no plan, the list is empty.
      контрактНаОснове.МестаПоставкиИКодыКладр = new List<МестоПоставкиИКодКладр>(
        планированиеЗакупки?.МестаПоставкиИКодыКладр.Select(x => x.CreateCopy()) ?? Enumerable.Empty<МестоПоставкиИКодКладр>());

      // The price formula is copied only when the plan has УказатьФормулуЦены set; otherwise it is
      // null.
      контрактНаОснове.ФормулаЦеныКонтракта = планированиеЗакупки != null && планированиеЗакупки.УказатьФормулуЦены ? (планированиеЗакупки?.ФормулаЦены) : null;
      var контракт = контрактНаОснове;

      // With a null plan the null-conditional yields null, the comparison is false, and control
      // goes to the else branch, which leaves the default stage without an end date.
      if (планированиеЗакупки?.ЭтапыИсполненияВИзвещении.Count > 0)
      {
        контракт.ЭтапыИсполнения.Clear();

        foreach (var item in планированиеЗакупки.ЭтапыИсполненияВИзвещении)
          контракт.ЭтапыИсполнения.Add(new ЭтапИсполненияВКонтракте { StartDate = item.StartDate, EndDate = item.EndDate });
      }
      else
      {
        if (планированиеЗакупки?.СрокИсполненияКонтракта != null)
        {
          // ElementAt(0) is the default stage created above, so it always exists here.
          контракт.ЭтапыИсполнения.ElementAt(0).EndDate = планированиеЗакупки != null ? (DateTime?)планированиеЗакупки.СрокИсполненияКонтракта.Value : null;
        }
        else
        {
          контракт.ЭтапыИсполнения.ElementAt(0).EndDate = null;
        }
      }

      // Both calls share the bid total. If the transformer scales proportionally, as its name
      // says, planned specifications of 100 and 300 with a bid of 200 would become about 50 and
      // 150.
      AddСпецификацииКонтракта(планированиеЗакупки, контракт, contractTotalSum);
      AddПланыОплаты(планированиеЗакупки, контракт, contractTotalSum);

      // When quantity cannot be determined, the price is the approximate NMCK from the view, or
      // zero if that field is invalid. Otherwise it is the sum of the specification sums, which
      // already reflect any bid rescaling.
      if (планированиеЗакупкиView.НевозможноОпределитьКоличество.Value)
      {
        контракт.ЦенаКонтракта = планированиеЗакупкиView.ОриентировочнаяНМЦК.IsValid
          ? планированиеЗакупкиView.ОриентировочнаяНМЦК.Value
          : decimal.Zero;
      }
      else
      {
        контракт.ЦенаКонтракта = контракт.Спецификации.Sum(x => x.Сумма);
      }

      if (генерироватьНомер)
      {
        // FixGenerated is called with the same number right after Generate, before the number is
        // stored on the contract.
        var regNumber = генераторРегНомера.Generate();
        генераторРегНомера.FixGenerated(regNumber);
        контракт.ВнутреннийНомер = regNumber;
      }

      контракт.БюджетныеСредства = GetБюджетЕслиОнЕдинственный(заказчик);
      контракт.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ =
        планированиеЗакупки?.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ;

      return контракт;
    }

    /// <summary>
    /// Returns null when no bid fits. The user can also end up with null by closing the selection
    /// dialog without choosing anything.
    /// </summary>
    [return: MaybeNull]
    private ИнформацияОЗаявках НайтиНужнуюИнформациюОЗаявках(ПроведениеЗакупки проведениеЗакупки)
    {
      //1. Выполняем выбор информации о заявке для контракта.
      var информация = проведениеЗакупки.Заявки.FirstOrDefault(x => x.Статус == СтатусЗаявки.ПризнанаПобедившей);

      if (информация == null)
      {
        информация = проведениеЗакупки.Заявки.Where(x => x.Сумма.HasValue).OrderBy(x => x.Сумма).FirstOrDefault(x => x.Статус == СтатусЗаявки.Допущена);
      }

      //2. Если проведение закончилось, выполняем дополнительное уточнение заявки.
      if (проведениеЗакупки.РезультатПроведения == РезультатПроведения.ЗакупкаСостоялась)
      {
        // A successful purchase overwrites the step-one choice. If a winner exists, the cheapest
        // admitted bid with a sum is taken; if not, the cheapest bid is skipped.
        if (проведениеЗакупки.Заявки.Any(x => x.Статус == СтатусЗаявки.ПризнанаПобедившей))
        {
          информация = проведениеЗакупки.Заявки.Where(x => x.Сумма.HasValue).OrderBy(x => x.Сумма).FirstOrDefault(x => x.Статус == СтатусЗаявки.Допущена);
        }
        else
        {
          // Skip(1) drops the cheapest bid with a sum whatever its status. Example: admitted bids
          // at 100 and 120 with no winner give the 120 bid.
          информация = проведениеЗакупки.Заявки.Where(x => x.Сумма.HasValue).OrderBy(x => x.Сумма).Skip(1).FirstOrDefault(x => x.Статус == СтатусЗаявки.Допущена);
        }

        //2.1. Если ничего не выбрано, выбираем первую допущенную заявку.
        if (информация == null)
        {
          информация = проведениеЗакупки.Заявки.FirstOrDefault(x => x.Статус == СтатусЗаявки.Допущена);
        }
        //2.2. Уточняем по сумме.
        else
        {
          // The chosen bid is itself in this list, so a count above 1 means at least one other
          // admitted bid has the same sum.
          var подходящие = проведениеЗакупки.Заявки.Where(x => x.Статус == СтатусЗаявки.Допущена
                                                               && x.Сумма == информация.Сумма).ToList();

          if (подходящие.Count > 1)
          {
            var gl = new Контролы.GenericListView.GenericListView<ИнформацияОЗаявках>
            {
              ShowCaption = true,
              Caption = "Выберите заявку участника, с которым заключается контракт",
              ViewTitle = "Выберите заявку"
            };

            // The dialog is disposed once it closes. A null Result resets the choice to null even
            // though a bid was found.
            using (gl)
            {
              gl.Setup(GetЗаявкиColumnBuilder(), x => x.Id, false);
              gl.Fill(подходящие);
              gl.ShowDialog();

              информация = gl.Result?.FirstOrDefault();
            }
          }
        }
      }
      else
      {
        // When the purchase did not succeed, sums are ignored: the winner is taken first,
        // otherwise the first admitted bid in list order.
        информация = проведениеЗакупки.Заявки.FirstOrDefault(x => x.Статус == СтатусЗаявки.ПризнанаПобедившей);

        информация ??= проведениеЗакупки.Заявки.FirstOrDefault(x => x.Статус == СтатусЗаявки.Допущена);
      }

      return информация;
    }

    /// <summary>
    /// Columns for the tie-break dialog. SumAggregator is chained right after the Количество
    /// column.
    /// </summary>
    private Контролы.GroupList.ColumnBuilder<ИнформацияОЗаявках> GetЗаявкиColumnBuilder()
    {
      var columnBuilder = new Контролы.GroupList.ColumnBuilder<ИнформацияОЗаявках>()
                            .String("Участник", x => x.ОписаниеУчастников)
                            .Enum("Статус", x => x.Статус)
                            .Decimal("Сумма", x => x.ИнформацияОЕдиничнойЗаявке == null ? null : x.ИнформацияОЕдиничнойЗаявке.Сумма, "{0:#,0.00}")
                            .Int("Количество", x => x.КоличествоЗаявок)
                            .SumAggregator()
                            .String("Примечание", x => x.Примечание);

      return columnBuilder;
    }

    [return: MaybeNull]
    private БюджетныеСредстваКонтракта GetБюджетЕслиОнЕдинственный(Заказчик? заказчик)
    {
      // Only a customer with exactly one budget fills it in; none, several or a null customer
      // gives null.
      if (заказчик?.Бюджеты is { Count : 1 })
      {
        var budget = заказчик.Бюджеты.First();

        return new БюджетныеСредстваКонтракта
        {
          КодБюджетныхСредств = budget.Код,
          НаименованиеБюджетныхСредств = budget.Название
        };
      }

      return null;
    }

    private void AddСпецификацииКонтракта(ПланированиеЗакупки? планирование, Контракт? контрактНаОснове, decimal? суммаЗаявки)
    {
      if (планирование == null)
      {
        return;
      }

      // Amounts are taken in list order, so index i of суммы matches specification i.
      var спецификацииЗакупки = new List<СпецификацияЗакупки>(планирование.Спецификации);
      var сумма = спецификацииЗакупки.Select(x => x.Сумма).ToList();
      var суммы = суммаЗаявки == null ? new List<decimal>(сумма) : new MoneyListTransformer().ToNewTotalSumSavingProportions(сумма, суммаЗаявки.Value);

      for (var i = 0; i < спецификацииЗакупки.Count; i++)
      {
        // Without a bid sum these are the planned sums unchanged; with one, they are the
        // transformed amounts.
        var sum = суммы[i];
        AddСпецификацияКонтракта(контрактНаОснове, спецификацииЗакупки[i], sum);
      }
    }
    private void AddПланыОплаты(ПланированиеЗакупки? планирование, Контракт? контрактНаОснове, decimal? суммаЗаявки)
    {
      if (планирование == null)
      {
        return;
      }

      // Only the explicitly specified payment plans are carried over, each with its share of the
      // bid total.
      var списокПланыОплат = new List<ПланОплатыЗакупки>(планирование.ExplicitSpecifiedПланыОплаты);
      var сумма = списокПланыОплат.Select(x => x.ОбщаяСумма).ToList();
      var суммы = суммаЗаявки == null ? new List<decimal>(сумма) : new MoneyListTransformer().ToNewTotalSumSavingProportions(сумма, суммаЗаявки.Value);

      for (var i = 0; i < списокПланыОплат.Count; i++)
      {
        AddПланОплатыДоговораНаОсновеПланаОплатыЗакупки(контрактНаОснове, суммы[i], списокПланыОплат[i]);
      }
    }

    private void AddСпецификацияКонтракта(Контракт? контракт, СпецификацияЗакупки спецификацияЗакупки, decimal сумма)
    {
      decimal? priceValue;
      // Unit price is derived from the possibly rescaled sum, for example 1500 over a quantity of
      // 3 gives 500. If the quantity cannot be determined, the whole sum is the price. A null or
      // zero quantity falls back to the planned unit price, which is not rescaled.
      if (спецификацияЗакупки.Количество != null && спецификацияЗакупки.Количество.Value > decimal.Zero)
      {
          priceValue = сумма / спецификацияЗакупки.Количество.Value;
      }
      else if (спецификацияЗакупки.НевозможноОпределитьКоличество)
      {
          priceValue = сумма;
      }
      else
      {
          priceValue = спецификацияЗакупки.ЦенаЗаЕдиницу;
      }

      var спецификация = new СпецификацияКонтракта
      {
        КатегорияРасходов = спецификацияЗакупки.КатегорияРасходов,
        ТипОбъектаЗакупки = спецификацияЗакупки.ТипОбъектаЗакупки,
        ЕдиницаИзмерения = спецификацияЗакупки.ЕдиницаИзмерения,
        Количество = спецификацияЗакупки.Количество,
        КоличествоТекстом = спецификацияЗакупки.КоличествоТекстом,
        ИспользоватьКоличествоТекстом = спецификацияЗакупки.ИспользоватьКоличествоТекстом,
        Сумма = сумма,
        ЦенаЗаЕдиницу = priceValue,
        ОКПД = спецификацияЗакупки.ОКПД,
        КТРУ = спецификацияЗакупки.КТРУ,
        УточнениеОКПД2 = спецификацияЗакупки.УточнениеОКПД2,
        МедИзделие = спецификацияЗакупки.МедИзделие,
        НКМИ = спецификацияЗакупки.НКМИ,
        КлассификаторКода = спецификацияЗакупки.КлассификаторКода,
        Описание = спецификацияЗакупки.Описание,
        Подразделение = спецификацияЗакупки.Подразделение,
        PurchaseObjectSid = спецификацияЗакупки.SID,
      };

      // A drug entry is added only when both the container and the drug are present, so the null
      // return of the converter is not reached from here.
      var лекарственныйПрепарат = спецификацияЗакупки.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат;

      if (лекарственныйПрепарат is not null)
        спецификация.ЛекарственныеПрепараты.Add(CreateЛпКонтрактFromЛпЗакупка(лекарственныйПрепарат));

      контракт.AddСпецификация(спецификация);
    }

    private ЛекарственныйПрепарат4Контракт? CreateЛпКонтрактFromЛпЗакупка(ЛекарственныйПрепарат4Закупка? лпз)
    {
      if (лпз == null)
      {
        return null;
      }

      return new ЛекарственныйПрепарат4Контракт
      {
        КодТН = лпз.КодТН,
        КодМНН = лпз.КодМНН,
        НаименованиеМНН = лпз.НаименованиеМНН,
        ТорговоеНаименование = лпз.ТорговоеНаименование,
        ЯвляетсяЖНВЛП = лпз.ЯвляетсяЖНВЛП,
        ЛекарственнаяФорма = лпз.ЛекарственнаяФорма,
        ЗначениеДозировки = лпз.ЗначениеДозировки,
        НомерРегУдостоверения = лпз.НомерРегУдостоверения,
        ВладелецРегУдостоверения = лпз.ВладелецРегУдостоверения,
        Производитель = лпз.Производитель,
        СтранаПроизводителя = лпз.СтранаПроизводителя,
        НазваниеУпаковки = лпз.НазваниеУпаковки,
        КолвоУпаковкиПервичное = лпз.КолвоУпаковкиПервичное,
        КолвоУпаковкиВторичное = лпз.КолвоУпаковкиВторичное,
        SumaryPackagingQuantity = лпз.SumaryPackagingQuantity,
        КомплектностьУпаковки = лпз.КомплектностьУпаковки,
        ПолнаяФормаДозировки = лпз.ПолнаяФормаДозировки,
        ДатаОбновленияРегУдостоверения = лпз.ДатаОбновленияРегУдостоверения,
        ВнешнийКодМНН = лпз.ВнешнийКодМНН,
        ВнешнийКодТН = лпз.ВнешнийКодТН,
        ПричинаИзмененияCode = лпз.ПричинаИзмененияCode,
        ЕдиницаИзмеренияДозировкиКодОКЕИ = лпз.ЕдиницаИзмеренияДозировки?.КодОКЕИ
      };
    }

    private void AddПланОплатыДоговораНаОсновеПланаОплатыЗакупки(Контракт? контракт, decimal сумма, ПланОплатыЗакупки? планОплатыЗакупки)
    {
      // The contract plan keeps the purchase plan's year, KBK and funding source. Its monthly
      // amounts are then set from this plan's share of the total.
      var планОплатыКонтракта = new ПланОплатыКонтрактаOld(планОплатыЗакупки.Год, планОплатыЗакупки.КБК, планОплатыЗакупки.ИсточникФинансирования)
      {
        Подразделение = планОплатыЗакупки.Подразделение,
        ОплатаИзБюджетаНаГод = планОплатыЗакупки.ОплатаИзБюджетаНаГод,
        Статья = планОплатыЗакупки.Статья
      };

      var месячныйЛимит = new List<ЭлементЛимита>(планОплатыЗакупки.MonthlyAmount.AsЭлементЛимитаCollection());
      var суммы = месячныйЛимит.Select(x => x.Сумма).ToList();
      // The monthly limits are brought to this plan's amount. Without a bid sum, that amount
      // equals the plan's own total.
      var listWithActualSums = new MoneyListTransformer().ToNewTotalSumSavingProportions(суммы, сумма);

      for (var i = 0; i < месячныйЛимит.Count; i++)
      {
        // Each adjusted amount is added under the same part of the year as the limit it came from.
        планОплатыКонтракта.MonthlyAmount.AddAmount(listWithActualSums[i], месячныйЛимит[i].ЧастьГода);
      }

      ПланОплатыКонтрактаHelper.SmartAdd(контракт.ExplicitSpecifiedПланОплаты, планОплатыКонтракта);
    }

    /// <summary>
    /// Returns null when there is no plan or the conduct failed. Under the SMP/SONO preference,
    /// SONO is checked before SMP, so a supplier flagged as both gets СОНО, and a missing supplier
    /// gives null. Otherwise the penal-system priority is checked before the disabled-persons
    /// priority.
    /// </summary>
    private СтатусПоставщика? GetСтатусПоставщика(ПланированиеЗакупки? планирование, ПроведениеЗакупки? проведение, IПланированиеЗакупкиView планированиеЗакупкиView, ПоставщикBase? erudProvider)
    {
      if (планирование == null)
      {
        return null;
      }

      if (проведение != null && проведение.Несостоялась)
      {
        return null;
      }

      // Preferences are read from the view's current value, not from the stored plan.
      var preferences = планированиеЗакупкиView.ПреференцииИТребования.Value;
      var isПоSMPиSUBSIDIARY = preferences.СМПиСОНО;

      if (isПоSMPиSUBSIDIARY)
      {
        if (erudProvider == null)
        {
          return null;
        }

        if (erudProvider.СОНО)
        {
          return СтатусПоставщика.СОНО;
        }

        if (erudProvider.СубъектМалогоПредпринимательства)
        {
          return СтатусПоставщика.СМП;
        }

        return null;
      }

      if (preferences.ПриоритетУчреждениямУголовнойСистемы
          && erudProvider != null && erudProvider.УчреждениеУИС)
      {
        return СтатусПоставщика.УчреждениеИсправительнойСистемы;
      }

      if (preferences.ПриоритетОрганизациямИнвалидов
          && erudProvider != null && erudProvider.ОрганизацияИнвалидов)
      {
        return СтатусПоставщика.ОрганизацияИнвалидов;
      }

      return null;
    }
  }
}
