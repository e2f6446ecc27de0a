/*
 * Presenter for a supplier price search dialog for medical devices. It pre-fills the search fields
 * from the calculation row being edited. Each search parameter change, and the view being shown,
 * starts a debounced background search against the remote supplier service, and the results go
 * back to the control on the UI thread. On "add", the selected supply records become registry
 * prices in a new calculation row. That row is either passed to the edit handler, which closes the
 * view, or appended to an existing or new calculation opened through the editor factory.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Контракты;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.NetUtils;
using Costs.Presentation.View.Controls;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Mirivex.Controls.ProgressForm;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    public class ПоискПоставщиковМедИзделияPresenter : BasePresenter, IRunable
    {
        /// <summary>
        /// Number of search requests still waiting out their delay; it is shared between the UI
        /// thread and background tasks, so it is changed only through Interlocked.
        /// </summary>
        private int debounce;

        protected readonly IMessageView messageView;

        private readonly IПоискПоставщиковView view;

        protected readonly IПоискПоставщиковControl control;

        private readonly IПоискПоставщиковService поискПоставщиковRemoteService;

        private readonly Func<IAggregateRootEditor<РасчетНМЦКМедИзделия>> расчетНМЦКEditor;

        private readonly НМЦКСтрокаРасчетаМедИзделияEditHandler onEdited;

        protected readonly СтрокаРасчетаНМЦКМедИзделия стараяСтрока;

        protected readonly РасчетНМЦКМедИзделия существующийРасчет;

        protected readonly int выбратьЦенНеБолее;

        private readonly OkeiService _okeiService;

        public ПоискПоставщиковМедИзделияPresenter(PresenterId id, IПоискПоставщиковView view, IПоискПоставщиковControl control, IMessageView messageView, СтрокаРасчетаНМЦКМедИзделия editedRow, НМЦКСтрокаРасчетаМедИзделияEditHandler onEdited, IПоискПоставщиковService поискПоставщиковRemoteService, РасчетНМЦКМедИзделия существующийРасчет, Func<IAggregateRootEditor<РасчетНМЦКМедИзделия>> расчетНМЦКEditor, int всегоЦен, OkeiService okeiService)
            : base(id, view)
        {
            control.Mode = ПоискПоставщиковControl.ColntrolMode.МедИзделия;
            this.view = view;
            this.messageView = messageView;
            this.поискПоставщиковRemoteService = поискПоставщиковRemoteService;
            this.расчетНМЦКEditor = расчетНМЦКEditor;
            this.onEdited = onEdited;
            this.control = control;
            выбратьЦенНеБолее = всегоЦен;
            _okeiService = okeiService;
            this.существующийРасчет = существующийРасчет;
            view.ДобавитьВРасчетНМЦКClicked += ViewOnДобавитьВРасчетClicked;
            control.РеестровыйНомерКонтрактаLinkClick += ViewOnРеестровыйНомерКонтрактаLinkClick;
            control.ЦеныSelectionChanged += View_ЦеныSelectionChanged;
            control.Наименование.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.ОКПД.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.МНН.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.ЛекарственнаяФорма.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.Дозировка.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            // The handlers for name, ОКПД, МНН, form and dosage are already attached when the row
            // is copied in, while region, neighbouring-region and date handlers are attached
            // afterwards.
            FillFromEditedRow(editedRow);
            стараяСтрока = editedRow;

            control.Регионы.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.ИскатьВСмежных.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.FromDate.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.ToDate.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            // Showing the view triggers the first search, using the pre-filled values.
            view.Shown += (s, a) => OnПараметрПоискаValueChanged();
        }

        /// <summary>
        /// With a null row the name and ОКПД are set to null, the classifier falls back to ОКПД,
        /// and no earlier contracts are marked.
        /// </summary>
        private void FillFromEditedRow(СтрокаРасчетаНМЦКМедИзделия editedRow)
        {
            control.Наименование.Value = editedRow?.НаименованиеТРУ;
            if (editedRow?.КлассификаторКода == КлассификаторКода.КТРУ)
            {
                control.КлассификаторКода.Value = КлассификаторКода.КТРУ;
                control.КТРУ.Value = editedRow.Код;
            }
            else
            {
                control.КлассификаторКода.Value = КлассификаторКода.ОКПД;
                control.ОКПД.Value = editedRow?.Код;
            }
            if (editedRow != null)
            {
                // Keeps each distinct non-empty registry number once, e.g. "A", "A", null, ""
                // gives just "A", so the control can flag contracts already used in this row.
                var real = editedRow.РеестровыеЦены
                     .Where(x => !string.IsNullOrEmpty(x?.РеестровыйНомер))
                     .Select(x => x.РеестровыйНомер)
                     .Distinct()
                     .ToList();
                control.SetРанееВыбранныеКонтракты(real);
            }
        }

        /// <summary>
        /// Lazy projection of each selected record to a contract-sourced price; a missing price,
        /// price without VAT or quantity becomes 0.
        /// </summary>
        protected IEnumerable<РеестроваяЦенаМедИзделия> GetЦены(List<SupplyRecordBase> выбранныеПоставщики)
        {
            return выбранныеПоставщики
                 .Select(x => new РеестроваяЦенаМедИзделия()
                 {
                     ЦенаИзКонтракта = x.Price ?? 0,
                     ЦенаБезНдс = x.PriceWithoutVAT ?? 0,
                     Источник = ИсточникЦены.ИзКонтрактов,
                     СтавкаНдс = РасчетНДСHelper.ЧислоСтавкойНдс(x.VatRate),
                     Количество = x.Quantity ?? 0,
                     РеестровыйНомер = x.ContractRegNum
                 });
        }

        protected РасчетНМЦКМедИзделия CreateРасчет(string название, IList<СтрокаРасчетаНМЦКМедИзделия> rows)
        {
            return new РасчетНМЦКМедИзделия()
            {
                Название = название,
                СтрокиРасчета = rows,
                ДатаРасчета = DateTime.Today
            };
        }

        protected СтрокаРасчетаНМЦКМедИзделия CreateRow(string название, ЕдиницаИзмерения едИзм, string окпд2)
        {
            return new СтрокаРасчетаНМЦКМедИзделия()
            {
                НаименованиеТРУ = название,
                ЕдиницаИзмерения = едИзм,
                Код = окпд2
            };
        }

        /// <summary>
        /// Always asks for the first page of 100 contracts at the execution stage; an invalid date
        /// field falls back to a window from one year ago to now.
        /// </summary>
        protected ПоискПоставщиковArgs GetSearchArgs()
        {
            var args = new ПоискПоставщиковArgs()
            {
                Offset = 0,
                Limit = 100,
                ContractStage = ContractStage.Исполнение,
                ProductName = control.Наименование.With(x => x.Value),
                Okpd = control.ОКПД.With(x => x.Value),
                SupplyDateOriginTicks = DateTime.Now.Ticks,
                SearchFromDateTicks = control.FromDate.IsValid ? control.FromDate?.Value?.Ticks : DateTime.Now.AddYears(-1).Ticks,
                SearchToDateTicks = control.ToDate.IsValid ? control.ToDate?.Value?.Ticks : DateTime.Now.Ticks
            };

            // Without a valid region choice the search is not filtered by region.
            if (!control.Регионы.IsValid)
                return args;
            var selRegion = control.Регионы.Value;
            if (selRegion.Several())
            {
                // Several regions are joined without a separator, e.g. codes "77" and "50" give
                // "7750", and the neighbouring-regions flag is not sent in that case.
                args.CustomerRegions = string.Concat(selRegion.Select(x => x.Код));
                return args;
            }

            var regionCode = control.Регионы.Value.FirstOrDefault()?.Код;
            args.CustomerRegion = regionCode;
            args.SearchInClosest = control.ИскатьВСмежных.Value;
            return args;
        }

        public void Run()
        {
            // The base class's OnOpening can stop the dialog from appearing.
            if (!OnOpening())
                return;
            view.ShowModal(false);
        }

        /// <summary>
        /// Always returns true: mixed units of measure only produce an informational message, and
        /// the add proceeds.
        /// </summary>
        protected bool ViewIsValid(List<SupplyRecordBase> выбранныеПоставщики)
        {
            if (выбранныеПоставщики.GroupBy(x => x.OKEI).Several())
            {
                messageView.Info("Выбраны контракты с разными единицами измерения", null);
            }
            return true;
        }

        private void ViewOnДобавитьВРасчетClicked(object sender, EventArgs e)
        {
            var выбранныеПоставщики = control.GetВыбранныеПоставщики();

            if (!ViewIsValid(выбранныеПоставщики))
                return;
            // Relies on a non-empty selection; the add button is enabled only while the control
            // reports at least one selected id.
            var первыйПоставщик = выбранныеПоставщики.First();
            // Yields null when no known unit matches the first record's OKEI code.
            var едИзм = _okeiService.GetЕдиницаИзмеренияList().FirstOrDefault(x => x.Equals(new ЕдиницаИзмерения(первыйПоставщик.OKEI, "")));

            // A new calculation is named after the first selected supplier record.
            var расчет = существующийРасчет ?? CreateРасчет($"Расчет НМЦК для \"{первыйПоставщик.Description()}\"", new List<СтрокаРасчетаНМЦКМедИзделия>());
            // Name falls back from the name field to МНН to the ОКПД description; the unit is left
            // null when the records use different OKEI codes; the code is taken from the edited
            // row before the ОКПД field.
            var новаяСтрока = CreateRow(
                название: control.Наименование.Value ?? control.МНН.Value ?? control.GetОКПДDescription(),
                едИзм: выбранныеПоставщики.GroupBy(x => x.OKEI).Several() ? null : едИзм,
                окпд2: стараяСтрока?.Код ?? control.ОКПД.Value);
            // VAT rate is kept from the edited row, otherwise 20%.
            новаяСтрока.Ндс = стараяСтрока?.Ндс ?? СтавкиНДС._20;
            var цены = GetЦены(выбранныеПоставщики).ToList();
            if (стараяСтрока != null)
            {
                // Earlier prices are combined with the new ones through FillGapsAndConcat, passing
                // entries that are null or lack a price without VAT as the gap test.
                новаяСтрока.РеестровыеЦены = стараяСтрока.РеестровыеЦены.FillGapsAndConcat(цены, x => (x == null) || !x.ЦенаБезНдс.HasValue).Select(x => x).ToList();
            }
            else
            {
                новаяСтрока.РеестровыеЦены = цены;
            }
            // In edit mode the calculation is left untouched: the handler gets the old and new
            // rows and the dialog closes.
            if (onEdited != null)
            {
                onEdited(стараяСтрока, новаяСтрока);
                view.Close();
                return;
            }
            новаяСтрока.ПорядковыйНомер = 1;
            расчет.СтрокиРасчета.Add(новаяСтрока);
            // Outside edit mode the row is added as number 1 and the calculation is opened in an
            // editor created by the factory.
            расчетНМЦКEditor().StartAddOnBase(расчет);
        }

        /// <summary>
        /// Opens the contract page for the clicked registry number; on any failure the user is told
        /// to search by hand, and the outcome is recorded in statistics either way.
        /// </summary>
        private void ViewOnРеестровыйНомерКонтрактаLinkClick(object sender, ObjectEventArgs<SupplyRecordBase> args)
        {
            bool success = true;
            try
            {
                UrlHelper.OpenUrl(LinkType.CONTRACT_EIS, new DummyValueProvider<object, string>("reestrNumber", args.Value.ContractRegNum));
            }
            catch
            {
                messageView.Info($"Не удается открыть страницу контракта №{args.Value.ContractRegNum}.\r\nПопробуйте найти этот контракт в ЕИС по реестровому номеру самостоятельно.", null);
                success = false;
            }

            Statistics.Event("PricesSearch", "GoToWebSite", success);
        }

        private void View_ЦеныSelectionChanged(object sender, EntityIdSelectedEventArgs e)
        {
            view.AddButtonEnabled = e.Ids.Any();
        }

        /// <summary>
        /// Debounced search: three changes within a second raise the counter to 1, 2, 3; each task
        /// sleeps one second and decrements it to 2, 1, 0, so only the last one queries the
        /// service. The search arguments are read on the UI thread at the moment of each change, so
        /// the task that runs sees the latest values.
        /// </summary>
        private async void OnПараметрПоискаValueChanged()
        {
            Interlocked.Increment(ref debounce);
            var tokenSource = new CancellationTokenSource();
            CancellationToken cancellationToken = tokenSource.Token;

            var searchArgs = GetSearchArgs();

            await new TaskFactory()
                .StartNew(() =>
                {
                    Thread.Sleep(1000);
                    if (Interlocked.Decrement(ref debounce) == 0)
                    {
                        bool success = false;
                        // Invalid arguments give an empty list, which is still shown, clearing old
                        // results, but no statistics event is sent.
                        var результат = searchArgs.IsValid() ? НайтиПоставщиков(searchArgs, out success) : new List<SupplyRecordBase>();
                        if (searchArgs.IsValid())
                            Statistics.Event("PricesSearch", "Search", new { searchArgs, результат.Count, success });
                        return результат;
                    }
                    // Cancelling here does not stop this task; it only tells the continuation to
                    // skip updating the results.
                    tokenSource.Cancel();
                    return new List<SupplyRecordBase>();
                }, cancellationToken)
                .ContinueWith(async task =>
                {
                    if (task.IsFaulted) return;
                    if (cancellationToken.IsCancellationRequested) return;
                    control.ОбновитьРезультатыПоиска(task.Result);
                }, TaskScheduler.FromCurrentSynchronizationContext());
        }


        /// <summary>
        /// A service error shows an error message and is turned into an empty list with success
        /// false, so the caller never receives null.
        /// </summary>
        private IList<SupplyRecordBase> НайтиПоставщиков(ПоискПоставщиковArgs searchArgs, out bool success)
        {
            var лотыРеестровых = Wait(() =>
            {
                try
                {
                    return поискПоставщиковRemoteService.Найти(searchArgs);
                }
                catch
                {
                    messageView.Error($"Не удалось связаться с сервисом поставщиков.{Environment.NewLine}Повторите попытку позже, либо свяжитесь со службой тех. поддержки.", null);
                    return null;
                }
            });
            success = лотыРеестровых != null;
            return лотыРеестровых ?? new List<SupplyRecordBase>();
        }
    }
}
