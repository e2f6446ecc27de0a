/*
 * Builds a Закупка from a drug НМЦК calculation whose data comes from
 * _закупкаИзНмцкЛекарстваProvider, which InitProvider fills from a NmckDrugsStoreModel.
 * CreateЗакупку first runs the ППГ selection presenter and stops if the user cancels. It then
 * fills the planning and contract parts from the calculation rows, sorted by Order, and finally
 * attaches the justification report when the provider requires one. Planning specifications are
 * enriched through remote drug searches, with a fallback to the row's own drug data on no match or
 * error. Contract specifications use only the row's local drug data.
 */
using System;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Decree.Extensions;
using Costs.Domain;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Domain.ТипыПрикрепленныхДокументов;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Statistic;
using Costs.Tools.Core;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.РасчетНМЦК;
using Costs.ClientApi.ExternalServices.Interfaces;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.ЗакупкаИзНМЦКЛекарства
{
    public class ЗакупкаИзНМЦКЛекарстваCreator : IЗакупкаИзНМЦКЛекарстваCreator
    {
        private readonly Func<ВыборППГДляСозданияЗакупкиPresenter> _выборППГдляСозданияЗакупкиPresenterProvider;
        private readonly IПоискЛекарственныхПрепаратовRemoteService _поискЛекарствВЕисService;
        private readonly IЗакупкаИзНМЦКЛекарстваProvider _закупкаИзНмцкЛекарстваProvider;
        private readonly IСпособЗакупкиService _способЗакупкиService;
        private readonly IFileService _fileService;
        /// <summary>
        /// Downloads the report bytes for a resolved Uri; a null or empty result is treated as a
        /// failed attachment.
        /// </summary>
        private readonly Func<Uri,byte[]> _reportDownloader;
        /// <summary>
        /// Base for relative report URLs; only its scheme, host and port are used, and it must be
        /// http or https.
        /// </summary>
        private readonly Uri _webНмцкЛпHostUri;

        public ЗакупкаИзНМЦКЛекарстваCreator(Func<ВыборППГДляСозданияЗакупкиPresenter> выборПпГдляСозданияЗакупкиPresenterProvider,
            IПоискЛекарственныхПрепаратовRemoteService поискЛекарствВЕисService, IЗакупкаИзНМЦКЛекарстваProvider закупкаИзНмцкЛекарстваProvider,
            IСпособЗакупкиService способЗакупкиService, IFileService fileService, Func<Uri,byte[]> reportDownloader, Uri webНмцкЛпHostUri)
        {
            _выборППГдляСозданияЗакупкиPresenterProvider = выборПпГдляСозданияЗакупкиPresenterProvider;
            _поискЛекарствВЕисService = поискЛекарствВЕисService;
            _закупкаИзНмцкЛекарстваProvider = закупкаИзНмцкЛекарстваProvider;
            _способЗакупкиService = способЗакупкиService;
            _fileService = fileService;
            _reportDownloader = reportDownloader;
            _webНмцкЛпHostUri = webНмцкЛпHostUri;
        }

        /// <summary>
        /// Returns the presenter's tuple with the same Закупка object filled in place, or (null,
        /// НеСозданаИзЗаОшибкиОбоснования) when a required report cannot be attached.
        /// </summary>
        public (Закупка, РезультатСозданияЗакупки) CreateЗакупку()
        {
            Statistics.Event("Tools", "NMCK create zakupka");

            var выборПпГиСозданиеЗакупки = ВыбратьИСформироватьЗакупкуИзППГ();
            if (выборПпГиСозданиеЗакупки.Item2 == РезультатСозданияЗакупки.ОтмененоПользователем)
            {
                return выборПпГиСозданиеЗакупки;
            }

            // Any result other than СозданаИзПГ gets the method returned by Find(0, 0, 0); this
            // must happen before attaching the file, because the file's Тип is derived from
            // СпособЗакупки.
            if (выборПпГиСозданиеЗакупки.Item2 != РезультатСозданияЗакупки.СозданаИзПГ)
            {
                выборПпГиСозданиеЗакупки.Item1.СпособЗакупки = _способЗакупкиService.Find(0, 0, 0);
            }

            if (выборПпГиСозданиеЗакупки.Item1.ExplicitSpecifiedПланированиеЗакупки != null)
            {
                // Item1 of the local tuple is passed by ref; the callee only mutates the object
                // and never reassigns it.
                ЗаполнитьПланированиеИзРасчета(ref выборПпГиСозданиеЗакупки.Item1);
            }

            if (выборПпГиСозданиеЗакупки.Item1.Контракт != null)
            {
                ЗаполнитьКонтрактИзРасчета(ref выборПпГиСозданиеЗакупки.Item1);
            }

            // Runs last because the attached file's Тип depends on Контракт and СпособЗакупки,
            // both settled above.
            if (!ПрикрепитьФайлОбоснования(ref выборПпГиСозданиеЗакупки.Item1))
            {
                return (null, РезультатСозданияЗакупки.НеСозданаИзЗаОшибкиОбоснования);
            }

            return выборПпГиСозданиеЗакупки;
        }

        /// <summary>
        /// Returns true without changes when no report is needed. Otherwise it returns false on an
        /// unusable URL, an empty download or any exception, logging each case. Exactly one file is
        /// added only on success.
        /// </summary>
        internal bool ПрикрепитьФайлОбоснования(ref Закупка закупка)
        {
            if (!_закупкаИзНмцкЛекарстваProvider.ТребуетсяФайлОбоснования)
                return true;

            if (!TryGetReportUri(_закупкаИзНмцкЛекарстваProvider.GetReportUrl(), out var reportUri))
            {
                GlobalFormObjects.Log.Error(@"НМЦК ЛП: не удалось прикрепить обязательный файл обоснования: некорректный ReportUrl");
                return false;
            }
            
            try
            {
                var file = _reportDownloader(reportUri);
                if (file == null || file.Length == 0)
                {
                    GlobalFormObjects.Log.Error(@"НМЦК ЛП: не удалось прикрепить обязательный файл обоснования: скачан пустой файл");
                    return false;
                }
                // Uploads the bytes, then asks the service for the stored length by the returned
                // hash, so a successful attachment needs two service calls.
                var hash   = _fileService.PostFileAndGetHash(file);
                var length = _fileService.GetFileLengthByHash(hash);
                // Тип comes from ТипДляНМЦК only when there is no Контракт; with a contract it is
                // left at default.
                var attachedFile = new ПрикрепленныйФайлВЗакупке(new AttachedFileInfo("Обоснование НМЦК.xlsx", hash, length))
                {
                    Тип = закупка.Контракт == null ? ТипПрикрепленногоФайлаManager.ТипДляНМЦК(закупка.СпособЗакупки) : default
                };

                закупка.ПрикрепленныеФайлы.Add(attachedFile);

                return true;
            }
            catch (Exception e)
            {
                GlobalFormObjects.Log.Error(@"НМЦК ЛП: не удалось прикрепить обязательный файл обоснования: {0}", e);
                return false;
            }
        }

        /// <summary>
        /// An absolute URL is accepted only with http or https, so an ftp URL returns false even
        /// though reportUri is set. A relative URL is resolved against _webНмцкЛпHostUri.
        /// </summary>
        private bool TryGetReportUri(string reportUrl, out Uri reportUri)
        {
            if (Uri.TryCreate(reportUrl, UriKind.Absolute, out reportUri))
            {
                return reportUri.Scheme == Uri.UriSchemeHttp || reportUri.Scheme == Uri.UriSchemeHttps;
            }

            // Blank input is rejected, and so is input starting with "//", which would otherwise
            // replace the host's authority. A missing or non-http(s) base host is rejected as
            // well.
            if (string.IsNullOrWhiteSpace(reportUrl) ||
                reportUrl.StartsWith("//") ||
                _webНмцкЛпHostUri == null ||
                (_webНмцкЛпHostUri.Scheme != Uri.UriSchemeHttp && _webНмцкЛпHostUri.Scheme != Uri.UriSchemeHttps))
            {
                reportUri = null;
                return false;
            }

            // GetLeftPart(Authority) drops any path of the host, so "reports/5" resolves to the
            // host root plus "/reports/5" rather than under the host's path.
            return Uri.TryCreate(new Uri(_webНмцкЛпHostUri.GetLeftPart(UriPartial.Authority)), reportUrl, out reportUri);
        }

        private (Закупка, РезультатСозданияЗакупки) ВыбратьИСформироватьЗакупкуИзППГ()
        {
            // The factory supplies a presenter on each call, and its Run result is returned
            // unchanged.
            return _выборППГдляСозданияЗакупкиPresenterProvider().Run();
        }

        /// <summary>
        /// Overwrites the publication date with local DateTime.Now, the name, the note and the
        /// flag. It replaces Спецификации entirely with one entry per calculation row in Order
        /// sequence.
        /// </summary>
        protected void ЗаполнитьПланированиеИзРасчета(ref Закупка закупка)
        {
            var planning = закупка.ExplicitSpecifiedПланированиеЗакупки;
            if (planning == null)
                return;
            planning.ДатаПубликации = DateTime.Now;
            planning.Название = _закупкаИзНмцкЛекарстваProvider.GetНазваниеЗакупки();
            planning.Примечание = _закупкаИзНмцкЛекарстваProvider.GetХарактеристикиОбъектовЗакупки();
            planning.РазмещаетсяВЕдинойИнформационнойСистеме = true;
            // Each row triggers at least one remote search in CreateСпецификацияЗакупки, so the
            // cost grows with the row count.
            planning.Спецификации = _закупкаИзНмцкЛекарстваProvider.GetСтрокиРасчета().OrderBy(x => x.Order).Select(x => CreateСпецификацияЗакупки(x)).ToList();
        }

        /// <summary>
        /// First searches by КодТН, falling back to row.Код, and takes the first hit. On no hit, it
        /// searches by МНН attributes and keeps the first result whose КодМНН equals the row's. An
        /// interchangeability group is found only on that second path. Any exception falls back to
        /// the row's own drug with no group.
        /// </summary>
        private (ЛекарственныйПрепарат4Закупка, ГруппаВзаимозаменяемостиСЛекарствами) НайтиЛекарственныйПрепаратВЕис(СтрокаРасчетаНМЦКДляЛекарств row)
        {
            try
            {
                var request = new ЛекарственныеПрепаратыArgs
                {
                    КодТН = row.ЛекарственныйПрепарат.КодТН ?? row.Код
                };
                var findDrugRequest = new ЛекарственныеПрепаратыArgs
                {
                    OKPD = row.ЛекарственныйПрепарат.КодМНН ?? row.Код,
                    КодМНН = row.ЛекарственныйПрепарат.КодМНН ?? row.Код,
                    ПолнаяФормаДозировки = row.ЛекарственныйПрепарат.ПолнаяФормаДозировки,
                    ЛекарственнаяФорма = row.ЛекарственныйПрепарат.ЛекарственнаяФорма,
                    Наименование = row.ЛекарственныйПрепарат.НаименованиеМНН,
                };
                ЛекарственныйПрепаратDto dto = _поискЛекарствВЕисService.Search(request).FirstOrDefault();
                // Stays as the КодТН hit unless that search found nothing.
                ЛекарственныйПрепаратDto dtoDrug = dto;
                ГруппаВзаимозаменяемостиСЛекарствами group = null;
                if (dto == default)
                {
                    var dtoFindDrug = _поискЛекарствВЕисService.Search(findDrugRequest).FirstOrDefault(x => x.КодМНН == (row.ЛекарственныйПрепарат.КодМНН ?? row.Код));
                    if (dtoFindDrug != default)
                    {
                        // Only these seven properties are copied into a fresh DTO; other
                        // properties of the found drug are left unset.
                        dtoDrug = new ЛекарственныйПрепаратDto
                        {
                            ВнешнийКодМНН = dtoFindDrug.ВнешнийКодМНН,
                            КодМНН = dtoFindDrug.КодМНН,
                            НаименованиеМНН = dtoFindDrug.НаименованиеМНН,
                            ЗначениеДозировки = dtoFindDrug.ЗначениеДозировки,
                            ЕдиницаИзмеренияДозировки = dtoFindDrug.ЕдиницаИзмеренияДозировки,
                            ЛекарственнаяФорма = dtoFindDrug.ЛекарственнаяФорма,
                            ПолнаяФормаДозировки = dtoFindDrug.ПолнаяФормаДозировки,
                        };
                        // Matched by group name. With no selected group the name is null, so only
                        // a group whose GroupName is null would match.
                        group = dtoFindDrug.ГруппыВзаимозаменяемости
                            .FirstOrDefault(x => x.GroupName == row.ЛекарственныйПрепарат.SelectedInterchangeableDrugsGroup?.Name);
                    }
                }
                
                // Neither search matched, so the row's own drug data is used without a group.
                if (dtoDrug != default)
                    return (new ЛекарственныйПрепарат4Закупка(dtoDrug), group);
                else
                    return (row.ЛекарственныйПрепарат.ToЛекарственныйПрепарат4Закупка(), null);
            }
            catch
            {
                return (row.ЛекарственныйПрепарат.ToЛекарственныйПрепарат4Закупка(), null);
            }
        }

        protected void ЗаполнитьКонтрактИзРасчета(ref Закупка закупка)
        {
            var contract = закупка.Контракт;
            if (contract == null)
                return;
            contract.Примечания = _закупкаИзНмцкЛекарстваProvider.GetХарактеристикиОбъектовЗакупки();
            contract.Спецификации = _закупкаИзНмцкЛекарстваProvider.GetСтрокиРасчета().OrderBy(x => x.Order).Select(x => CreateСпецификацияКонтракта(x)).ToList();
        }

        /// <summary>
        /// An empty Код falls back to "21". ParseКод is called three times on the same input,
        /// taking Item1, Item2 and Item3 for the classifier, ОКПД and КТРУ.
        /// </summary>
        private СпецификацияЗакупки CreateСпецификацияЗакупки(СтрокаРасчетаНМЦКДляЛекарств x)
        {
            var result = new СпецификацияЗакупки
            {
                Описание = x.НаименованиеТРУ,
                Сумма = x.СуммаДляИзвещения.GetValueOrDefault(),
                ЦенаЗаЕдиницу = x.ЦенаДляИзвещения.GetValueOrDefault(),
                Количество = x.Количество,
                ЕдиницаИзмерения = x.ЕдиницаИзмерения,
                КлассификаторКода = (КлассификаторКодаHelper.ParseКод(String.IsNullOrEmpty(x.Код) ? "21" : x.Код)).Item1,
                ОКПД = (КлассификаторКодаHelper.ParseКод(String.IsNullOrEmpty(x.Код) ? "21" : x.Код)).Item2,
                КТРУ = (КлассификаторКодаHelper.ParseКод(String.IsNullOrEmpty(x.Код) ? "21" : x.Код)).Item3
            };

            (ЛекарственныйПрепарат4Закупка лп, ГруппаВзаимозаменяемостиСЛекарствами group) = НайтиЛекарственныйПрепаратВЕис(x);
            // Only the local fallback conversion could yield null here.
            if (лп != null)
            {
                // A row value for ЯвляетсяЖНВЛП overrides the drug's own value; null keeps the
                // drug's value.
                лп.ЯвляетсяЖНВЛП = x.ЯвляетсяЖНВЛП ?? лп.ЯвляетсяЖНВЛП;
                result.ЛекарственныйПрепаратContainer = new ЛекарственныйПрепаратContainer4Извещение
                {
                    ЛекарственныйПрепарат = лп
                };
            }
            // A group is non-null only when the second search succeeded, which always yields a
            // non-null лп, so the container set above exists here.
            if (group != null)
            {
                result.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.Тип = "Основной";
                // The main drug's multiplicity is the Rate of the group entry with its КодМНН, or
                // 1 when there is none.
                result.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.КоэффициентКратности = group.ЛекарстваИзГруппыВзаимозаменяемости.FirstOrDefault(c => c.SmnnCode == лп.КодМНН)?.Rate ?? 1m;
                // Requests every other group member. For a group with codes A, B and C and a main
                // drug A, B and C are fetched.
                var интерчейнджЛекарстваДто = _поискЛекарствВЕисService
                    .GetDrugsWithoutTnByCode(new GetDrugsWithoutTnByCodeArgs
                        {
                            КодМННList = group.ЛекарстваИзГруппыВзаимозаменяемости.Where(c => c.SmnnCode != лп.КодМНН).Select(c => c.SmnnCode)
                                .ToList()
                        }
                    );
                // Cleared first so the list holds only this group's alternatives, even if the
                // container already had entries.
                result.ЛекарственныйПрепаратContainer.ДополнительныеВариантыПоставки.Clear();
                foreach (var лпDto in интерчейнджЛекарстваДто)
                {
                    лпDto.Тип = "Взаимозаменяемые";
                    лпDto.НазваниеГруппыВзаимозаменяемости = group.GroupName;
                    // Each alternative gets its own group Rate, or 1 if its code is not in the
                    // group.
                    лпDto.КоэффициентКратности = group.ЛекарстваИзГруппыВзаимозаменяемости.FirstOrDefault(c => c.SmnnCode == лпDto.КодМНН)?.Rate ?? 1m;
                    result.ЛекарственныйПрепаратContainer.ДополнительныеВариантыПоставки.Add(new ЛекарственныйПрепарат4ЗакупкаДопВариант(new ЛекарственныйПрепарат4Закупка(лпDto)));
                }
                result.ЛекарственныйПрепаратContainer.ГруппаВзаимозаменяемости = group;
            }

            return result;
        }

        /// <summary>
        /// Uses the same field mapping as the planning specification, but takes the drug only from
        /// the row's local data, with no remote search. It adds at most one drug.
        /// </summary>
        private Costs.Domain.Контракты.СпецификацияКонтракта CreateСпецификацияКонтракта(СтрокаРасчетаНМЦКДляЛекарств x)
        {
            var result = new Costs.Domain.Контракты.СпецификацияКонтракта
            {
                Описание = x.НаименованиеТРУ,
                Сумма = x.СуммаДляИзвещения.GetValueOrDefault(),
                ЦенаЗаЕдиницу = x.ЦенаДляИзвещения.GetValueOrDefault(),
                Количество = x.Количество,
                ЕдиницаИзмерения = x.ЕдиницаИзмерения,
                КлассификаторКода = (КлассификаторКодаHelper.ParseКод(String.IsNullOrEmpty(x.Код) ? "21" : x.Код)).Item1,
                ОКПД = (КлассификаторКодаHelper.ParseКод(String.IsNullOrEmpty(x.Код) ? "21" : x.Код)).Item2,
                КТРУ = (КлассификаторКодаHelper.ParseКод(String.IsNullOrEmpty(x.Код) ? "21" : x.Код)).Item3
            };

            ЛекарственныйПрепарат4Контракт лекарственныйПрепарат4Контракт = x.ЛекарственныйПрепарат.ToЛекарственныйПрепарат4Контракт();
            if (лекарственныйПрепарат4Контракт != null)
            {
                // Same override rule as for planning: a null row value keeps the converted drug's
                // flag.
                лекарственныйПрепарат4Контракт.ЯвляетсяЖНВЛП = x.ЯвляетсяЖНВЛП ?? лекарственныйПрепарат4Контракт.ЯвляетсяЖНВЛП;
                result.ЛекарственныеПрепараты.Add(лекарственныйПрепарат4Контракт);
            }
            
            return result;
        }

        /// <summary>
        /// Fills the same provider that the fill and attach steps read, so it is the route by which
        /// calculation data reaches CreateЗакупку.
        /// </summary>
        public void InitProvider(NmckDrugsStoreModel nmckDrugsStoreModel)
        {
            _закупкаИзНмцкЛекарстваProvider.Init(nmckDrugsStoreModel);
        }
    }
}
