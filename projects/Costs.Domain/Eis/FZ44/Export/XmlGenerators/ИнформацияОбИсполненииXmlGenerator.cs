/*
 * Builds a contractProcedure document describing contract execution from one
 * ОтправкаВЕисИсполненияParams. Each call makes its own XmlConstructor and hands it to a chain of
 * section generators that write in turn: deliveries and payments, termination, cessation of
 * obligations, penalties, the collected attachments and finally an optional modification reason.
 * The same attached-document generator is shared by the deliveries-and-payments step and the final
 * attachment step. Attachments are gathered lazily from every part of the execution, skipping
 * service files of acceptance documents, and deduplicated by file hash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using MoreLinq;
using Mirivex.Clr;

// ReSharper disable RedundantArgumentDefaultValue

namespace Costs.Eis.FZ44.Export.XmlGenerators;

public class ИнформацияОбИсполненииXmlGenerator
{
    private readonly AttachmentGenerator attachmentGenerator;
    private readonly OkeiService okeiService;
    private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;

    public ИнформацияОбИсполненииXmlGenerator(
        IFileService fileService,
        OkeiService okeiService,
        ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService)
    {
        attachmentGenerator = new(fileService);
        this.okeiService = okeiService;
        _типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
    }

    public XmlDocument GenerateContractProcedure(ОтправкаВЕисИсполненияParams @params)
    {
        var xmlConstructor = new XmlConstructor();
        xmlConstructor.CreateRootNode("contractProcedure");
        // id, externalId and versionNumber are optional and written only when present, while
        // regNum is always written.
        if ( @params.LoadId.HasValue ) xmlConstructor.NodeValue("id", @params.LoadId.Value);
        if ( !string.IsNullOrEmpty(@params.Исполнение.ExternalId) )
            xmlConstructor.NodeValue("externalId", @params.Исполнение.ExternalId);
        xmlConstructor.NodeValue("regNum", @params.Закупка.Контракт.РеестровыйНомерКонтракта);
        if ( @params.Data.EditedVersionNumber.HasValue )
            xmlConstructor.NodeValue("versionNumber", @params.Data.EditedVersionNumber.Value);

        var документыGenerator = new ПрикрепленныйДокументОбИсполненииListXmlGenerator(xmlConstructor, attachmentGenerator);

        new ПоставкиОплатыXmlGenerator(xmlConstructor, документыGenerator, okeiService,
            _типДокументаИсполненияКонтрактаService)
            .GenerateNode(
                @params.Закупка.Контракт,
                @params.Исполнение,
                @params.Data.EditedOrdinalNumber,
                @params.Закупка.НевозможноОпределитьКоличество,
                @params.Data.OmitRegistrationCountry);

        new РасторжениеXmlGenerator(xmlConstructor).GenerateNode(@params.Исполнение.Расторжение);
        new ПрекращениеОбязательствXmlGenerator(xmlConstructor, attachmentGenerator)
            .GenerateNode(@params.Исполнение.ПрекращениеОбязательств);
        new НеустойкаXmlGenerator(xmlConstructor).GenerateNodes(@params.Исполнение.Неустойки);
        ИсполнениеAttachmentNodes(xmlConstructor, @params, документыGenerator);

        if ( !string.IsNullOrWhiteSpace(@params.Data.ОписаниеИзменений) )
        {
            xmlConstructor.NodeValue("modificationReason", @params.Data.ОписаниеИзменений);
        }

        return xmlConstructor.Document;
    }

    private void ИсполнениеAttachmentNodes(
        XmlConstructor xmlConstructor,
        ОтправкаВЕисИсполненияParams @params,
        ПрикрепленныйДокументОбИсполненииListXmlGenerator документыGenerator)
    {
        // Files are deduplicated by hash and the first occurrence in the filter order wins. Every
        // file with no FileInfo or no hash gets its own key, so each of them is kept.
        var документабщегоВладения = FilterФайлыНеДляПриемки(@params.Исполнение)
            .DistinctBy(x => string.IsNullOrEmpty(x.FileInfo?.Hash) ? new object() : x.FileInfo!.Hash);

        // The filter is a lazy iterator, so its type lookups and sequence reads run only as
        // GenerateNodes enumerates this sequence.
        документыGenerator.GenerateNodes(документабщегоВладения);
    }

    /// <summary>
    /// Yields files in a fixed order: payment documents, penalties, non-acceptance delivery
    /// documents, acceptance delivery documents, termination, then cessation of obligations. That
    /// order decides which duplicate survives the hash deduplication.
    /// </summary>
    private IEnumerable<ПрикрепленныйДокументОбИсполнении> FilterФайлыНеДляПриемки(
        ИнформацияОбИсполнении исполнение)
    {
        foreach (var wFile in исполнение.ДокументыОбОплате
                     .WithEnumerable()
                     .SelectMany(x => x.Файлы.WithEnumerable()))
        {
            yield return new (wFile);
        }

        foreach (var wFile in исполнение.Неустойки
                     .WithEnumerable()
                     .SelectMany(x => x.Файлы.WithEnumerable()))
        {
            yield return new (wFile);
        }

        // A document whose type lookup returns null counts as non-acceptance here, because null !=
        // true; the next loop uses == true, so each delivery document falls into exactly one of
        // the two loops.
        foreach (var wFile in исполнение.ДокументыОПоставке.WithEnumerable()
                     .Where(x => GetТипДокумента(x)?.ДокументОПриемке != true)
                     .SelectMany(x => x.Файлы.WithEnumerable()))
        {
            yield return new (wFile);
        }

        // For acceptance documents only files not typed Служебный are kept.
        foreach (var wFile in исполнение.ДокументыОПоставке.WithEnumerable()
                     .Where(x => GetТипДокумента(x)?.ДокументОПриемке == true)
                     .SelectMany(x => x.Файлы
                         .WithEnumerable()
                         .Where(x => x.ТипПрикрепленногоДокументаОбИсполнении !=
                             ТипПрикрепленногоДокументаОбИсполнении.Служебный)))
        {
            yield return new (wFile);
        }

        // A missing Расторжение or ПрекращениеОбязательств yields nothing through the empty-array
        // fallback.
        foreach (var файл in исполнение.Расторжение?.Файлы.WithEnumerable() ?? Array.Empty<ПрикрепленныйФайлВРасторжении>())
        {
            yield return new (файл);
        }

        foreach (var файл in исполнение.ПрекращениеОбязательств?.Файлы.WithEnumerable() ??
            Array.Empty<ПрикрепленныйФайлВПрекращенииОбязательств>())
        {
            yield return new (файл);
        }
    }

    /// <summary>
    /// Looks up the document type by its code; the result may be null, which the callers above
    /// treat as not an acceptance document.
    /// </summary>
    private ТипДокументаИсполненияКонтракта? GetТипДокумента(ДокументОПоставке документОПоставке)
    {
        return _типДокументаИсполненияКонтрактаService.GetЭлемент(документОПоставке.КодТипаДокумента);
    }
}
