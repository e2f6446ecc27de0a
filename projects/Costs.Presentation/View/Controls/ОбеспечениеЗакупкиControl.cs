/*
 * Edits the security attached to a procurement: its size in percent or rubles, the payment
 * procedure text, payment details and a revenue code, each exposed as an IDataSource over a
 * DevExpress editor. The hosting form supplies context through properties such as Закон,
 * ДатаПубликацииЗаявки, СуммаПоСпецификациям and РазмерНмцк, and each setter recomputes the
 * allowed-range label from the security kind, placement type and publication date. InitComponent
 * must run before the range can be computed, because it creates the link provider, the presenter
 * and the payment-details combo source; InitБезРеквизитов creates only the combo. Switching
 * between percent and rubles converts the entered size against НМЦК, and a second label shows the
 * ruble amount when the size is given in percent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Закупки;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Mirivex.Presentation.Mapping;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Presenters;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.UIMappings;
using Costs.Controls;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Domain.Standard_1_2;
using DevExpress.XtraLayout;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Controls
{
/// <summary>
/// Panel for the size of a bid or contract-performance security, its payment procedure, payment
/// details and revenue code. It shows the range the law allows for the current combination of law,
/// security kind, placement type, publication date and amounts, and the resulting amount in rubles.
/// </summary>
public class ОбеспечениеЗакупкиControl : DevExpress.XtraEditors.XtraUserControl, IОбеспечениеЗакупкиMappingView
	{
		#region Inner Types

		/// <summary>
		/// Selects which range rules ПересчитатьДопустимыйДиапазон applies. НеВыбран, like any kind
		/// other than the two listed, hides the range label.
		/// </summary>
		public enum ВидОбеспечения
		{
			НеВыбран,
			ОбеспечениеЗаявок,
			ОбеспечениеИсполнения
		}
        
		#endregion Inner Types
		


		#region Fields

		/// <summary>
		/// The entered size. Whether it means percent or rubles depends on ТипРазмераОбеспечения.
		/// The source is wrapped with NotNull and a zero default, and the constructor binds it to
		/// ПересчитатьРасчетнуюСумму.
		/// </summary>
		public IDataSource<decimal> РазмерОбеспечения { get; private set; }
		public IDataSource<string> ПорядокВнесенияДенежныхСредств { get; private set; }
        /// <summary>
        /// Starts as Проценты, the default passed to its EnumDataSource.
        /// ТипРазмераОбеспечения_ValueChanged reacts to changes of this value.
        /// </summary>
        public IDataSource<Costs.Domain.Закупки.ТипРазмераОбеспечения> ТипРазмераОбеспечения { get; private set; }
        /// <summary>
        /// Exposes the combo source through the interface type. It returns null until InitComponent
        /// or InitБезРеквизитов has assigned ПлатежныеРеквизитыComboDataSource.
        /// </summary>
        public IDataSource<Costs.Domain.ПлатежныеРеквизитыValue> ПлатежныеРеквизиты
        {
            get { return ПлатежныеРеквизитыComboDataSource; }
        }
        public ПлатежныеРеквизитыComboDataSource ПлатежныеРеквизитыComboDataSource { get; private set; }
        /// <summary>
        /// Backed by an EnumDataSource that is given a visibility callback, so it can tell whether
        /// its layout item is currently shown.
        /// </summary>
        public IDataSource<КодПоступленияСредств?> КодПоступления { get; private set; }

        /// <summary>
        /// Forwards to the combo data source, which exists only after InitComponent or
        /// InitБезРеквизитов. Subscribing earlier throws a NullReferenceException.
        /// </summary>
        public event EventHandler ПлатежныеРеквизитыCollectionUserEdited
        {
            add { ПлатежныеРеквизитыComboDataSource.ПлатежныеРеквизитыCollectionUserEdited += value; }
            remove { ПлатежныеРеквизитыComboDataSource.ПлатежныеРеквизитыCollectionUserEdited -= value; }
        }

	    /// <summary>
	    /// Forwards to the combo source, so it shares the same precondition as the event above: one
	    /// of the Init methods must already have run.
	    /// </summary>
	    public void OnПлатежныеРеквизитыЗаказчикаСправочникChanged()
	    {
            ПлатежныеРеквизитыComboDataSource.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
	    }
		/// <summary>
		/// The fields from here to пересчетАктивен are the context behind the public properties
		/// below. Each setter stores its value and recalculates the range.
		/// </summary>
		Закон закон;
		private DateTime? датаПубликацииЗаявки;
		private decimal? суммаПоСпецификациям;
		private ПреференцииИТребования преференции;
		private decimal? размерНмцк;
		private decimal? размерАвансаВПроцентах;
		/// <summary>
		/// Read only by ТипРазмераОбеспечения_ValueChanged. The property setters recalculate the
		/// range whatever this flag holds.
		/// </summary>
		private bool пересчетАктивен;
		
		private ВидОбеспечения видОбеспеченияЗакупки;
		private ТипРазмещения типРазмещенияЗаявки;

		/// <summary>
		/// Created in InitComponent with a UI mapper over this control and returned by
		/// ValueDataSource. It is null before InitComponent runs.
		/// </summary>
		private ComponentDataSource<ОбеспечениеЗакупки> presenter;
		/// <summary>
		/// Supplies the link URL for each bookmark string in SetДопустимыйДиапазонLabel. It is
		/// assigned only in InitComponent, which is why the range waits for initialized.
		/// </summary>
		private IНССPresenter iнссpresenter;

		#endregion Fields

        public ОбеспечениеЗакупкиControl()
        {
            // Set before InitializeComponent so that recalculation is active from the start.
            пересчетАктивен = true;
			InitializeComponent();

            // Both items start hidden. The revenue code is shown only through
            // SetКодПоступленияVisible, and the amount only through ПересчитатьРасчетнуюСумму.
            layoutControlItemКодПоступления.SetVisible(false);
            layoutControlItemРасчетнаяСумма.SetVisible(false);

            var кодПоступления = new EnumDataSource<КодПоступленияСредств>(comboBoxEditКодПоступления, true);
            // The callback reads the layout item's current state on every call, so later calls to
            // SetКодПоступленияVisible are reflected without rebuilding the source.
            кодПоступления.SetVisibilityInfo(() => layoutControlItemКодПоступления.GetVisible());
            КодПоступления = кодПоступления;

            РазмерОбеспечения = new DecimalDataSource(размерОбеспеченияTextBox, true).NotNull(decimal.Zero);
            // The computed ruble label therefore follows every edit of the size, and also every
            // assignment made in code.
            РазмерОбеспечения.BindVallueSetAndValueChange(ПересчитатьРасчетнуюСумму);

            ПорядокВнесенияДенежныхСредств = new AutoCompleteStringDataSource(порядокВнесенияСредствMemoEdit);
            ТипРазмераОбеспечения = new EnumDataSource<Costs.Domain.Закупки.ТипРазмераОбеспечения>(типРазмераОбеспеченияCombo, Costs.Domain.Закупки.ТипРазмераОбеспечения.Проценты)
                .NotNull();

            // ValueChanged converts the value and recalculates the range. ValueSet only refreshes
            // the computed amount, so setting the type programmatically does not rescale the
            // entered size.
            ТипРазмераОбеспечения.ValueChanged += ТипРазмераОбеспечения_ValueChanged;
            ТипРазмераОбеспечения.ValueSet += (sender, args) => ПересчитатьРасчетнуюСумму();
        }

	    /// <summary>
	    /// Changes only the layout item. The КодПоступления source sees the change through the
	    /// visibility callback set in the constructor.
	    /// </summary>
	    public void SetКодПоступленияVisible(bool v)
	    {
		    layoutControlItemКодПоступления.SetVisible(v);
	    }

	    /// <summary>
	    /// Отключение пересчета обеспечения, для формы ОплатаCд, чтобы отключить автоперерасчет при обратном пересчете НМЦК
	    /// </summary>
	    public void SetАктивностьПересчетаОбеспечения(bool active)
	    {
		    // Affects only the reaction to a change of size type. Context setters such as
		    // РазмерНмцк still recalculate the range and the amount.
		    пересчетАктивен = active;
	    }

		/// <summary>
		/// Replaces any existing combo source. Handlers added earlier through
		/// ПлатежныеРеквизитыCollectionUserEdited stay on the old instance, so subscribe after
		/// initialization.
		/// </summary>
		private void InitПлатежныеРеквизиты(
			Func<Costs.Domain.Заказчик> заказчик,
			Func<int, IEnumerable<ПлатежныеРеквизитыЗаказчика>> getПлатежныеРеквизитыByЗаказчикId,
			Func<IПлатежныеРеквизитыЗаказчикаDictionaryPresenter > платежныеРеквизитыЗаказчикаDictionaryProvider
			)
		{
			ПлатежныеРеквизитыComboDataSource = new ПлатежныеРеквизитыComboDataSource(
										платежныеРеквизитыControl,
										заказчик,
										getПлатежныеРеквизитыByЗаказчикId,
										платежныеРеквизитыЗаказчикаDictionaryProvider);
			
		}

		/// <summary>
		/// Builds the combo with no customer or lookup providers. It does not create the presenter
		/// or set initialized, so the range label stays uncomputed until InitComponent runs.
		/// </summary>
		public void InitБезРеквизитов()
		{
			ПлатежныеРеквизитыComboDataSource = new ПлатежныеРеквизитыComboDataSource(
								платежныеРеквизитыControl,
								null,
								null,
								null);
		}

        /// <summary>
        /// Requires the combo source created by one of the Init methods.
        /// </summary>
        public void RefreshПлатежныеРеквизитыList()
        {
            ПлатежныеРеквизитыComboDataSource.RefreshList();
        }

        /// <summary>
        /// Order matters. iнссpresenter is stored first because the range calculation at the end
        /// reads it, and the combo is built before RefreshПлатежныеРеквизитыList uses it. Calling
        /// this again replaces both the combo source and the presenter.
        /// </summary>
        public void InitComponent
            (
            IObservableValueSource<bool> обеспечениеЗаявокActivator,
            Func<Costs.Domain.Заказчик> заказчикProvider,
            Func<int, IEnumerable<ПлатежныеРеквизитыЗаказчика>> getПлатежныеРеквизитыByЗаказчикId,
            Func<IПлатежныеРеквизитыЗаказчикаDictionaryPresenter> платежныеРеквизитыЗаказчикаDictionaryProvider,
            IНССPresenter iнссpresenter)
        {
            this.iнссpresenter = iнссpresenter;

            // Payment details are loaded only when both providers are given. Otherwise the combo
            // is built without any source, as in InitБезРеквизитов.
            if (getПлатежныеРеквизитыByЗаказчикId != null && платежныеРеквизитыЗаказчикаDictionaryProvider != null)
            {
                InitПлатежныеРеквизиты(
                    заказчикProvider,
                    getПлатежныеРеквизитыByЗаказчикId,
                    платежныеРеквизитыЗаказчикаDictionaryProvider);
            }
            else
            {
                ПлатежныеРеквизитыComboDataSource = new ПлатежныеРеквизитыComboDataSource(
                    платежныеРеквизитыControl,
                    null,
                    null,
                    null);
            }

            // The activator is passed through to the presenter together with a mapper that reads
            // and writes this control as IОбеспечениеЗакупкиMappingView.
            presenter = new ComponentDataSource<ОбеспечениеЗакупки>(
                new ОбеспечениеЗакупкиUIMapper(this),
                обеспечениеЗаявокActivator);
            // Set after presenter is created and before the recalculations, which return early
            // while it is false.
            initialized = true;

            // The range is recalculated once after initialization, for the security kind, placement
            // type and date set so far.
            ПересчитатьДопустимыйДиапазон();

            RefreshПлатежныеРеквизитыList();
        }

		/// <summary>
		/// Set to true only in InitComponent and never reset. The range methods return early while
		/// it is false.
		/// </summary>
		private bool initialized = false;


        /// <summary>
        /// DefaultValue tells the designer not to serialize true. The getter reads the layout
        /// item's Visible, while the setter goes through SetVisible.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
		public bool ПлатежныеРеквизитыVisible
		{
			get
			{
				return платежныеРеквизитыLayoutControlItem.Visible;
			}
			set
			{
				платежныеРеквизитыLayoutControlItem.SetVisible(value);
			}
		}

        [System.ComponentModel.DefaultValue(true)]
		public bool ПорядокВнесенияДенежныхСредствVisible
		{
			get
			{
				return порядокВнесенияСредствLayoutControlItem.Visible;
			}
			set
			{
				порядокВнесенияСредствLayoutControlItem.SetVisible(value);
			}
		}

		/// <summary>
		/// Every context setter below stores its value and then recalculates. This value also gates
		/// display: SetДопустимыйДиапазонLabel hides the range unless it equals Закон.ФЗ_44.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Закон Закон
		{
			get { return закон; }
			set
			{
				закон = value;
				ПересчитатьДопустимыйДиапазон();
			}
		}

		/// <summary>
		/// Chooses between the older and newer rule set in both the bid branch and the performance
		/// branch. Null counts as the newer set.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DateTime? ДатаПубликацииЗаявки
		{
			get { return датаПубликацииЗаявки; }
			set
			{
				датаПубликацииЗаявки = value;
                ПересчитатьДопустимыйДиапазон();
            }
		}

		[System.ComponentModel.Browsable(false)]
		public ПреференцииИТребования Преференции
		{
			get { return преференции; }
			set
			{
				преференции = value;
                ПересчитатьДопустимыйДиапазон();
            }
		}

		/// <summary>
		/// Compared against the thresholds in every range method. Unlike РазмерНмцк, it does not
		/// refresh the computed ruble amount.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public decimal? СуммаПоСпецификациям
		{
			get { return суммаПоСпецификациям; }
			set
			{
				суммаПоСпецификациям = value;
                ПересчитатьДопустимыйДиапазон();
            }
		}

		[System.ComponentModel.Browsable(false)]
		public decimal? РазмерНмцк
		{
			get { return размерНмцк; }
			set
			{
				размерНмцк = value;
				// The range is recalculated before the amount. In ruble mode both depend on НМЦК.
				ПересчитатьДопустимыйДиапазон();
				ПересчитатьРасчетнуюСумму();
			}
		}

		/// <summary>
		/// Read only by the performance-security rules, where an advance above 30 makes the
		/// security equal to the advance.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public decimal? РазмерАвансаВПроцентах
		{
			get { return размерАвансаВПроцентах; }
			set
			{
				размерАвансаВПроцентах = value;
                ПересчитатьДопустимыйДиапазон();
            }
		}

		/// <summary>
		/// Browsable, so the designer can set it. At that point initialized is still false and no
		/// range is computed.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public ВидОбеспечения ВидОбеспеченияЗакупки
		{
			get { return видОбеспеченияЗакупки; }
			set
			{
				видОбеспеченияЗакупки = value;
				ПересчитатьДопустимыйДиапазон();
			}
		}

		/// <summary>
		/// Only НеУказан and Аукцион lead to a range method. For any other placement type no label
		/// call is made, so the label keeps whatever it showed before.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public ТипРазмещения ТипРазмещенияЗаявки
		{
			get { return типРазмещенияЗаявки; }
			set
			{
                типРазмещенияЗаявки = value;
                ПересчитатьДопустимыйДиапазон();
            }
		}

		/// <summary>
		/// Null until InitComponent creates the presenter.
		/// </summary>
		public IDataSource<ОбеспечениеЗакупки> ValueDataSource => presenter;

		public string РеквизитыHintText { get;set; }

		private void ПересчитатьДопустимыйДиапазон()
		{
            // Property setters can run before InitComponent, for example from the designer or from
            // the hosting form. Until then iнссpresenter is not assigned, and
            // SetДопустимыйДиапазонLabel would fail on it, so the range is not computed yet.
            if (!initialized) return;

			// The dispatch goes by security kind, then placement type, then publication date. Each
			// case ends in exactly one rule method, which sets the label through
			// SetДопустимыйДиапазонLabel.
			if (ВидОбеспеченияЗакупки == ВидОбеспечения.ОбеспечениеЗаявок)//применимо только для обеспечения заявок
			{
				if(ТипРазмещенияЗаявки == ТипРазмещения.НеУказан || ТипРазмещенияЗаявки == ТипРазмещения.Аукцион)
				{
					// A missing publication date is handled by the current, post-July-2018 bid rules.
					if (ДатаПубликацииЗаявки.HasValue && ДатаПубликацииЗаявки.Value < new DateTime(2018, 7, 1))
					{
						ПересчитатьДопустимыйДиапазонДляЗаявокДоИюля2018();
                    }
					else
					{
						ПересчитатьДопустимыйДиапазонДляЗаявокПослеИюля2018();
                    }
				}
			}
			else if (ВидОбеспеченияЗакупки == ВидОбеспечения.ОбеспечениеИсполнения)//применимо только для обеспечения исполнения контракта
			{
				if (ТипРазмещенияЗаявки == ТипРазмещения.НеУказан || ТипРазмещенияЗаявки == ТипРазмещения.Аукцион)
				{
					// A missing publication date falls under the post-July-2020 performance rules,
					// the current ones, as in the bid branch above.
					if (!ДатаПубликацииЗаявки.HasValue || ДатаПубликацииЗаявки.Value >= new DateTime(2020, 7, 1))
					{
						ПересчитатьДопустимыйДиапазонДляИсполненияПослеИюля2020();
					}
					else
					{
						ПересчитатьДопустимыйДиапазонДляИсполненияДоИюля2020();
					}
				}
			}
			else 
                SetДопустимыйДиапазонLabel(false, 0, null, "", null);
		}

		/// <summary>
		/// Older performance rules. A specification sum up to the threshold gives 5–30 % and the
		/// advance is not consulted. Above it, an advance over 30 gives a single value: for a sum
		/// of 60 000 000 with a 40 % advance, the label reads 40.00%. Otherwise the range is 10–30
		/// %.
		/// </summary>
		private void ПересчитатьДопустимыйДиапазонДляИсполненияДоИюля2020()
		{
			// The int constants are promoted to decimal when compared with the nullable decimal
			// sum.
			const int minSumm = 50 * 1000 * 1000;
			const int percentAvans = 30;
            
			// With a null СуммаПоСпецификациям this lifted comparison is false, so the
			// advance-based branches decide. A specification sum of up to 50 000 000 inclusive
			// gets this branch.
			if (minSumm >= СуммаПоСпецификациям)
			{
				SetДопустимыйДиапазонLabel(true, 5, percentAvans, "(ч. 6 ст. 96 закона 44-ФЗ)", "ч.6 ст.96 44-ФЗ");
			}
			else if (percentAvans < РазмерАвансаВПроцентах)
			{
				//Размер обеспечения исполнения устанавливается в размере, равном размеру аванса, 
				//если размер аванса превышает тридцать процентов НМЦК (в случае, если выбран способ определения поставщика (подрядчика, исполнителя), определенного по результатам электронного аукциона)
				SetДопустимыйДиапазонLabel(true, РазмерАвансаВПроцентах.Value, null, "равен размеру аванса, так как он превышает 30% НМЦК (ч. 6 ст. 96 закона 44-ФЗ)", "ч.6 ст.96 44-ФЗ");
			}
			else
			{
				//если процент аванса не указан, то размер устанавливается в диапазоне от 10 до 30 процентов НМЦК
				//и устанавливается не менее размера аванса
				SetДопустимыйДиапазонLabel(true, 10, 30, "и не менее, чем размер аванса (ч. 6 ст. 96 закона 44-ФЗ)", "ч.6 ст.96 44-ФЗ");
			}
		}

		/// <summary>
		/// Newer performance rules. The first and last branches produce the same 0.5–30 % range, so
		/// only a sum above 50 000 000 combined with an advance over 30 % gives a different result:
		/// a single value equal to the advance.
		/// </summary>
		private void ПересчитатьДопустимыйДиапазонДляИсполненияПослеИюля2020()
		{
			const int minSumm = 50 * 1000 * 1000;
			const int percentAvans = 30;

		    if (minSumm >= СуммаПоСпецификациям)
		    {
			    // Требуется устанавливать обеспечение в размере не менее 0.5% от НМЦК
				SetДопустимыйДиапазонLabel(true, 0.5m, percentAvans, "(ч. 6 ст. 96 закона 44-ФЗ)", "ч.6 ст.96 44-ФЗ");
		    }
		    else if (percentAvans < РазмерАвансаВПроцентах)
		    {
			    //Размер обеспечения исполнения устанавливается в размере, равном размеру аванса, 
				//если размер аванса превышает тридцать процентов НМЦК (в случае, если выбран способ определения поставщика (подрядчика, исполнителя), определенного по результатам электронного аукциона)
                SetДопустимыйДиапазонLabel(true, РазмерАвансаВПроцентах.Value, null, "равен размеру аванса, так как он превышает 30% НМЦК (ч. 6 ст. 96 закона 44-ФЗ)", "ч.6 ст.96 44-ФЗ");
		    }
		    else
		    {
			    //если процент аванса не указан, то размер устанавливается в диапазоне от 0.5 до 30 процентов НМЦК
			    SetДопустимыйДиапазонLabel(true, 0.5m, percentAvans, "(ч. 6 ст. 96 закона 44-ФЗ)", "ч.6 ст.96 44-ФЗ");
			}
		}

		/// <summary>
		/// Older bid rules. The single 1 % value needs both a small sum and placement НеУказан, so
		/// an Аукцион with a small sum falls through to the preference checks.
		/// </summary>
		private void ПересчитатьДопустимыйДиапазонДляЗаявокДоИюля2018()
		{
			const int miniumumSumma = 3 * 1000 * 1000;
			const int procentDlyaPreferenciy = 2;
			const int summForNetSregbankGaratiya = 5;

			if (!initialized) return;

            // A null СуммаПоСпецификациям makes this false, so the preference checks below decide.
            if (СуммаПоСпецификациям <= miniumumSumma && ТипРазмещенияЗаявки == ТипРазмещения.НеУказан)
            {
                SetДопустимыйДиапазонLabel(true, 1, null, "(ч. 14 ст. 44 закона 44-ФЗ)", "ч.14 ст.44 44-ФЗ ДО Июля18");

                //1 процент   ч. 14 ст. 44 закона 44 -ФЗ
            }
			else
			{
				// Any one of the three preference flags caps the range at 0–2 %. Without
				// preferences the range is 0.5–5 %.
				if (Преференции != null && (
					   Преференции.СМПиСОНО ||
					   Преференции.ПриоритетОрганизациямИнвалидов ||
					   Преференции.ПриоритетУчреждениямУголовнойСистемы
					   ))
				{ //2 процента ч.15 ст.44 закона 44-ФЗ
                    SetДопустимыйДиапазонLabel(true, 0, procentDlyaPreferenciy, "(ч. 15 ст. 44 закона 44-ФЗ)", "ч.15 ст.44 44-ФЗ ДО Июля18");
				}
				else
				{
                    SetДопустимыйДиапазонLabel(true, 0.5m, summForNetSregbankGaratiya, "(ч. 14 ст. 44 закона 44-ФЗ)", "ч.14 ст.44 44-ФЗ ДО Июля18");
                    //0.5процентов / 5 процентов   ч. 14 ст. 44 закона 44 -ФЗ
                }
			}
		}

        /// <summary>
        /// Newer bid rules, tested from the lowest sum upward, so the first threshold that matches
        /// wins.
        /// </summary>
        private void ПересчитатьДопустимыйДиапазонДляЗаявокПослеИюля2018()
        {
            const int summa1 = 1 * 1000 * 1000;
            const int summa5 = 5 * 1000 * 1000;
            const int summa1_2 = 1;
            const int summa20 = 20 * 1000 * 1000;
            const int bankGarantiyaPeredachaZakazchikyuAvansa = 2;
            const int bankGaratiyaByDefault = 5;

            if (!initialized)
                return;

            // A null СуммаПоСпецификациям fails every sum threshold here and ends in the
            // preference or default branch. Thresholds are inclusive: exactly 5 000 000 still gets
            // the 0.5–1 % range.
            if (СуммаПоСпецификациям <= summa1)
            {
                // A minimum of 0 with no maximum renders as a single value, "0.00%" followed by
                // the text, or "0.00 руб." in ruble mode.
                SetДопустимыйДиапазонLabel(true, 0, null, "(Не требуется, если НМЦК до 1 млн.руб, согласно ПП РФ №439 от 12.04.2018)", "п.1 ч.16 ст.44 44-ФЗ ДО 1млн");
            }
            else if (суммаПоСпецификациям <= summa5)
            {  //Обеспечение заявки:
                SetДопустимыйДиапазонLabel(true, 0.5m, summa1_2, "(п. 1 ч. 16 ст. 44 закона 44-ФЗ и разъяснениями Минфина от 23.05.2018 N 24-02-05/34911)", "п.1 ч.16 ст.44 44-ФЗ ОТ 1млн ДО 5млн");
            }
            else if (СуммаПоСпецификациям <= summa20)
            {
                SetДопустимыйДиапазонLabel(true, 0.5m, summa1_2, "(п. 1 ч. 16 ст. 44 закона 44-ФЗ)", "п.1 ч.16 ст.44 44-ФЗ ДО 20млн");
            }
            else if (Преференции != null && (
                   Преференции.ПриоритетОрганизациямИнвалидов ||
                   Преференции.ПриоритетУчреждениямУголовнойСистемы
                   ))
            {
                // Above 20 000 000 only the disability and penal-system flags narrow the upper
                // bound to 2 %. СМПиСОНО is not checked here, unlike in the older rules.
                SetДопустимыйДиапазонLabel(true, 0.5m, bankGarantiyaPeredachaZakazchikyuAvansa, "(ч. 17 ст. 44 закона 44-ФЗ)", "ч.17 ст.44 44-ФЗ");
            }
            else
            {
                SetДопустимыйДиапазонLabel(true, 0.5m, bankGaratiyaByDefault, "(п. 2 ч. 16 ст. 44 закона 44-ФЗ)", "п.2 ч.16 ст.44 44-ФЗ");
            }
        }

        /// <summary>
        /// Renders one rule: минПроцент alone when максПроцент is null, otherwise a range, with
        /// текст appended. The bookmark is passed to iнссpresenter to obtain the link stored in the
        /// label's Tag.
        /// </summary>
        private void SetДопустимыйДиапазонLabel(bool видимость, decimal минПроцент, decimal? максПроцент, string текст, string bookmark)
		{
			// The link is requested even when the label ends up hidden. A null URL leaves the Tag
			// null.
			string ссылка = iнссpresenter.GetUrl(bookmark)?.ToString();

			// The range is shown only under 44-ФЗ, whatever the branch requested.
			bool visible = видимость && Закон == Закон.ФЗ_44;

			// The layout item is hidden here before the early return, so the text from an earlier
			// call stays in the label but is not shown.
			layoutControlItemДопустимыйДиапазон.SetVisible(visible);
			if (!visible)
				return;

			decimal min = минПроцент;
			decimal? max = максПроцент;
			var unit = "%";
            // If the size type has no valid value, the label text and link are cleared below, but
            // the layout item stays visible.
            if (ТипРазмераОбеспечения.IsValid)
            {
                if (ТипРазмераОбеспечения.Value == Costs.Domain.Закупки.ТипРазмераОбеспечения.Рубли && размерНмцк != null && размерНмцк > 0)
                {
				    // In ruble mode percentages become amounts of НМЦК. For example, with НМЦК 2
				    // 000 000, 0.5 % gives 10 000.00 and 5 % gives 100 000.00. Without a positive
				    // НМЦК the range stays in percent.
				    min = Math.Round(размерНмцк.Value * минПроцент / 100, 2, MidpointRounding.AwayFromZero);
				    if (максПроцент != null)
					    max = Math.Round(размерНмцк.Value * максПроцент.Value / 100, 2, MidpointRounding.AwayFromZero);

				    unit = " руб.";
			    }

			    // With no upper bound a single value is shown, such as "1.00%". Otherwise the text
			    // reads "от … до …".
			    string text = max == null ? 
				    string.Format("{0:N2}{1}", min, unit) :
				    string.Format("от {0:N2}{2} до {1:N2}{2}", min, max, unit);

			    // The legal note follows the numbers after a single space, for example "от 0.50%
			    // до 5.00% (…)". The N2 format uses the current culture's separators.
			    if (!string.IsNullOrEmpty (текст))
				    text = string.Format ("{0} {1}", text, текст);

			    допустимыйДиапазонLinkLabel.Text = text;
			    // Tag carries the URL string that допустимыйДиапазонLinkLabel_LinkClicked opens.
			    допустимыйДиапазонLinkLabel.Tag = ссылка;
			    return;
            }

			// An empty Tag is treated by the click handler as no link.
			допустимыйДиапазонLinkLabel.Text = "";
			допустимыйДиапазонLinkLabel.Tag = "";
		}
		
		
		/// <summary>
		/// Wired to the label's Click event in InitializeComponent.
		/// </summary>
		private void допустимыйДиапазонLinkLabel_LinkClicked(object sender, EventArgs e)
		{
			try
			{
				// An empty Tag means there is no link. Opening the link uses the default handler
				// for the URL, and any failure is logged instead of propagating to the UI.
				if(допустимыйДиапазонLinkLabel.Tag != null && !string.IsNullOrEmpty(допустимыйДиапазонLinkLabel.Tag.ToString()))
					Process.Start(допустимыйДиапазонLinkLabel.Tag.ToString());
			}
			catch (Exception ex)
			{
				GlobalFormObjects.Log.Error("допустимыйДиапазонLinkLabel_LinkClicked: {0}", ex);
			}
		}

        /// <summary>
        /// Converts the entered value when the size type switches between rubles and percent. For
        /// example, 50 000 rubles with НМЦК 2 000 000 becomes 2.50 %, and back becomes 50 000.00
        /// rubles. Conversion needs the previous type, so the first switch only records it.
        /// </summary>
        private void ПеревестиРублиПроцентыДоли()
        {
            // This early return also skips the update of предыдущийТипРазмераОбеспечения at the
            // end, so the previous type stays as it was.
            if (!ТипРазмераОбеспечения.IsValid || !РазмерОбеспечения.IsValid)
                return;

            decimal? размерОбеспечения = РазмерОбеспечения.IsValid ? РазмерОбеспечения.Value : (decimal?)null;

            // With a zero value or no НМЦК the value is left as is, but the previous type below is
            // still updated.
            if (размерОбеспечения != null && размерОбеспечения != 0 && размерНмцк != null)
            {
                decimal result = размерОбеспечения.Value;
                if (ТипРазмераОбеспечения.Value == Costs.Domain.Закупки.ТипРазмераОбеспечения.Проценты)
                {
                    // The zero check keeps the division defined. A null previous type, as on the
                    // first switch, leaves the value unchanged.
                    if (размерНмцк != null && размерНмцк != 0 && предыдущийТипРазмераОбеспечения == Costs.Domain.Закупки.ТипРазмераОбеспечения.Рубли)
                    {
                        result = Math.Round(размерОбеспечения.Value * 100 / размерНмцк.Value, 2, MidpointRounding.AwayFromZero);
                    }
                }
                else if (ТипРазмераОбеспечения.Value == Costs.Domain.Закупки.ТипРазмераОбеспечения.Рубли && предыдущийТипРазмераОбеспечения == Costs.Domain.Закупки.ТипРазмераОбеспечения.Проценты)
                {
                    // Multiplying needs no zero guard. With НМЦК 0 the result is 0.00.
                    result = Math.Round(размерНмцк.Value * размерОбеспечения.Value / 100, 2, MidpointRounding.AwayFromZero);
                }

                РазмерОбеспечения.Value = result;
            }

            // Must follow the conversion. Recording the type first would make the next switch
            // compare the new type against itself and skip the conversion.
            предыдущийТипРазмераОбеспечения = ТипРазмераОбеспечения.Value;
        }

        /// <summary>
        /// Null until the first switch made while recalculation is active. Written only by
        /// ПеревестиРублиПроцентыДоли.
        /// </summary>
        private Costs.Domain.Закупки.ТипРазмераОбеспечения? предыдущийТипРазмераОбеспечения;

        /// <summary>
        /// Handles only ValueChanged. The constructor routes ValueSet straight to
        /// ПересчитатьРасчетнуюСумму, so a type assigned in code skips both the range update and
        /// the conversion.
        /// </summary>
        private void ТипРазмераОбеспечения_ValueChanged(object sender, ValueEventArgs<Costs.Domain.Закупки.ТипРазмераОбеспечения> e)
        {
            // While recalculation is off, neither the range nor the conversion runs, and
            // предыдущийТипРазмераОбеспечения keeps its older value. The next active switch then
            // compares against that older type.
            if (пересчетАктивен)
            {
                ПересчитатьДопустимыйДиапазон();
                ПеревестиРублиПроцентыДоли();
            }
            // Runs even while recalculation is off, so the ruble label always matches the current
            // type and value.
            ПересчитатьРасчетнуюСумму();
        }

        /// <summary>
        /// Shows the ruble equivalent of a percent size next to the type combo, and hides and
        /// clears the label in every other case.
        /// </summary>
        private void ПересчитатьРасчетнуюСумму()
        {
            // The computed amount is shown only for a positive percent value with a positive НМЦК.
            // In ruble mode the entered value already is the amount.
            bool visible = (размерНмцк != null && размерНмцк > 0) && РазмерОбеспечения.IsValid && РазмерОбеспечения.Value > 0 && ТипРазмераОбеспечения.IsValid && ТипРазмераОбеспечения.Value == Costs.Domain.Закупки.ТипРазмераОбеспечения.Проценты;

            layoutControlItemРасчетнаяСумма.SetVisible(visible);
            if (!visible)
            {
                расчетнаяСуммаLabel.Text = String.Empty;
                return;
            }
            // The amount comes from the domain calculation and is rounded to kopecks, half away
            // from zero.
            decimal расчетнаяСумма = Math.Round(new ОбеспечениеЗакупки() { РазмерОбеспечения = РазмерОбеспечения.Value, ТипРазмераОбеспечения = ТипРазмераОбеспечения.Value }.CalculateРазмерОбеспечения(размерНмцк.Value), 2, MidpointRounding.AwayFromZero);
            // For example, a domain result of 12 345.675 rounds to 12 345.68 and is shown with
            // thousand separators and " руб.".
            расчетнаяСуммаLabel.Text = string.Format("{0:N2} руб.", расчетнаяСумма);
        }

		#region Component Designer generated code

		/// <summary>
		/// Owns the error provider created in InitializeComponent and is disposed together with
		/// this control.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private Mirivex.Controls.DecimalTextBox размерОбеспеченияTextBox;
		private DevExpress.XtraEditors.MemoEdit порядокВнесенияСредствMemoEdit;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem порядокВнесенияСредствLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.PanelControl panelControl;
		private DevExpress.XtraEditors.HyperlinkLabelControl допустимыйДиапазонLinkLabel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДопустимыйДиапазон;
		private DevExpress.XtraEditors.LabelControl расчетнаяСуммаLabel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemРасчетнаяСумма;
		private ComboBoxWithButtonControl платежныеРеквизитыControl;
		private DevExpress.XtraLayout.LayoutControlItem платежныеРеквизитыLayoutControlItem;
		private DevExpress.XtraEditors.ComboBoxEdit типРазмераОбеспеченияCombo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditКодПоступления;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКодПоступления;

		/// <summary>
		/// Disposes the components container only when called from Dispose(), then lets the base
		/// class release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Both labels start with Visible false, and the range label's Click is
		/// wired to its link handler. The constructor runs this before it creates any data source.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.порядокВнесенияСредствMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.comboBoxEditКодПоступления = new DevExpress.XtraEditors.ComboBoxEdit();
			this.типРазмераОбеспеченияCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.платежныеРеквизитыControl = new ComboBoxWithButtonControl();
			this.расчетнаяСуммаLabel = new DevExpress.XtraEditors.LabelControl();
			this.допустимыйДиапазонLinkLabel = new DevExpress.XtraEditors.HyperlinkLabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.размерОбеспеченияTextBox = new Mirivex.Controls.DecimalTextBox();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.порядокВнесенияСредствLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemДопустимыйДиапазон = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemРасчетнаяСумма = new DevExpress.XtraLayout.LayoutControlItem();
			this.платежныеРеквизитыLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemКодПоступления = new DevExpress.XtraLayout.LayoutControlItem();
			this.panelControl = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.порядокВнесенияСредствMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКодПоступления.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.типРазмераОбеспеченияCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.порядокВнесенияСредствLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДопустимыйДиапазон)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРасчетнаяСумма)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.платежныеРеквизитыLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодПоступления)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
			this.panelControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// порядокВнесенияСредствMemoEdit
			// 
			this.порядокВнесенияСредствMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.порядокВнесенияСредствMemoEdit.Location = new System.Drawing.Point(9, 66);
			this.порядокВнесенияСредствMemoEdit.MinimumSize = new System.Drawing.Size(0, 25);
			this.порядокВнесенияСредствMemoEdit.Name = "порядокВнесенияСредствMemoEdit";
			this.порядокВнесенияСредствMemoEdit.Size = new System.Drawing.Size(573, 45);
			this.порядокВнесенияСредствMemoEdit.StyleController = this.layoutControl1;
			this.порядокВнесенияСредствMemoEdit.TabIndex = 3;
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.comboBoxEditКодПоступления);
			this.layoutControl1.Controls.Add(this.типРазмераОбеспеченияCombo);
			this.layoutControl1.Controls.Add(this.платежныеРеквизитыControl);
			this.layoutControl1.Controls.Add(this.расчетнаяСуммаLabel);
			this.layoutControl1.Controls.Add(this.допустимыйДиапазонLinkLabel);
			this.layoutControl1.Controls.Add(this.labelControl1);
			this.layoutControl1.Controls.Add(this.порядокВнесенияСредствMemoEdit);
			this.layoutControl1.Controls.Add(this.размерОбеспеченияTextBox);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(2, 2);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(680, 190, 664, 597);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(591, 192);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// comboBoxEditКодПоступления
			// 
			this.comboBoxEditКодПоступления.Location = new System.Drawing.Point(206, 139);
			this.comboBoxEditКодПоступления.MaximumSize = new System.Drawing.Size(978, 0);
			this.comboBoxEditКодПоступления.Name = "comboBoxEditКодПоступления";
			this.comboBoxEditКодПоступления.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditКодПоступления.Size = new System.Drawing.Size(376, 20);
			this.comboBoxEditКодПоступления.StyleController = this.layoutControl1;
			this.comboBoxEditКодПоступления.TabIndex = 10;
			// 
			// типРазмераОбеспеченияCombo
			// 
			this.типРазмераОбеспеченияCombo.Location = new System.Drawing.Point(213, 26);
			this.типРазмераОбеспеченияCombo.Name = "типРазмераОбеспеченияCombo";
			this.типРазмераОбеспеченияCombo.Properties.AutoComplete = false;
			this.типРазмераОбеспеченияCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.типРазмераОбеспеченияCombo.Properties.DropDownRows = 3;
			this.типРазмераОбеспеченияCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.типРазмераОбеспеченияCombo.Size = new System.Drawing.Size(116, 20);
			this.типРазмераОбеспеченияCombo.StyleController = this.layoutControl1;
			this.типРазмераОбеспеченияCombo.TabIndex = 9;
			// 
			// платежныеРеквизитыControl
			// 
			this.платежныеРеквизитыControl.Location = new System.Drawing.Point(206, 115);
			this.платежныеРеквизитыControl.MaximumSize = new System.Drawing.Size(1000, 20);
			this.платежныеРеквизитыControl.MinimumSize = new System.Drawing.Size(40, 20);
			this.платежныеРеквизитыControl.Name = "платежныеРеквизитыControl";
			this.платежныеРеквизитыControl.Size = new System.Drawing.Size(376, 20);
			this.платежныеРеквизитыControl.TabIndex = 6;
			this.платежныеРеквизитыControl.TooltipContent = null;
			// 
			// расчетнаяСуммаLabel
			// 
			this.расчетнаяСуммаLabel.Appearance.Options.UseTextOptions = true;
			this.расчетнаяСуммаLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.расчетнаяСуммаLabel.Location = new System.Drawing.Point(333, 26);
			this.расчетнаяСуммаLabel.Name = "расчетнаяСуммаLabel";
			this.расчетнаяСуммаLabel.Size = new System.Drawing.Size(249, 13);
			this.расчетнаяСуммаLabel.StyleController = this.layoutControl1;
			this.расчетнаяСуммаLabel.TabIndex = 11;
			this.расчетнаяСуммаLabel.Visible = false;
			// 
			// допустимыйДиапазонLinkLabel
			// 
			this.допустимыйДиапазонLinkLabel.Appearance.Options.UseTextOptions = true;
			this.допустимыйДиапазонLinkLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.допустимыйДиапазонLinkLabel.Location = new System.Drawing.Point(9, 50);
			this.допустимыйДиапазонLinkLabel.Name = "допустимыйДиапазонLinkLabel";
			this.допустимыйДиапазонLinkLabel.Size = new System.Drawing.Size(573, 1);
			this.допустимыйДиапазонLinkLabel.StyleController = this.layoutControl1;
			this.допустимыйДиапазонLinkLabel.TabIndex = 5;
			this.допустимыйДиапазонLinkLabel.Visible = false;
			this.допустимыйДиапазонLinkLabel.Click += new System.EventHandler(this.допустимыйДиапазонLinkLabel_LinkClicked);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(9, 9);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(120, 13);
			this.labelControl1.StyleController = this.layoutControl1;
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Размер обеспечения";
			// 
			// размерОбеспеченияTextBox
			// 
			this.размерОбеспеченияTextBox.GroupSeparatorSymbol = null;
			this.размерОбеспеченияTextBox.Location = new System.Drawing.Point(9, 26);
			this.размерОбеспеченияTextBox.MaximumSize = new System.Drawing.Size(200, 21);
			this.размерОбеспеченияTextBox.Name = "размерОбеспеченияTextBox";
			this.размерОбеспеченияTextBox.Size = new System.Drawing.Size(200, 20);
			this.размерОбеспеченияTextBox.TabIndex = 1;
			this.размерОбеспеченияTextBox.TextBoxType = default(Mirivex.Controls.MirivexTextBox.MirivexTextBoxType);
			this.размерОбеспеченияTextBox.РазмерДробнойЧасти = 2;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.порядокВнесенияСредствLayoutControlItem,
			this.emptySpaceItem1,
			this.layoutControlItem5,
			this.layoutControlItemДопустимыйДиапазон,
			this.layoutControlItemРасчетнаяСумма,
			this.платежныеРеквизитыLayoutControlItem,
			this.layoutControlItem2,
			this.layoutControlItemКодПоступления});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
			this.layoutControlGroup1.Size = new System.Drawing.Size(591, 192);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.размерОбеспеченияTextBox;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 17);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(204, 24);
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// порядокВнесенияСредствLayoutControlItem
			// 
			this.порядокВнесенияСредствLayoutControlItem.Control = this.порядокВнесенияСредствMemoEdit;
			this.порядокВнесенияСредствLayoutControlItem.CustomizationFormText = "Порядок внесения денежных средств:";
			this.порядокВнесенияСредствLayoutControlItem.Location = new System.Drawing.Point(0, 65);
			this.порядокВнесенияСредствLayoutControlItem.Name = "порядокВнесенияСредствLayoutControlItem";
			this.порядокВнесенияСредствLayoutControlItem.Size = new System.Drawing.Size(577, 65);
			this.порядокВнесенияСредствLayoutControlItem.Text = "Порядок внесения денежных средств";
			this.порядокВнесенияСредствLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this.порядокВнесенияСредствLayoutControlItem.TextSize = new System.Drawing.Size(194, 13);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(124, 0);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(453, 17);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.labelControl1;
			this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(124, 17);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItemДопустимыйДиапазон
			// 
			this.layoutControlItemДопустимыйДиапазон.Control = this.допустимыйДиапазонLinkLabel;
			this.layoutControlItemДопустимыйДиапазон.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItemДопустимыйДиапазон.Location = new System.Drawing.Point(0, 41);
			this.layoutControlItemДопустимыйДиапазон.Name = "layoutControlItemДопустимыйДиапазон";
			this.layoutControlItemДопустимыйДиапазон.Size = new System.Drawing.Size(577, 24);
			this.layoutControlItemДопустимыйДиапазон.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemДопустимыйДиапазон.TextVisible = false;
			// 
			// layoutControlItemРасчетнаяСумма
			// 
			this.layoutControlItemРасчетнаяСумма.Control = this.расчетнаяСуммаLabel;
			this.layoutControlItemРасчетнаяСумма.CustomizationFormText = "layoutControlItemРасчетнаяСумма";
			this.layoutControlItemРасчетнаяСумма.Location = new System.Drawing.Point(324, 17);
			this.layoutControlItemРасчетнаяСумма.Name = "layoutControlItemРасчетнаяСумма";
			this.layoutControlItemРасчетнаяСумма.Size = new System.Drawing.Size(253, 24);
			this.layoutControlItemРасчетнаяСумма.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemРасчетнаяСумма.TextVisible = false;
			// 
			// платежныеРеквизитыLayoutControlItem
			// 
			this.платежныеРеквизитыLayoutControlItem.Control = this.платежныеРеквизитыControl;
			this.платежныеРеквизитыLayoutControlItem.Location = new System.Drawing.Point(0, 130);
			this.платежныеРеквизитыLayoutControlItem.Name = "платежныеРеквизитыLayoutControlItem";
			this.платежныеРеквизитыLayoutControlItem.Size = new System.Drawing.Size(577, 24);
			this.платежныеРеквизитыLayoutControlItem.Text = "Платежные реквизиты";
			this.платежныеРеквизитыLayoutControlItem.TextSize = new System.Drawing.Size(194, 13);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.типРазмераОбеспеченияCombo;
			this.layoutControlItem2.Location = new System.Drawing.Point(204, 17);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(120, 0);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(120, 24);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(120, 24);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItemКодПоступления
			// 
			this.layoutControlItemКодПоступления.Control = this.comboBoxEditКодПоступления;
			this.layoutControlItemКодПоступления.Location = new System.Drawing.Point(0, 154);
			this.layoutControlItemКодПоступления.Name = "layoutControlItemКодПоступления";
			this.layoutControlItemКодПоступления.Size = new System.Drawing.Size(577, 24);
			this.layoutControlItemКодПоступления.Text = "Код поступления";
			this.layoutControlItemКодПоступления.TextSize = new System.Drawing.Size(194, 13);
			// 
			// panelControl
			// 
			this.panelControl.Controls.Add(this.layoutControl1);
			this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl.Location = new System.Drawing.Point(0, 0);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new System.Drawing.Size(595, 196);
			this.panelControl.TabIndex = 0;
			// 
			// ОбеспечениеЗакупкиControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelControl);
			this.Name = "ОбеспечениеЗакупкиControl";
			this.Size = new System.Drawing.Size(595, 196);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.порядокВнесенияСредствMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКодПоступления.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.типРазмераОбеспеченияCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.порядокВнесенияСредствLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДопустимыйДиапазон)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРасчетнаяСумма)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.платежныеРеквизитыLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодПоступления)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
			this.panelControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
    }
}
