/*
 * Builds a Закупка from a stored medical-item price calculation. CreateЗакупку first runs the
 * ВыборППГДляСозданияЗакупкиPresenter dialog and stops if the user cancelled. Unless the result
 * came from the plan, it assigns a default purchase method. It then fills the explicit planning
 * part and the contract, each when present, with the name, notes and specifications read from the
 * provider. Last, it attaches a generated Excel justification report. InitProvider hands the
 * calculation model to that provider.
 */
namespace Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Характеристики;
using Costs.Infrastructure.Tools;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Tools.Core;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel;
using static Costs.Controls.GlobalFormObjects;
using Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК;
using Costs.Statistic;
using static Costs.Domain.ТипыПрикрепленныхДокументов.ТипПрикрепленногоФайлаManager;
using Mirivex.Excel.NPOI;

public class ЗакупкаИзНМЦКМедCreator : IЗакупкаИзНМЦКМедCreator
{
    private readonly IОтчетОбоснованияCreator _отчетОбоснованияCreator;
    private readonly IПоискКТРУService _поискКтруService;
    /// <summary>
    /// Invoked once per CreateЗакупку call, so each run gets a fresh presenter from the factory.
    /// </summary>
    private readonly Func<ВыборППГДляСозданияЗакупкиPresenter> _выборППГдляСозданияЗакупкиPresenterProvider;
    private readonly IFileService _fileService;
    private readonly IЗакупкаИзНМЦКМедProvider _закупкаИзНмцкМедProvider;
    private readonly IСпособЗакупкиService _способЗакупкиService;

    public ЗакупкаИзНМЦКМедCreator(
        IОтчетОбоснованияCreator отчетОбоснованияCreator,
        IПоискКТРУService поискКтруService,
        Func<ВыборППГДляСозданияЗакупкиPresenter> выборПпГдляСозданияЗакупкиPresenterProvider,
        IFileService fileService,
        IЗакупкаИзНМЦКМедProvider закупкаИзНмцкМедProvider,
        IСпособЗакупкиService способЗакупкиService)
    {
        _отчетОбоснованияCreator = отчетОбоснованияCreator;
        _поискКтруService = поискКтруService;
        _выборППГдляСозданияЗакупкиPresenterProvider = выборПпГдляСозданияЗакупкиPresenterProvider;
        _fileService = fileService;
        _закупкаИзНмцкМедProvider = закупкаИзНмцкМедProvider;
        _способЗакупкиService = способЗакупкиService;
    }

    public (Закупка?, РезультатСозданияЗакупки) CreateЗакупку()
    {
        Statistics.Event("Tools", "NMCK create zakupka");
        var res = ВыбратьИСформироватьЗакупкуИзППГ();

        // On cancellation the presenter's result is returned untouched, before any of the filling
        // below reads res.Item1.
        if (res.Item2 == РезультатСозданияЗакупки.ОтмененоПользователем) return res;

        // Only a purchase created from the plan keeps its method; every other outcome gets
        // Закон.ФЗ_44 with unspecified placement type and subtype.
        if (res.Item2 != РезультатСозданияЗакупки.СозданаИзПГ)
        {
            res.Item1.СпособЗакупки = _способЗакупкиService.Find(Закон.ФЗ_44, ТипРазмещения.НеУказан, ПодтипРазмещения.НеУказан);
        }

        // Planning and contract are filled independently, each only when present. The attachment
        // comes last because its type depends on whether a Контракт exists and on the
        // СпособЗакупки set above.
        if (res.Item1.ExplicitSpecifiedПланированиеЗакупки != null) ЗаполнитьПланированиеИзРасчета(ref res.Item1);

        if (res.Item1.Контракт != null) ЗаполнитьКонтрактИзРасчета(ref res.Item1);

        ПрикрепитьФайлОбоснования(ref res.Item1);

        return res;
    }

    private (Закупка, РезультатСозданияЗакупки) ВыбратьИСформироватьЗакупкуИзППГ()
    {
        return _выборППГдляСозданияЗакупкиPresenterProvider().Run();
    }

    private void ПрикрепитьФайлОбоснования(ref Закупка закупка)
    {
        // The report is generated into a temporary file, read back as bytes and uploaded. The
        // attachment keeps only the name, hash and length that the file service returns.
        var path = Path.GetTempFileName();
        var отчет = _отчетОбоснованияCreator.CreateОтчетНМЦКМед();
        var gen = new ExcelNPOIGeneratorService(Log, ReportCreatorUi);
        gen.Run(_отчетОбоснованияCreator.GetNmckMedTemplateFileName(), отчет, path, false);
        var fileName = "Обоснование НМЦК.xlsx";
        var fileHash = _fileService.PostFileAndGetHash(File.ReadAllBytes(path));
        var fileLength = _fileService.GetFileLengthByHash(fileHash);
        // Replaces any existing attachment list with this single file.
        закупка.ПрикрепленныеФайлы = new List<ПрикрепленныйФайлВЗакупке>
        {
            new ПрикрепленныйФайлВЗакупке(new AttachedFileInfo(fileName, fileHash, fileLength))
            {
                // Without a contract the type comes from the purchase method via ТипДляНМЦК; with
                // a contract it stays НеУказан.
                Тип = закупка.Контракт == null ? ТипДляНМЦК(закупка.СпособЗакупки) : ТипПрикрепленногоФайла.НеУказан
            }
        };
    }

    private void ЗаполнитьПланированиеИзРасчета(ref Закупка закупка)
    {
        var план = закупка.ExplicitSpecifiedПланированиеЗакупки;

        if (план == null) return;
        // Publication date is set to the current local time, and
        // РазмещаетсяВЕдинойИнформационнойСистеме is forced to true.
        план.ДатаПубликации = DateTime.Now;
        план.Название = _закупкаИзНмцкМедProvider.GetНазваниеЗакупки();
        план.Примечание = _закупкаИзНмцкМедProvider.GetХарактеристикиОбъектовЗакупки();
        план.РазмещаетсяВЕдинойИнформационнойСистеме = true;
        // Specifications follow the calculation rows in ПорядковыйНомер order. Each gets its
        // fields from FillСпецификация and, when it has a КТРУ code, characteristics from the КТРУ
        // lookup.
        план.Спецификации = _закупкаИзНмцкМедProvider.GetСтрокиРасчета()
                                                     .OrderBy(x => x.ПорядковыйНомер)
                                                     .Select(x =>
                                                     {
                                                         var спец = new СпецификацияЗакупки();
                                                         FillСпецификация(спец, x, _закупкаИзНмцкМедProvider.GetСпособРасчетаЦены());
                                                         FillХарактеристикиКтру(спец);
                                                         return спец;
                                                     }).ToList();
    }

    private void FillХарактеристикиКтру(СпецификацияЗакупки спец)
    {
        // A blank or whitespace КТРУ code leaves Характеристики untouched.
        if (string.IsNullOrWhiteSpace(спец.КТРУ)) return;
        var ктру = _поискКтруService.FindFullКтру(спец.КТРУ);
        // The found characteristics are converted with CopyValuesMode.OnlyForRequired and replace
        // the specification's list.
        спец.Характеристики = ктру.With(x => x.Характеристики)
                                  .WithEnumerable()
                                  .SelectWith(x => ХарактеристикаКТРУЭлементСправочникаConverter.ToХарактеристикаОбъектаЗакупки(x, ХарактеристикаКТРУЭлементСправочникаConverter.CopyValuesMode.OnlyForRequired))
                                  .ToList();
    }

    private void ЗаполнитьКонтрактИзРасчета(ref Закупка закупка)
    {
        var контракт = закупка.Контракт;

        if (контракт == null) return;
        контракт.Примечания = _закупкаИзНмцкМедProvider.GetХарактеристикиОбъектовЗакупки();
        // Contract specifications use the same row order and shared filling as the planning ones,
        // plus the row's Ндс as СтавкаНДС, but get no КТРУ characteristics.
        контракт.Спецификации = _закупкаИзНмцкМедProvider.GetСтрокиРасчета()
                                                          .OrderBy(x => x.ПорядковыйНомер)
                                                          .Select(Selector).ToList();
        СпецификацияКонтракта Selector(СтрокаРасчетаНМЦКМедИзделия строкаРасчета)
        {
            var спец = new СпецификацияКонтракта();
            FillСпецификация(спец, строкаРасчета, _закупкаИзНмцкМедProvider.GetСпособРасчетаЦены());
            спец.СтавкаНДС = строкаРасчета.Ндс;
            return спец;
        }
    }

    /// <summary>
    /// The row's Код is split by КлассификаторКодаHelper.ParseКод into classifier, ОКПД and КТРУ,
    /// and the planning path later reads that КТРУ in FillХарактеристикиКтру.
    /// </summary>
    private void FillСпецификация(Спецификация спецификация, СтрокаРасчетаНМЦКМедИзделия x, НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
    {
        спецификация.Описание = x.НаименованиеТРУ;
        // A missing Сумма from the provider becomes 0, while ЦенаЗаЕдиницу is copied as returned;
        // both depend on the price calculation method passed in.
        спецификация.Сумма = _закупкаИзНмцкМедProvider.GetСумма(x, способРасчетаЦены) ?? 0m;
        спецификация.ЦенаЗаЕдиницу = _закупкаИзНмцкМедProvider.GetЦенаЗаЕдиницу(x, способРасчетаЦены);
        спецификация.Количество = x.Количество;
        спецификация.ЕдиницаИзмерения = x.ЕдиницаИзмерения;
        (спецификация.КлассификаторКода, спецификация.ОКПД, спецификация.КТРУ) = КлассификаторКодаHelper.ParseКод(x.Код);
    }

    public void InitProvider(NmckMedStoreModel nmckStoreModel)
    {
        // Passes the stored calculation model to the provider whose getters supply the name,
        // notes, rows and prices during CreateЗакупку.
        _закупкаИзНмцкМедProvider.Init(nmckStoreModel);
    }
}
