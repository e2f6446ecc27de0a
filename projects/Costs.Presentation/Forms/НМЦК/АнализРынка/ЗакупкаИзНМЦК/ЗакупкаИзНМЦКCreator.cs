/*
 * Builds a procurement record from a market-analysis price calculation and attaches a
 * justification spreadsheet to it. CreateЗакупку first runs a plan-selection presenter. If the
 * user cancels, that result is returned untouched. Otherwise the returned procurement is completed
 * from the calculation data that the provider serves once InitProvider has handed it the model. A
 * procurement not created from a plan gets a default method and the customer with the lowest Id.
 * Its planning and contract parts, when present, get specifications built from the calculation
 * rows, and a generated spreadsheet is uploaded and set as its attachment.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Decree.Extensions;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Infrastructure.Tools;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Statistic;
using Costs.Tools.Core;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel;
using Mirivex.Excel.NPOI;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК {
    /// <summary>
    /// Keeps no calculation state of its own. InitProvider passes the model to the shared provider,
    /// and every later read of names, rows and the price method goes through that provider.
    /// </summary>
    public class ЗакупкаИзНМЦКCreator: IЗакупкаИзНМЦКCreator {
        private readonly IОтчетОбоснованияCreator                          _отчетОбоснованияCreator;
        private readonly IПоискКТРУService                                 _поискКтруService;
        /// <summary>
        /// The factory is invoked once per CreateЗакупку, so each run gets a fresh selection
        /// presenter.
        /// </summary>
        private readonly Func<ВыборППГДляСозданияЗакупкиPresenter>         _выборППГдляСозданияЗакупкиPresenterProvider;
        private readonly Domain.Interfaces.IЗаказчикService               заказчикService;
        private readonly IFileService                                     _fileService;
        private readonly IЗакупкаИзНМЦКProvider                           _закупкаИзНмцкProvider;
        private readonly IСпособЗакупкиService                             _способЗакупкиService;
        public ЗакупкаИзНМЦКCreator(IОтчетОбоснованияCreator                          отчетОбоснованияCreator,
                                    IПоискКТРУService                                 поискКтруService,
                                    Func<ВыборППГДляСозданияЗакупкиPresenter>         выборПпГдляСозданияЗакупкиPresenterProvider,
                                    Domain.Interfaces.IЗаказчикService               заказчикService,
                                    IFileService                                     fileService,
                                    IЗакупкаИзНМЦКProvider                           закупкаИзНмцкProvider,
                                    IСпособЗакупкиService способЗакупкиService) {
            _отчетОбоснованияCreator                         = отчетОбоснованияCreator;
            _поискКтруService                                = поискКтруService;
            _выборППГдляСозданияЗакупкиPresenterProvider     = выборПпГдляСозданияЗакупкиPresenterProvider;
            this.заказчикService                        = заказчикService;
            _fileService                                     = fileService;
            _закупкаИзНмцкProvider                           = закупкаИзНмцкProvider;
            _способЗакупкиService = способЗакупкиService;
        }

        public (Закупка закупка, РезультатСозданияЗакупки результат) CreateЗакупку() {
            Statistics.Event("Tools", "NMCK create zakupka");
            var закупкаВыборППГ = ВыбратьИСформироватьЗакупкуИзППГ();
            // A cancelled selection is returned as is: no fields are filled and no file is
            // generated or uploaded.
            if (закупкаВыборППГ.результат == РезультатСозданияЗакупки.ОтмененоПользователем)
                return закупкаВыборППГ;
            //создана не из ппг
            if (закупкаВыборППГ.результат != РезультатСозданияЗакупки.СозданаИзПГ) {
                // The method is looked up with default law, placement type and subtype. The
                // customer with the smallest Id is chosen, and FirstOrDefault gives null when the
                // customer list is empty.
                закупкаВыборППГ.Item1.СпособЗакупки = _способЗакупкиService.Find(default(Закон), default(ТипРазмещения), default(ПодтипРазмещения));
                закупкаВыборППГ.Item1.Заказчик      = заказчикService.GetAll().OrderBy(x => x.Id).FirstOrDefault();
            }

            // Planning and contract are each filled only when present, so a procurement may get
            // one, both or neither.
            if (закупкаВыборППГ.Item1.ExplicitSpecifiedПланированиеЗакупки != null) {
                ЗаполнитьПланированиеИзРасчета(ref закупкаВыборППГ.Item1);
            }

            if (закупкаВыборППГ.Item1.Контракт != null) {
                ЗаполнитьКонтрактИзРасчета(ref закупкаВыборППГ.Item1);
            }

            // Runs in every non-cancelled case and after the fields above are set, because the
            // attachment type depends on the contract and the method.
            ПрикрепитьФайлОбоснования(ref закупкаВыборППГ.Item1);
            return закупкаВыборППГ;
        }

        public void InitProvider(Presentation.Controls.Models.NmckStoreModel nmckStoreModel) {
            _закупкаИзНмцкProvider.Init(nmckStoreModel);
        }

        private (Закупка Закупка, РезультатСозданияЗакупки результат) ВыбратьИСформироватьЗакупкуИзППГ() {
            // Deconstructs and rebuilds the tuple so the presenter's result is exposed under the
            // Закупка element name.
            var (закупка, результат) = _выборППГдляСозданияЗакупкиPresenterProvider().Run();
            return (закупка, результат);
        }

        private void ЗаполнитьПланированиеИзРасчета(ref Costs.Domain.Закупки.Закупка закупка) {
            var планирование = закупка.ExplicitSpecifiedПланированиеЗакупки;
            if (планирование == null)
                return;
            // Overwrites the publication date with the current time and sets the name and note
            // from the calculation. It also marks the record as placed in the unified information
            // system.
            планирование.ДатаПубликации                      = DateTime.Now;
            планирование.Название                    = _закупкаИзНмцкProvider.GetНазваниеЗакупки();
            планирование.Примечание                  = _закупкаИзНмцкProvider.GetХарактеристикиОбъектовЗакупки();
            планирование.РазмещаетсяВЕдинойИнформационнойСистеме = true;
            // Rows are ordered by ПорядковыйНомер so specifications follow the calculation order.
            // Each row becomes a planning specification priced by the provider's price method,
            // with КТРУ characteristics looked up.
            планирование.Спецификации                = _закупкаИзНмцкProvider.GetСтрокиРасчета().OrderBy(x => x.ПорядковыйНомер).Select(x => {
                var спецификацияЗакупки = new СпецификацияЗакупки();
                FillСпецификация(спецификацияЗакупки, x, _закупкаИзНмцкProvider.GetСпособРасчетаЦены());
                FillХарактеристикиКтру(спецификацияЗакупки);
                return спецификацияЗакупки;
            }).ToList();
        }

        private void ЗаполнитьКонтрактИзРасчета(ref Costs.Domain.Закупки.Закупка закупка) {
            var контракт = закупка.Контракт;
            if (контракт == null)
                return;
            контракт.Примечания  = _закупкаИзНмцкProvider.GetХарактеристикиОбъектовЗакупки();
            // Uses the same row mapping as planning, but contract specifications get no КТРУ
            // characteristics.
            контракт.Спецификации = _закупкаИзНмцкProvider.GetСтрокиРасчета().OrderBy(x => x.ПорядковыйНомер).Select(x => {
                                                              var спецификация = new СпецификацияКонтракта();
                                                              FillСпецификация(спецификация, x, _закупкаИзНмцкProvider.GetСпособРасчетаЦены());
                                                              return спецификация;
                                                          }).ToList();
        }

        private void ПрикрепитьФайлОбоснования(ref Costs.Domain.Закупки.Закупка закупка) {
            // GetTempFileName creates an empty temp file. The Excel generator fills it from the
            // template and the report object, and its bytes are then uploaded.
            var temp        = Path.GetTempFileName();
            var экзОбоснования = _отчетОбоснованияCreator.CreateОтчетНМЦКАР();
            new ExcelNPOIGeneratorService(GlobalFormObjects.Log, GlobalFormObjects.ReportCreatorUi)
                .Run(_отчетОбоснованияCreator.GetNmckTemplateFileName(), экзОбоснования, temp, false);
            var имяФайла         = "Обоснование НМЦК.xlsx";
            // The storage service returns a hash identifying the upload, and the length is read
            // back by that hash rather than taken from the local file.
            var hash             = _fileService.PostFileAndGetHash(File.ReadAllBytes(temp));
            var длинаФайла       = _fileService.GetFileLengthByHash(hash);
            // Replaces any existing attachments with a single entry for the justification file.
            закупка.ПрикрепленныеФайлы = new Collection<ПрикрепленныйФайлВЗакупке>() {
                new ПрикрепленныйФайлВЗакупке(new AttachedFileInfo(имяФайла, hash, длинаФайла)) {
                    // Without a contract, the type comes from the procurement method; with a
                    // contract, it is the default value of ТипПрикрепленногоФайла.
                    Тип = закупка.Контракт == null
                              ? Costs.Domain.ТипыПрикрепленныхДокументов.ТипПрикрепленногоФайлаManager.ТипДляНМЦК(закупка.СпособЗакупки)
                              : default(ТипПрикрепленногоФайла),
                },
            };
        }

        private void FillХарактеристикиКтру(СпецификацияЗакупки спец) {
            // Specifications with no КТРУ code keep their characteristics, and no lookup is made.
            if (string.IsNullOrWhiteSpace(спец.КТРУ))
                return;
            var ктру                    = _поискКтруService.FindFullКтру(спец.КТРУ);
            // Each found КТРУ characteristic is converted in OnlyForRequired mode, so values are
            // copied only for required characteristics.
            спец.Характеристики = ктру.With(ф => ф.Характеристики)
                                       .WithEnumerable()
                                       .SelectWith(x=> ХарактеристикаКТРУЭлементСправочникаConverter.ToХарактеристикаОбъектаЗакупки(x, ХарактеристикаКТРУЭлементСправочникаConverter.CopyValuesMode.OnlyForRequired))
                                       .ToList();
        }

        private void FillСпецификация(Спецификация спецификация, СтрокаРасчетаНМЦКАнализРынка x, НМЦКАнализРынкаСпособРасчетаЦены способРасчетаЦены) {
            спецификация.Описание = x.НаименованиеТРУ;
            // A missing amount or unit price becomes zero instead of null. For example, a row
            // without usable prices yields Сумма 0.
            спецификация.Сумма = x.GetСуммаДляИзвещения(способРасчетаЦены) ?? decimal.Zero;
            спецификация.ЦенаЗаЕдиницу = x.GetЦенаДляИзвещения(способРасчетаЦены) ?? decimal.Zero;
            спецификация.Количество = x.Количество;
            спецификация.ЕдиницаИзмерения = x.ЕдиницаИзмерения;
            (спецификация.КлассификаторКода, спецификация.ОКПД, спецификация.КТРУ) = КлассификаторКодаHelper.ParseКод(x.Код);
            спецификация.МедИзделие                     = спецификация.МедИзделие;
            спецификация.НКМИ                           = спецификация.НКМИ;
        }
    }
}
