/*
 * Presenter for a window where the user picks a calculator and sees its stages as rows. Run binds
 * the view events, fills the choice list, selects the first provider, sets lookup mode, shows the
 * view with ShowModal, unbinds the events and records a statistics event with the chosen
 * calculator's name. Picking a provider, refreshing or showing the window resets the calculator to
 * defaults, recalculates it and rebuilds every row. Editing one row recalculates only that stage
 * and refreshes the row data.
 */
using Costs.Domain.Caculators.КонкурентныеПроцедуры;
using Costs.Statistic;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;

namespace Costs.Tools.Калькуляторы
{
 public class КонкурентныеПроцедурыPresenter : BasePresenter
 {
  private readonly IКонкурентныеПроцедурыView view;

  public КонкурентныеПроцедурыPresenter(PresenterId id, IКонкурентныеПроцедурыView view) : base(id, view)
  {
   this.view = view;
  }

  /// <summary>
  /// UnbindEvents removes each of these handlers after ShowModal returns, so calling Run again on
  /// the same view does not stack duplicate handlers.
  /// </summary>
  private void BindEvents()
  {
   view.СпособРазмещения.ValueChanged += OnСпособРазмещенияValueChanged;
   view.СтрокаChanged += OnСтрокаChanged;
   view.ApplyClicked += OnApplyClicked;
   view.RefreshClick += View_RefreshClick;
   // Shown uses the refresh handler, so the rows are built when the window appears.
   view.Shown += View_RefreshClick;
  }

  private void UnbindEvents()
  {
   view.СпособРазмещения.ValueChanged -= OnСпособРазмещенияValueChanged;
   view.СтрокаChanged -= OnСтрокаChanged;
   view.ApplyClicked -= OnApplyClicked;
   view.RefreshClick -= View_RefreshClick;
   view.Shown -= View_RefreshClick;
  }

  public void RunAsDicitonary()
  {
   Run(false, CreateDefaultCalculators());
  }

  /// <summary>
  /// Creates new calculator instances on every call, so separate runs do not share calculator
  /// state.
  /// </summary>
  private List<IКонкурентныеПроцедурыCalculatorProvider> CreateDefaultCalculators()
  {
   return new List<IКонкурентныеПроцедурыCalculatorProvider>
   {
    new DefaultКонкурентныеПроцедурыCalculatorProvider<ЭлектронныйАукционДо300МлнV2>(
     new ЭлектронныйАукционДо300МлнV2(датаПубликацииProvider: () => new DateTime(2022, 1, 1)
     )),
    new DefaultКонкурентныеПроцедурыCalculatorProvider<ЭлектронныйАукционОт300МлнV2>(
     new ЭлектронныйАукционОт300МлнV2(датаПубликацииProvider: () => new DateTime(2022, 1, 1)
     )),
    new DefaultКонкурентныеПроцедурыCalculatorProvider<ЭлектронныйАукционПоСтроительствуV2>(
     new ЭлектронныйАукционПоСтроительствуV2(датаПубликацииProvider: () => new DateTime(2022, 1, 1)
     )),
    new DefaultКонкурентныеПроцедурыCalculatorProvider<ЗапросКотировокВЭлектроннойФормеV2>(
     new ЗапросКотировокВЭлектроннойФормеV2(датаПубликацииProvider: () => new DateTime(2022, 1, 1)
     )),
   };
  }

  /// <summary>
  /// The list must hold at least one provider, because Run selects the item at index 0.
  /// </summary>
  public void RunAsLookup(List<IКонкурентныеПроцедурыCalculatorProvider> calculators)
  {
   Run(true, calculators);
  }

  private void Run(bool lookupMode, List<IКонкурентныеПроцедурыCalculatorProvider> calculatorProviders)
  {
   BindEvents();
   FillDataSource(calculatorProviders);
   // An empty list makes this index throw ArgumentOutOfRangeException.
   view.СпособРазмещения.Value = calculatorProviders[0];
   view.SetLookupMode(lookupMode);
   view.ShowModal(false);
   UnbindEvents();

   // Source is an empty string when the selection is invalid or when the provider, calculator or
   // name is null.
   Statistics.Event("Tools", "Run SKP", new { Source = view.СпособРазмещения.IsValid ? view.СпособРазмещения.Value?.Calculator?.Название ?? "" : "" });
  }

  private void StatisticsEvent(Costs.Statistic.Статистика.StatisticActionInfo actionInfo)
  {
   var info = new { РаботаЛукап = view.IsLookupMode(), СпособРазмещения = view.СпособРазмещения.IsValid ? view.СпособРазмещения.Value?.Calculator?.Название ?? "" : "" };
   Statistics.Event(actionInfo, info);
  }

  private void OnApplyClicked(object sender, EventArgs eventArgs)
  {
   view.СпособРазмещения.Value.FillView();
  }

  private void FillDataSource(List<IКонкурентныеПроцедурыCalculatorProvider> calculatorProviders)
  {
   view.FillСпособРазмещения(calculatorProviders);
  }

  private void OnСпособРазмещенияValueChanged(object sender, ValueEventArgs<IКонкурентныеПроцедурыCalculatorProvider> args)
  {
   // Skips invalid or null selections.
   if (args.ValueState.IsValid && args.ValueState.Value != null)
   {
    var calculator = args.ValueState.Value;
    // Resetting before FillModel makes the newly chosen calculator start from its defaults and not
    // from values left by an earlier choice.
    calculator.Calculator.ResetToDefault();
    calculator.FillModel();
    FillКонкурентныеПроцедурыСтроки(calculator);
   }
  }

  private void View_RefreshClick(object sender, EventArgs e)
  {
   RefreshGrid();
  }

  private void RefreshGrid()
  {
   // Checks only IsValid, unlike the value-changed handler, which also rejects a null value.
   if (!view.СпособРазмещения.IsValid) return;

   var calculator = view.СпособРазмещения.Value;
   calculator.Calculator.ResetToDefault();
   calculator.FillModel();
   FillКонкурентныеПроцедурыСтроки(calculator);
  }

  private void FillКонкурентныеПроцедурыСтроки(IКонкурентныеПроцедурыCalculatorProvider calculator)
  {
   // Clears the list first, then adds one view model per stage in the order GetRowsOrder returns.
   view.ClearList();
   foreach (var stage in calculator.Calculator.GetRowsOrder())
   {
    view.AddСтрока(new КонкурентныеПроцедурыStageViewModel(stage));
   }
  }

  private void OnСтрокаChanged(object sender, ObjectEventArgs<КонкурентныеПроцедурыStageViewModel> args)
  {
   if (!view.СпособРазмещения.IsValid) return;
   if (view.СпособРазмещения.Value == null) return;
   if (args.Value == null) return;

   // Recalculates from the edited stage on the current calculator. UpdateRowData then refreshes
   // the displayed rows without rebuilding the list.
   view.СпособРазмещения.Value.Calculator.Calculate(args.Value.Stage);
   view.UpdateRowData();
  }
 }
}
