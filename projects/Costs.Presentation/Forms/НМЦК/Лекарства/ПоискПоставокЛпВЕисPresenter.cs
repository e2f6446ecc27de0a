/*
 * Lets the user search the unified procurement system (ЕИС) for past drug supply contracts and
 * turn the chosen prices into a row of a drug НМЦК calculation. The constructor prefills the
 * search fields from the row being edited and subscribes to the view and control events; every
 * change to a search field, and the view being shown, starts a debounced background search whose
 * results go to the control on the UI thread. Selecting results in the view keeps the cleaning
 * table in listPresenter in step with the selection. The add button validates that table, builds a
 * row from it, and either passes the row to the edit callback or opens a new calculation in the
 * editor.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.NetUtils;
using Costs.Presentation.View.Controls;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    public class ПоискПоставокЛпВЕисPresenter : BasePresenter, IRunable
    {
        private readonly EditableObjectListPresenter<ОчисткаЦенДляНМЦК> listPresenter;
        private readonly IПоискПоставокЛпВЕисView view;
        private readonly Func<IТочностьРасчетаНМЦК> точностьProvider;
        private readonly Costs.Domain.РасчетНМЦК.Лекарства.РасчетНМЦКДляЛекарств расчет;
        /// <summary>
        /// Count of search requests still waiting out their delay; only the request that brings it
        /// back to zero runs the search.
        /// </summary>
        private int debounce = 0;

        private readonly IMessageView messageView;

        private IПоискПоставщиковControl control;
        private readonly IПоискПоставщиковЛекарствService поискПоставщиковRemoteService;
        private readonly Func<IAggregateRootEditor<Costs.Domain.РасчетНМЦК.Лекарства.РасчетНМЦКДляЛекарств>> расчетНМЦКEditor;
        private readonly НМЦКRowEditHandler onEdited;

        protected readonly СтрокаРасчетаНМЦКДляЛекарств стараяСтрока;
        protected readonly int выбратьЦенНеБолее;
        protected readonly OkeiService okeiService;

        public ПоискПоставокЛпВЕисPresenter(
            PresenterId id, 
            IПоискПоставокЛпВЕисView view,
            IПоискПоставщиковControl control,
            EditableObjectListPresenter<ОчисткаЦенДляНМЦК> listPresenter,
            IMessageView messageView,
            Costs.Domain.РасчетНМЦК.Лекарства.РасчетНМЦКДляЛекарств расчет,
            СтрокаРасчетаНМЦКДляЛекарств editedRow,
            НМЦКRowEditHandler onEdited,
            IПоискПоставщиковЛекарствService поискПоставщиковRemoteService,
            Func<IAggregateRootEditor<Costs.Domain.РасчетНМЦК.Лекарства.РасчетНМЦКДляЛекарств>> расчетНМЦКEditor,
            int всегоЦен,
            Func<IТочностьРасчетаНМЦК> точностьProvider,
            OkeiService okeiService) : base(id, view)
        {
            this.listPresenter = listPresenter;
            this.view = view;
            this.расчет = расчет;
            this.точностьProvider = точностьProvider;
            this.messageView = messageView;
            this.поискПоставщиковRemoteService = поискПоставщиковRemoteService;
            this.расчетНМЦКEditor = расчетНМЦКEditor;
            this.onEdited = onEdited;
            this.control = control;
            выбратьЦенНеБолее = всегоЦен;
            this.okeiService = okeiService;

            // FillFromEditedRow only reads its argument, so it can run before стараяСтрока is
            // assigned.
            view.ДобавитьВРасчетНМЦКClicked += ViewOnДобавитьВРасчетClicked;

            FillFromEditedRow(editedRow);

            this.стараяСтрока = editedRow;

            // A region change both toggles the adjacent-regions option and restarts the search;
            // the two handlers run in the order they are added.
            control.Регионы.ValueChanged += (s, a) => OnРегионыChanged();
            control.Регионы.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.ИскатьВСмежных.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();

            control.FromDate.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.ToDate.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();

            control.РеестровыйНомерКонтрактаLinkClick += ViewOnРеестровыйНомерКонтрактаLinkClick;

            control.ЦеныSelectionChanged += View_ЦеныSelectionChanged;
            control.Наименование.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.ОКПД.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.МНН.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.ЛекарственнаяФорма.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
            control.Дозировка.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();

            view.SelectionChanged += OnSelectionChanged;

            control.Mode = ПоискПоставщиковControl.ColntrolMode.ДляЛекарств;

            // Runs the first search once the form is shown, using the values FillFromEditedRow put
            // into the fields.
            view.Shown += (s, a) => OnПараметрПоискаValueChanged();
        }

        /// <summary>
        /// Copies the edited row's name, drug form and full dosage into the МНН, form and dosage
        /// fields. Наименование and ОКПД take whatever a fresh filter holds. With a null row the
        /// three fields get null and no earlier contracts are marked.
        /// </summary>
        private void FillFromEditedRow(СтрокаРасчетаНМЦКДляЛекарств editedRow)
        {
            var filter = new ПоискПоставщиковFilter()
            {
                Мнн = editedRow?.НаименованиеТРУ,
                ЛекарственнаяФорма = editedRow?.ЛекарственныйПрепарат?.ЛекарственнаяФорма,
                Дозировка = editedRow?.ЛекарственныйПрепарат?.ПолнаяФормаДозировки
            };

            control.Наименование.Value = filter.Наименование;
            control.ОКПД.Value = filter.ОКПД2;
            control.МНН.Value = filter.Мнн;
            control.ЛекарственнаяФорма.Value = filter.ЛекарственнаяФорма;
            control.Дозировка.Value = filter.Дозировка;

            if (editedRow != null)
            {
                // Keeps each distinct non-empty contract registry number among the row's prices. A
                // null price gives null, and null == true is false, so it is dropped too.
                var контрактыРанееВыбранныеКонтракты = editedRow.GetAllЦены().Where(x => !x?.ContractRegNum?.IsNullOrEmpty() == true).Select(x => x.ContractRegNum).Distinct().ToList();
                control.SetРанееВыбранныеКонтракты(контрактыРанееВыбранныеКонтракты);
            }
        }



        /// <summary>
        /// Syncs the cleaning table with the grid selection: rows no longer selected are removed,
        /// newly selected ones are added, and the edited collection is assigned back to
        /// listPresenter.Value.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs args)
        {
            var selectedRows = view.GetSelectedRows();
            
            var цены = listPresenter.Value;

            RemoveUnselectedRows(цены, selectedRows);
            AddSelectedRows(цены, selectedRows);

            listPresenter.Value = цены;
        }

        private void RemoveUnselectedRows(ICollection<ОчисткаЦенДляНМЦК> цены, IList<SelectedRow<SupplyRecordBase>> selectedRows)
        {
            if (цены == null)
                return;

            // Ids are compared as objects, so matching relies on the boxed values' Equals.
            var ids = selectedRows.WithEnumerable().Where(x => x != null).Select(x => x.Element.Id).ToList();

            // ToList takes a snapshot first, because removing items while iterating the collection
            // itself would break the enumeration.
            foreach (var x in цены.Where(x => x != null && !ids.Contains<object>(x.Id)).ToList())
                цены.Remove(x);
        }

        /// <summary>
        /// Rows whose Id is already in the table are skipped, so an existing row keeps any values
        /// the user edited. Missing package quantity, VAT and wholesale markup default to 1, 10 and
        /// 0.
        /// </summary>
        private void AddSelectedRows(ICollection<ОчисткаЦенДляНМЦК> цены, IList<SelectedRow<SupplyRecordBase>> selectedRows)
        {
            var idsЦен = цены.Select(x => (object)x.Id).ToList();

            foreach (var c in selectedRows)
            {
                var id = c.Element.Id;
                if (idsЦен.Contains(id))
                    continue;

                var цена = c.Element as SupplyDrugsRecord;
                var колво = цена.PackageQuantity ?? 1;

                // For example, supply name "X", form "tablets" and dosage "5 mg" give "X, tablets,
                // 5 mg".
                var description = цена.SupplyName + ", " + цена.DrugForm + ", " + цена.DosageFullForm;

                var item = new ОчисткаЦенДляНМЦК(точностьProvider(), цена.Price, description, цена.ContractRegNum, id)
                {
                    НДС = цена.ValueAddedTax ?? 10,
                    ОптоваяНадбавка = цена.WholesaleAddition ?? 0,
                    КоличествоЕдиницВУпаковке = колво
                };

                цены.Add(item);
            }
        }

        /// <summary>
        /// Turns each cleaning row into a contract-sourced drug price. A null calculation price
        /// becomes 0. Trade name, dosage and form come from the first chosen supplier record with
        /// the same registry number, and stay null when there is none or it is not a drug record.
        /// </summary>
        protected IEnumerable<ЦенаЛекарства> GetЦены(List<SupplyRecordBase> выбранныеПоставщики)
        {
            return listPresenter.Value.Select(x => 
            new ЦенаЛекарства(ИсточникЦены.ИзКонтрактов)
            {
                Цена = x.ЦенаДляРасчета ?? 0,
                ContractRegNum = x.РеестровыйНомер,
                ЦенаИзКонтракта = x.ЦенаЗаЕдиницуИзмерения,
                КоличествоВУпаковке = x.КоличествоЕдиницВУпаковке,
                ОптоваяНадбавка = x.ОптоваяНадбавка,
                Ндс = x.НДС,
                ОписаниеЛекарстваИзКонтракта = x.Наименование,
                ТорговоеНаименование = GetSupplyDrugsRecord(x, выбранныеПоставщики)?.TnName,
                DosageFullForm = GetSupplyDrugsRecord(x, выбранныеПоставщики)?.DosageFullForm,
                DrugForm = GetSupplyDrugsRecord(x, выбранныеПоставщики)?.DrugForm,                
            });
        }

        private SupplyDrugsRecord GetSupplyDrugsRecord(ОчисткаЦенДляНМЦК x, List<SupplyRecordBase> выбранныеПоставщики)
        {
            SupplyRecordBase первыйВыбранныйПоставщик = выбранныеПоставщики.FirstOrDefault(y => y.ContractRegNum == x.РеестровыйНомер);
            
            if (первыйВыбранныйПоставщик == null)
                return null;

            if (!(первыйВыбранныйПоставщик is SupplyDrugsRecord))
                return null;

            return первыйВыбранныйПоставщик as SupplyDrugsRecord;
            
        }

        /// <summary>
        /// Stops when the cleaning table has errors, or when no row has a calculation price,
        /// because then there is nothing to compute from. Each failure shows a message.
        /// </summary>
        protected bool ViewIsValid(List<SupplyRecordBase> выбранныеПоставщики)
        {
            if (!ViewIsValidBase(выбранныеПоставщики))
                return false;

            if (!listPresenter.IsValid)
            {
                messageView.Info("Исправьте ошибки в таблице очистки цены", null);
                return false;
            }

            if (listPresenter.Value.All(x => !x.ЦенаДляРасчета.HasValue))
            {
                messageView.Info("Невозможно рассчитать цену по контрактам с нулевым количеством", null);
                return false;
            }

            return true;
        }

        protected Costs.Domain.РасчетНМЦК.Лекарства.РасчетНМЦКДляЛекарств CreateРасчет(
            string название, IList<СтрокаРасчетаНМЦКДляЛекарств> rows)
            => new Costs.Domain.РасчетНМЦК.Лекарства.РасчетНМЦКДляЛекарств
            {
                Название = название,
                Строки = rows,
                ДатаРасчета = System.DateTime.Today,
            };

        protected СтрокаРасчетаНМЦКДляЛекарств CreateRow(string название, ЕдиницаИзмерения едИзм, string окпд2)
        {
            // When editing, the new row starts as a copy of the old one, so its other data carry
            // over. Parent, name, unit and code are always overwritten afterwards.
            var result = стараяСтрока != null
                ? стараяСтрока.CreateCopy()
                : new СтрокаРасчетаНМЦКДляЛекарств(расчет, точностьProvider());

            result.Parent = расчет;
            result.НаименованиеТРУ = название;
            result.ЕдиницаИзмерения = едИзм;
            result.SetКод(окпд2, InferКодКлассификаторKind(окпд2));
            return result;
        }

        private КлассификаторКода InferКодКлассификаторKind(string окпд2OrКтру)
        {
            if (string.IsNullOrEmpty(окпд2OrКтру))
                return КлассификаторКода.ОКПД2;

            return окпд2OrКтру.Contains('-') ? КлассификаторКода.КТРУ : КлассификаторКода.ОКПД2;
        }


        /// <summary>
        /// Builds a request for at most 100 records from offset 0. Invalid dates fall back to the
        /// last year up to now.
        /// </summary>
        protected ПоискПоставщиковBaseArgs GetSearchArgs()
        {
            var args = new ПоискПоставщиковДляЛекарствArgs
            {
                Limit = 100,
                Offset = 0,

                MnnName = control.МНН?.Value,
                DosageFullForm = control.Дозировка?.Value,
                DrugForm = control.ЛекарственнаяФорма?.Value,

                FromDate = control.FromDate.IsValid ? control.FromDate?.Value : DateTime.Now.AddYears(-1),
                ToDate = control.ToDate.IsValid ? control.ToDate?.Value : DateTime.Now,
            };

            // With an invalid region selection the request carries no region at all.
            if (!control.Регионы.IsValid)
                return args;

            var регионы = control.Регионы.Value;

            // When Several() is true for the regions, their codes are concatenated with no
            // separator, e.g. "77" and "50" give "7750". The adjacent-regions flag is only sent
            // for a single region, which matches OnРегионыChanged disabling that option otherwise.
            if (регионы.Several())
            {
                args.Regions = string.Concat(регионы.Select(x => x.Код));
            }
            else
            {
                args.Region = control.Регионы.Value.FirstOrDefault().With(x => x.Код);
                args.SearchInClosest = control.ИскатьВСмежных.Value;
            }

            return args;
        }
        


        private void View_ЦеныSelectionChanged(object sender, EntityIdSelectedEventArgs e)
        {
            // Add is enabled while at least one price is selected. The cast expects e.Ids to be a
            // List<object>.
            view.AddButtonEnabled = ((List<object>)e.Ids).Any();
        }


        private void OnРегионыChanged()
        {
            control.SetИскатьВСмежныхEnabled(!control.Регионы.Value.Several());
        }

        /// <summary>
        /// Reads the search arguments on the UI thread, then waits one second on a worker thread.
        /// Three quick changes raise debounce to 3; as each wait ends it drops to 2, 1 and 0, and
        /// only the last request searches. The other requests cancel their own token, so their
        /// continuations return without touching the control.
        /// </summary>
        private async void OnПараметрПоискаValueChanged()
        {
            Interlocked.Increment(ref debounce);
            var tokenSource = new CancellationTokenSource();
            var token = tokenSource.Token;            
            var searchArgs = GetSearchArgs();

            await new TaskFactory().StartNew(() =>
            {
                //немного выжидаем, чтобы избежать двойного поиска, если пользователь набирает вручную
                Thread.Sleep(1000);
                if (Interlocked.Decrement(ref debounce) == 0)
                {
                    var success = false;
                    // Invalid arguments give an empty result and send no statistics event; valid
                    // ones log the arguments, the number found and whether the service answered.
                    IList<SupplyRecordBase> result = (searchArgs.IsValid() ? НайтиПоставщиков(searchArgs, out success) : new List<SupplyRecordBase>());
                    if (searchArgs.IsValid())
                        Statistics.Event("PricesSearch", "Search", new {searchArgs, found = result.Count, success});

                    return result;
                }
                tokenSource.Cancel();
                return new List<SupplyRecordBase>();
            }, token).ContinueWith(async task =>
            {
                if (task.IsFaulted)
                    return;
                if (token.IsCancellationRequested)
                    return;

                control.ОбновитьРезультатыПоиска(task.Result);
            },
            TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Does nothing when OnOpening returns false; otherwise the view is shown modally or in a
        /// tab, depending on view.IsModal.
        /// </summary>
        public void Run()
        {
            if (!OnOpening())
                return;

            if (view.IsModal)
                view.ShowModal();
            else
                view.ShowInTab();
        }

        /// <summary>
        /// Any exception from the remote service is reported to the user and turned into null.
        /// success is then false and the caller gets an empty list, never null.
        /// </summary>
        private IList<SupplyRecordBase> НайтиПоставщиков(ПоискПоставщиковBaseArgs searchArgs, out bool success)
        {
            IList<SupplyRecordBase> result = Mirivex.Controls.ProgressForm.Wait(() =>
            {
                try
                {
                    var найденные = поискПоставщиковRemoteService.Найти(searchArgs);
                    return найденные;
                }
                catch (Exception e)
                {
                    messageView.Error("Не удалось связаться с сервисом поставщиков." + Environment.NewLine +
                                      "Повторите попытку позже, либо свяжитесь со службой тех. поддержки.");
                    return null;
                }
            });
            success = (result != null);
            return result ?? new List<SupplyRecordBase>();
        }

        /// <summary>
        /// Different units of measure among the chosen contracts only produce a warning; the method
        /// returns true either way.
        /// </summary>
        protected bool ViewIsValidBase(List<SupplyRecordBase> выбранныеПоставщики)
        {
            int c = выбранныеПоставщики.Count;
            if (выбранныеПоставщики.GroupBy(x => x.OKEI).Several())
                messageView.Info("Выбраны контракты с разными единицами измерения");

            return true;
        }

        private void ViewOnДобавитьВРасчетClicked(object sender, EventArgs e)
        {
            var выбранныеПоставщики = control.GetВыбранныеПоставщики();

            if (!ViewIsValid(выбранныеПоставщики))
                return;

            var первыйВыбранныйПоставщик = выбранныеПоставщики.First();
            // The unit is matched by the first chosen contract's OKEI code against the known
            // units, using a probe with an empty name.
            var едИзм = okeiService.GetЕдиницаИзмеренияList().FirstOrDefault(x => x.Equals(new ЕдиницаИзмерения(первыйВыбранныйПоставщик.OKEI, "")));
            // The name falls back from Наименование to МНН to the ОКПД description. The unit is
            // left null when the chosen contracts have more than one OKEI. The code is taken from
            // the edited row first.
            var вРасчет = CreateRow(control.Наименование.Value ?? control.МНН.Value ?? control.GetОКПДDescription(),
                                    выбранныеПоставщики.GroupBy(x => x.OKEI).Several() ? null : едИзм,
                                    стараяСтрока?.Код ?? control.ОКПД.Value);

            var цены = GetЦены(выбранныеПоставщики).ToList();
            // When editing, the old row's prices are combined with the new ones through
            // FillGapsAndConcat instead of being replaced.
            if (стараяСтрока != null)
                вРасчет.LoadЦены(стараяСтрока.GetAllЦены().FillGapsAndConcat(цены).ToList());
            else
                вРасчет.LoadЦены(цены);

            // In edit mode the callback gets both the old and the new row and the form closes; no
            // new calculation is created.
            if (onEdited != null)
            {
                onEdited(стараяСтрока, вРасчет);
                view.Close();
                return;
            }

            // Otherwise a new calculation holding just this row, numbered 1 and named after the
            // first chosen contract, is opened in the editor.
            вРасчет.Order = 1;
            var расчет = CreateРасчет($"Расчет НМЦК для \"{первыйВыбранныйПоставщик.Description()}\"", new List<СтрокаРасчетаНМЦКДляЛекарств> { вРасчет });

            расчетНМЦКEditor().StartAddOnBase(расчет);
        }
        /// <summary>
        /// Opens the contract's page in ЕИС by registry number. If that throws, the user is told to
        /// look the contract up by hand. Either way a statistics event records whether the page
        /// opened.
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
                messageView.Info($"Не удается открыть страницу контракта №{args.Value.ContractRegNum}.\r\nПопробуйте найти этот контракт в ЕИС по реестровому номеру самостоятельно.");
                success = false;
            }
            Statistics.Event("PricesSearch", "GoToWebSite", new { success });
        }
    }
}
