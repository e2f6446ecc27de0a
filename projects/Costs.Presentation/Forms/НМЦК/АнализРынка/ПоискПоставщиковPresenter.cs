/*
 * Runs a supplier price search and turns the suppliers the user selects into a row of a
 * market-analysis price calculation. The constructor wires every search parameter control and the
 * view's Shown event to a debounced handler. After a one-second pause, that handler calls the
 * remote search off the UI thread and posts the results back to the control on the UI context. An
 * edited row, if given, prefills the name, classifier code and previously chosen contracts. On
 * "add", the selected suppliers become a new row that either goes to the edit handler, which then
 * closes the view, or is appended to an existing or new calculation opened in the editor.
 */
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Controls;
using Costs.Presentation.View.Controls;
using Costs.Statistic;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка;

using Domain.РасчетНМЦК.АнализРынка;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Threading;
using System.Threading.Tasks;

public class ПоискПоставщиковPresenter : BasePresenter, IRunable
{
    /// <summary>
    /// Counts pending search requests shared across tasks. Each parameter change increments it, and
    /// each delayed task decrements it. Only the task that brings it to zero searches. For example,
    /// three changes within a second raise it to 3; the first two tasks drop it to 2 and 1 and
    /// return nothing, and the third reaches 0 and searches.
    /// </summary>
    private int debounce;

    protected readonly IMessageView messageView;
    private readonly IПоискПоставщиковView view;
    protected readonly IПоискПоставщиковControl control;

    private readonly IПоискПоставщиковService поискПоставщиковRemoteService;
    private readonly Func<IAggregateRootEditor<РасчетНМЦКАнализРынка>> расчетНМЦКEditor;
    private readonly НМЦКСтрокаРасчетаАнализРынкаEditHandler onEdited;
    protected readonly СтрокаРасчетаНМЦКАнализРынка стараяСтрока; //Нужна для того, чтобы перезаписать ее, либо создать новую 
    protected readonly РасчетНМЦКАнализРынка существующийРасчет;
    protected readonly int выбратьЦенНеБолее;
    protected readonly OkeiService _okeiService;

    public ПоискПоставщиковPresenter(
        PresenterId id,
        IПоискПоставщиковView view,
        IПоискПоставщиковControl control,
        IMessageView messageView,
        СтрокаРасчетаНМЦКАнализРынка editedRow,
        НМЦКСтрокаРасчетаАнализРынкаEditHandler onEdited,
        IПоискПоставщиковService поискПоставщиковRemoteService,
        РасчетНМЦКАнализРынка существующийРасчет,
        Func<IAggregateRootEditor<РасчетНМЦКАнализРынка>> расчетНМЦКEditor,
        int всегоЦен,
        OkeiService okeiService
        ) : base(id, view)
    {
        control.Mode = ПоискПоставщиковControl.ColntrolMode.Обычный;
        this.view = view;
        this.messageView = messageView;

        this.поискПоставщиковRemoteService = поискПоставщиковRemoteService;

        this.расчетНМЦКEditor = расчетНМЦКEditor;
        this.onEdited = onEdited;

        this.control = control;
        this.выбратьЦенНеБолее = всегоЦен;
        this.существующийРасчет = существующийРасчет;
        _okeiService = okeiService;

        view.ДобавитьВРасчетНМЦКClicked += ViewOnДобавитьВРасчетClicked;
        control.РеестровыйНомерКонтрактаLinkClick += (s, a) => ViewOnРеестровыйНомерКонтрактаLinkClick(s, a);
        control.ЦеныSelectionChanged += View_ЦеныSelectionChanged;

        control.Наименование.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
        control.ОКПД.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
        control.МНН.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
        control.ЛекарственнаяФорма.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
        control.Дозировка.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();

        стараяСтрока = editedRow;
        // Prefill runs after the name, ОКПД, МНН, form and dosage handlers are attached but before
        // the region, neighbour and date handlers. Only change notifications from the first group
        // can reach the search handler here.
        FillFromEditedRow(editedRow);

        control.Регионы.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
        control.ИскатьВСмежных.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
        control.FromDate.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();
        control.ToDate.ValueChanged += (s, a) => OnПараметрПоискаValueChanged();

        // Showing the view starts the first search with whatever values were prefilled.
        view.Shown += (s, a) => OnПараметрПоискаValueChanged();
    }

    private void FillFromEditedRow(СтрокаРасчетаНМЦКАнализРынка editedRow)
    {
        control.Наименование.Value = editedRow?.НаименованиеТРУ;

        // A null row fails this test and takes the else branch, so it still gets ОКПД2 as the
        // classifier with a null code.
        if (editedRow?.КлассификаторКода == КлассификаторКода.КТРУ)
        {
            control.КлассификаторКода.Value = КлассификаторКода.КТРУ;
            control.КТРУ.Value = editedRow.Код;
        }
        else
        {
            control.КлассификаторКода.Value = КлассификаторКода.ОКПД2;
            control.ОКПД.Value = editedRow?.Код;
        }

        // The return comes after the classifier setup so that a new search without a row still
        // resets those fields.
        if (editedRow is null) return;

        // Collects the distinct, non-empty registry numbers already priced in the row. The control
        // receives them as previously selected contracts.
        List<string> ранееВыбранныеРеестровыеНомераКонтрактов = editedRow.РеестровыеЦены
                                                               .Where(x => !string.IsNullOrEmpty(x?.РеестровыйНомер))
                                                               .Select(x => x.РеестровыйНомер)
                                                               .Distinct()
                                                               .ToList();

        control.SetРанееВыбранныеКонтракты(ранееВыбранныеРеестровыеНомераКонтрактов);
    }

    protected IEnumerable<РеестроваяЦенаАнализРынка> GetЦены(List<SupplyRecordBase> выбранныеПоставщики)
    {
        // The sequence is lazy and is materialized by the caller. A missing price becomes 0.
        return выбранныеПоставщики.Select(x => new РеестроваяЦенаАнализРынка
        {
            Цена = x.Price ?? 0,
            Количество = x.Quantity,
            РеестровыйНомер = x.ContractRegNum
        });
    }

    protected РасчетНМЦКАнализРынка CreateРасчет(string название, IList<СтрокаРасчетаНМЦКАнализРынка> rows)
    {
        return new РасчетНМЦКАнализРынка
        {
            Название = название,
            СтрокиРасчета = rows,
            ДатаРасчета = DateTime.Today
        };
    }

    protected СтрокаРасчетаНМЦКАнализРынка CreateRow(string название, ЕдиницаИзмерения? едИзм, string? окпд2)
    {
        return new СтрокаРасчетаНМЦКАнализРынка
        {
            НаименованиеТРУ = название,
            ЕдиницаИзмерения = едИзм,
            Код = окпд2
        };
    }

    protected ПоискПоставщиковArgs GetSearchArgs()
    {
        // Asks for the first 100 records of contracts in the execution stage.
        ПоискПоставщиковArgs поисковыеПараметры = new()
        {
            Limit = 100,
            Offset = 0,
            ContractStage = ContractStage.Исполнение
        };

        поисковыеПараметры.Okpd = Maybe.With(control.ОКПД, x => x.Value);
        поисковыеПараметры.ProductName = Maybe.With(control.Наименование, x => x.Value);

        поисковыеПараметры.SupplyDateOriginTicks = DateTime.Now.Ticks;

        // An invalid date falls back to one year before now. A valid date with no value yields
        // null ticks, which leaves the bound unset.
        поисковыеПараметры.SearchFromDateTicks = control.FromDate.IsValid
            ? control.FromDate.Value?.Ticks
            : DateTime.Now.AddYears(-1).Ticks;
        поисковыеПараметры.SearchToDateTicks = control.ToDate.IsValid
            ? control.ToDate.Value?.Ticks
            : DateTime.Now.Ticks;

        // Invalid regions leave the search without any region filter.
        if (!control.Регионы.IsValid) return поисковыеПараметры;
        var регионы = control.Регионы.Value;
        if (регионы.Several())
        {
            // Codes are joined with no separator, so "77" and "50" become "7750". The
            // neighbour-region flag is set only when a single region is chosen.
            поисковыеПараметры.CustomerRegions = string.Concat(регионы.Select(x => x.Код));
        }
        else
        {
            // With no regions selected, FirstOrDefault gives null, so no customer region is set.
            string? регион = control.Регионы.Value!.FirstOrDefault()?.Код;
            поисковыеПараметры.CustomerRegion = регион;
            поисковыеПараметры.SearchInClosest = control.ИскатьВСмежных.Value;
        }

        return поисковыеПараметры;
    }

    public void Run()
    {
        // The view is shown only if OnOpening allows it.
        if (!OnOpening()) return;
        if (view.IsModal)
            view.ShowModal(false);
        else
            view.ShowInTab();
    }

    private void ViewOnДобавитьВРасчетClicked(object? sender, EventArgs e)
    {
        var выбранныеПоставщики = control.GetВыбранныеПоставщики();

        if (!ViewIsValid(выбранныеПоставщики)) return;

        var first = выбранныеПоставщики.First();

        // Finds the catalogue unit equal to one built from the first supplier's OKEI with an empty
        // name, so the match relies on ЕдиницаИзмерения equality.
        var ЕдИзм = _okeiService.GetЕдиницаИзмеренияList()
            .FirstOrDefault(x => x.Equals(new ЕдиницаИзмерения(first.OKEI, "")));

        // An existing calculation is reused. Otherwise a new one is named after the first selected
        // supplier.
        var расчет = существующийРасчет ?? CreateРасчет($"Расчет НМЦК для \"{first.Description()}\"", new List<СтрокаРасчетаНМЦКАнализРынка>());

        // The name falls back from Наименование to МНН to the ОКПД description. Mixed OKEI codes
        // give no unit. The old row's code wins over the current ОКПД.
        var строка = CreateRow
        (
            control.Наименование.Value ?? control.МНН.Value ?? control.GetОКПДDescription(),
            выбранныеПоставщики.GroupBy(x => x.OKEI).Several() ? null : ЕдИзм,
            стараяСтрока?.Код ?? control.ОКПД.Value
        );

        var новыеЦены = GetЦены(выбранныеПоставщики).ToList();

        if (стараяСтрока is not null)
        {
            // The old row's prices are merged with the new ones through FillGapsAndConcat, where
            // entries that are null or have no price count as gaps.
            строка.РеестровыеЦены = стараяСтрока.РеестровыеЦены.FillGapsAndConcat(новыеЦены, x => x is null || x.Цена == null).Select(x => x).ToList();
        }
        else
        {
            строка.РеестровыеЦены = новыеЦены;
        }

        // With a handler, the caller receives the old and new rows and the calculation is not
        // touched here.
        if (onEdited is not null)
        {
            onEdited(стараяСтрока, строка);
            view.Close();
            return;
        }
        // The new row is numbered 1, appended, and the calculation is opened in the editor for
        // adding.
        строка.ПорядковыйНомер = 1;
        расчет.СтрокиРасчета.Add(строка);
        расчетНМЦКEditor().StartAddOnBase(расчет);
    }
    protected bool ViewIsValid(List<SupplyRecordBase> выбранныеПоставщики)
    {
        int выбрано = выбранныеПоставщики.Count;

        // Mixed units only produce a notice; the method returns true in every case.
        if (выбранныеПоставщики.GroupBy(x => x.OKEI).Several()) messageView.Info("Выбраны контракты с разными единицами измерения");

        return true;
    }

    private void ViewOnРеестровыйНомерКонтрактаLinkClick(object sender, ObjectEventArgs<SupplyRecordBase?> args)
    {
        bool success = true;
        try
        {
            // Opens the contract page by registry number. Any exception shows a hint to search for
            // the contract manually, and the outcome is logged to statistics.
            UrlHelper.OpenUrl(LinkType.CONTRACT_EIS,
                new DummyValueProvider<object, string>("reestrNumber", args.Value!.ContractRegNum));
        }
        catch
        {
            messageView.Info(
                               $"Не удается открыть страницу контракта №{args.Value!.ContractRegNum}" +
                               $".\r\nПопробуйте найти этот контракт в ЕИС по реестровому номеру самостоятельно.");
            success = false;
        }

        Statistics.Event("PricesSearch", "GoToWebSite", new { success });
    }

    private void View_ЦеныSelectionChanged(object sender, EntityIdSelectedEventArgs e)
    {
        // Adding is possible only while at least one price is selected.
        view.AddButtonEnabled = e.Ids.Any();
    }

    private async void OnПараметрПоискаValueChanged()
    {
        Interlocked.Increment(ref debounce);

        // Each change gets its own token source. A superseded task cancels it so that its
        // continuation skips the UI update.
        var tokenSource = new CancellationTokenSource();
        var cancellationToken = tokenSource.Token;

        // The arguments are read on the UI thread before the delay, so each task uses the values
        // as they were at its own change.
        var searchArgs = GetSearchArgs();

        await new TaskFactory().StartNew(() =>
            {
                Thread.Sleep(1000);
                if (Interlocked.Decrement(ref debounce) == 0)
                {
                    var success = false;
                    // Invalid arguments give an empty list, with no remote call and no statistics
                    // event.
                    var result = searchArgs.IsValid() ? НайтиПоставщиков(searchArgs, out success) : new List<SupplyRecordBase>();

                    if (searchArgs.IsValid())
                    {
                        Statistics.Event("PricesSearch", "Search", new { searchArgs, count = result.Count, success });
                    }

                    return result;
                }

                // This request was superseded by a later change during the pause.
                tokenSource.Cancel();
                return new List<SupplyRecordBase>();
            }, cancellationToken)
           .ContinueWith(async task =>
           {
               // Faulted or cancelled tasks leave the previous results in place.
               if (task.IsFaulted) return;
               if (cancellationToken.IsCancellationRequested) return;
               control.ОбновитьРезультатыПоиска(task.Result);
           }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    private IList<SupplyRecordBase> НайтиПоставщиков(ПоискПоставщиковArgs searchArgs, out bool success)
    {
        // The call runs behind a progress form. Any exception shows an error and returns null,
        // which becomes an empty list with success set to false.
        var result = ProgressForm.Wait(() =>
        {
            try
            {
                return поискПоставщиковRemoteService.Найти(searchArgs);
            }
            catch
            {
                messageView.Error("Не удалось связаться с сервисом поставщиков." + Environment.NewLine + "Повторите попытку позже, либо свяжитесь со службой тех. поддержки.");
                return null!;
            }
            
        });

        success = result != null;
        return result ?? new List<SupplyRecordBase>();
    }
}
