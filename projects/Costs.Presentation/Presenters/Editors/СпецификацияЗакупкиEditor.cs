/*
 * Drives a modal editor for one purchase specification line: it decides which view sections are
 * visible from the classifier code, drug flag, law and publication date, keeps the total cost in
 * step with quantity and unit price, and adds form warnings before save. The constructor stores
 * the collaborators and attaches a few handlers. OnViewShown does the first visibility pass and
 * attaches the remaining handlers. BeforeFillView and BeforeFillObject prepare the entity and view
 * around the base class's mapping. ExtraValidation merges several validators' results. Most
 * handlers end in UpdateLayout, so the layout is rebuilt from current view state after each
 * relevant change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Validators;
using Costs.Eis.FZ44;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.UIMappings;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Domain.Характеристики;
using Costs.Domain.ЛекарственныеПрепараты;

namespace Costs.Presentation.Presenters.Editors
{
	public class СпецификацияЗакупкиEditor : ModalEditorPresenter<СпецификацияЗакупки>
	{
		private readonly IСпецификацияЗакупкиEditView view;
		private readonly IDataSource<DateTime?> датаПубликацииProvider;
		private readonly Func<PresenterId, КлассификаторPresenter> окпд2PresenterCreator;
		private readonly Func<PresenterId, КлассификаторPresenter> ктруPresenterCreator;
		private readonly IПоискКТРУService поискКтруService;
		private readonly IОкпд2Service окпд2Service;
		private readonly IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider;
		private readonly КТРУОКПДChecker ктруОкпдChecker;
		/// <summary>
		/// Evaluated on every call, so the trademark section follows the current purchase rather
		/// than the state at construction.
		/// </summary>
		private readonly Func<bool> _isSimpleЕп;
		/// <summary>
		/// Gets the code text, the classifier kind and the law; a null result is treated like false
		/// by ОпределитьЭтоЛп.
		/// </summary>
		private readonly Func<string, КлассификаторКода, Закон?, bool?> признакЛекарстваProvider;
		private readonly ЕдиницаИзмеренияDataSourceProvider единицаИзмеренияDataSourceProvider;
		private readonly IDataSource<bool> невозможноОпределитьКоличествоValueProvider;
		private readonly IModuleSettings moduleSettings;
		private readonly СпособЗакупки способЗакупки;
		private Func<СпецификацияЗакупкиValidationContext> _спецификацияЗакупкиValidationContextProvider;
		private Func<Закупка> закупкаProvider;
		/// <summary>
		/// Quantity last used for a cost recalculation; together with oldЦенаЗаЕдиницу it lets the
		/// change handlers skip events that did not alter the value.
		/// </summary>
		private decimal? oldКоличество;
		private decimal? oldЦенаЗаЕдиницу;

		protected override СпецификацияЗакупки CreateEntityOnAddNew()
		{
			return new СпецификацияЗакупки();
		}

		public СпецификацияЗакупкиEditor(
			IСпецификацияЗакупкиEditView view,
			IUIMapper uiMapper,
			IDataSource<DateTime?> датаПубликацииProvider,
			Func<PresenterId, КлассификаторPresenter> окпд2PresenterCreator,
			Func<PresenterId, КлассификаторPresenter> ктруPresenterCreator,
			Func<string, КлассификаторКода, Закон?, bool?> признакЛекарстваProvider,
			ЕдиницаИзмеренияDataSourceProvider единицаИзмеренияDataSourceProvider,
			IDataSource<bool> невозможноОпределитьКоличествоValueProvider,
			Func<Закупка> закупкаProvider,
			СпособЗакупки способЗакупки,
			IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider,
			IModuleSettings moduleSettings,
			IПоискКТРУService поискКтруService,
			IОкпд2Service окпд2Service,
			Func<bool> isSimpleЕп,
			Func<СпецификацияЗакупкиValidationContext> спецификацияЗакупкиValidationContextProvider)
			: base((IEditorViewOk)view, uiMapper)
		{
			this.view = view;
			this.moduleSettings = moduleSettings;
			this.поискКтруService = поискКтруService;
			this.окпд2Service = окпд2Service;
			this.датаПубликацииProvider = датаПубликацииProvider;
			this.окпд2PresenterCreator = окпд2PresenterCreator;
			this.ктруPresenterCreator = ктруPresenterCreator;
			this.признакЛекарстваProvider = признакЛекарстваProvider;
			this.единицаИзмеренияDataSourceProvider = единицаИзмеренияDataSourceProvider;
			this.невозможноОпределитьКоличествоValueProvider = невозможноОпределитьКоличествоValueProvider;
			this.способЗакупки = способЗакупки;
			this.основаниеЗаключенияКонтрактаЕПProvider = основаниеЗаключенияКонтрактаЕПProvider;
			this.закупкаProvider = закупкаProvider;

			// The checker gets a 5-second timeout, while the KTRU lookup in ValidateОкпд2Ктру
			// waits only 1110 ms.
			ктруОкпдChecker = new КТРУОКПДChecker(поискКтруService, TimeSpan.FromSeconds(5), окпд2Service);

			view.Shown += (s, a) => OnViewShown();

			// Order matters: the quantity switch is updated first, then the drug flag is
			// recomputed, and UpdateLayout runs last so it sees the new ЭтоЛп value.
			view.ТипОбъектаЗакупки.ValueChanged += (a, b) =>
			{
				ТипОбъектаЗакупкиChanged();
				ОпределитьЭтоЛп();
				UpdateLayout();
			};

			_isSimpleЕп = isSimpleЕп;

			// Unchecking the drug flag also removes any drugs entered in the view, so hidden drug
			// data is not kept on the line.
			view.ЭтоЛп.ValueChanged += (a, b) =>
			{
				UpdateVisibilities();
				if (!view.ЭтоЛп.Value)
				{
					view.УдалитьЛекарства();
				}
			};

			view.КатегорияРасходов.ValueChanged += (s, e) => КатегорияРасходовValueChanged(e.ValueState.Value);

			_спецификацияЗакупкиValidationContextProvider = спецификацияЗакупкиValidationContextProvider;
		}

		/// <summary>
		/// The checkbox is offered only for ОКПД2 codes, but its value is set for any classifier; a
		/// null from ОпределитьЛпПоКоду becomes false.
		/// </summary>
		private void ОпределитьЭтоЛп()
		{
			var needLp = view.КлассификаторКода.Value == КлассификаторКода.ОКПД2;
			view.SetЭтоЛпVisible(needLp);

			// Assigning ЭтоЛп fires its ValueChanged handler, which refreshes visibilities and may
			// clear drugs.
			var isLp = ОпределитьЛпПоКоду() == true;
			view.ЭтоЛп.Value = isLp;
		}

		private void ОпределитьЭтоМедИзд()
		{
			var isОкпд = view.КлассификаторКода.Value == КлассификаторКода.ОКПД2;
			// Queries the classification service even when the classifier is КТРУ; only the
			// combined condition controls visibility.
			var isМедИзд = окпд2Service.GetКлассификацияМедИзделия(view.ОКПД2.Value).HasValue;
			view.SetМедИздVisible(isОкпд && isМедИзд);
		}

		private void UpdateLayout()
		{
			// Packaging details need both a selected preparation requiring them and the drug flag
			// being on.
			var показыватьЛекарства = GetПоказыватьЛекарства();

			view.UpdateLayout(
				GetПоказыватьМинимальныеТребования(),
				GetНеобходимоУказатьСведенияОбУпаковке() && показыватьЛекарства,
				показыватьЛекарства,
				GetПоказыватьЛекарства(),
				невозможноОпределитьКоличествоValueProvider.IsValid && невозможноОпределитьКоличествоValueProvider.Value,
				GetПоказыватьТоварныйЗнак(),
				moduleSettings);
		}

		private bool GetПоказыватьЛекарства()
		{
			return view.ЭтоЛп.Value;
		}

		/// <summary>
		/// An attached preparation wins over the code lookup; otherwise the provider decides from
		/// the ОКПД2 or КТРУ code and the purchase law, or passes null when no method is set.
		/// </summary>
		private bool? ОпределитьЛпПоКоду()
		{
			if (view.ЛекарственныйПрепаратContainer.Value?.ЛекарственныйПрепарат != null)
			{
				return true;
			}

			return признакЛекарстваProvider(
				view.GetОкпд2OrКтруCode(),
				view.КлассификаторКода.Value,
				способЗакупки?.Закон);
		}

		private bool GetПоказыватьТоварныйЗнак()
		{
			// Shown only for goods, outside a simple single-supplier purchase, and only when the
			// line is not a drug.
			return
				!_isSimpleЕп() &&
				!view.ЭтоЛп.Value &&
				view.ТипОбъектаЗакупки.Value == ТипОбъектаЗакупки.Товар;
		}

		private bool GetПоказыватьХарактеристики()
		{
			return !view.ЭтоЛп.Value;
		}

		/// <summary>
		/// An invalid or empty container yields false rather than an exception.
		/// </summary>
		private bool GetНеобходимоУказатьСведенияОбУпаковке()
		{
			if (view.ЛекарственныйПрепаратContainer.IsValid)
			{
				return view.ЛекарственныйПрепаратContainer.Value?.НеобходимоУказатьСведенияОбУпаковке ?? false;
			}
			return false;
		}

		/// <summary>
		/// Decision chain, first match wins: drug line → false; КТРУ code → false; publication date
		/// before the 13.3.3 schema → true; law 223 without a direct contract → false; otherwise
		/// true. Example: ОКПД2, not a drug, published after the schema date, law 44 → true.
		/// </summary>
		private bool GetПоказыватьМинимальныеТребования()
		{
			if (!GetПоказыватьХарактеристики())
			{
				return false;
			}

			if (view.КлассификаторКода.Value == КлассификаторКода.КТРУ)
			{
				return false;
			}

			// A null publication date makes this lifted comparison false, so the later rules
			// decide.
			if (датаПубликацииProvider.Value < EisXsd44Info.Xsd_13_3_3_publication)
			{
				return true;
			}

			var isПрямойДоговор = ЕдинственныйПоставщикHelper.IsПрямойДоговор(закупкаProvider());
			if (способЗакупки?.Закон == Закон.ФЗ_223 && !isПрямойДоговор)
			{
				return false;
			}

			return true;
		}

		private bool GetВыбранЛекарственныйПрепарат()
		{
			if (view.ЛекарственныйПрепаратContainer.IsValid)
			{
				return view.ЛекарственныйПрепаратContainer.Value?.ЛекарственныйПрепарат != null;
			}
			return false;
		}

		private void КлассификаторКода_ValueChanged(object sender, ValueEventArgs<КлассификаторКода> e)
		{
			UpdateVisibilities();
		}

		private void ТипОбъектаЗакупкиChanged()
		{
			ПереключательКоличества();
		}

		/// <summary>
		/// When the whole purchase has an undeterminable quantity, every quantity field is cleared
		/// and hidden; otherwise the quantity-as-text switch appears only for works or services
		/// outside law 44.
		/// </summary>
		private void ПереключательКоличества()
		{
			if (закупкаProvider().НевозможноОпределитьКоличество)
			{
				view.ОчиститьИСкрытьВсеКоличество();
			}
			else
			{
				view.SetПереключательКоличествоТекстомVisible(
					способЗакупки?.Закон != Закон.ФЗ_44 &&
					view.ТипОбъектаЗакупки.IsValid && (
						view.ТипОбъектаЗакупки.Value == ТипОбъектаЗакупки.Работа
						|| view.ТипОбъектаЗакупки.Value == ТипОбъектаЗакупки.Услуга)
					);
			}
		}

		/// <summary>
		/// ОпределитьЭтоМедИзд runs first, and UpdateLayout runs last so the layout reflects every
		/// visibility change made before it.
		/// </summary>
		private void UpdateVisibilities()
		{
			ОпределитьЭтоМедИзд();

			UpdateХарактеристикиDialogVisibility();
			UpdateОбоснованиеТекстовыхХарактеристикVisibility();
			UpdateLayout();
		}

		private void UpdateХарактеристикиDialogVisibility()
		{
			// The characteristics dialog and the minimum-requirements block are mutually
			// exclusive; neither appears for a drug line.
			var минТребования = GetПоказыватьМинимальныеТребования();
			view.SetХарактеристикиVisible(!минТребования && GetПоказыватьХарактеристики());
		}

		private void UpdateОбоснованиеТекстовыхХарактеристикVisibility()
		{
			// An invalid characteristics value is passed on as null; the justification field
			// appears only for КТРУ codes with at least one characteristic not taken from the
			// reference.
			var visible = view.КлассификаторКода.IsValid &&
						  view.КлассификаторКода.Value == КлассификаторКода.КТРУ &&
						  (view.Характеристики.IsValid ? view.Характеристики.Value : null).WithEnumerable().Where(x => !x.ИзСправочника).Any();
			view.SetОбоснованиеТекстовыхХарактеристикVisible(visible);
		}

		private void ЛекарственныйПрепаратContainer_ValueChanged(object sender, ValueEventArgs<ЛекарственныйПрепаратContainer4Извещение> e)
		{
			UpdateЕдиницаИзмеренияDataSource();

			UpdateLayout();
		}

		private void UpdateЕдиницаИзмеренияDataSource()
		{
			// The same flag is passed for both provider arguments.
			var выбранЛекарственныйПрепарат = GetВыбранЛекарственныйПрепарат();
			view.UpdateЕдиницаИзмеренияDataSource(единицаИзмеренияDataSourceProvider(выбранЛекарственныйПрепарат, выбранЛекарственныйПрепарат));
		}

		/// <summary>
		/// Shared by the ОКПД2 and КТРУ handlers: the drug flag is recomputed first because the
		/// unit list and layout depend on it, and the description is overwritten from the catalog.
		/// </summary>
		private void ОкпдOrКтруValueChanged()
		{
			ОпределитьЭтоЛп();

			UpdateЕдиницаИзмеренияDataSource();
			UpdateLayout();
			UpdateVisibilities();
			SetОписаниеИзКТРУ(false);
		}


		/// <summary>
		/// With толькоЕслиПустое false the catalog description replaces the user's text; with true
		/// it fills only an empty description. Blank descriptions or the literal "???" are never
		/// copied.
		/// </summary>
		private void SetОписаниеИзКТРУ(bool толькоЕслиПустое)
		{
			if (view.КлассификаторКода.IsValid)
			{
				if (view.КлассификаторКода.Value == КлассификаторКода.КТРУ)
				{
					var описаниеИзКТРУ = view.GetОписаниеКлассификатора();
					if (!string.IsNullOrWhiteSpace(описаниеИзКТРУ) && описаниеИзКТРУ != "???")
					{
						if (!толькоЕслиПустое || string.IsNullOrWhiteSpace(view.Описание.Value))
						{
							view.Описание.Value = описаниеИзКТРУ;
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs once the view is displayed: the initial visibility pass comes before the remaining
		/// handlers are attached, and the cost check and layout refresh run last.
		/// </summary>
		private void OnViewShown()
		{
			UpdateVisibilities();
			view.НеобходимоУказатьСведенияОбУпаковкеChanged += (s, a) => UpdateLayout();
			ПереключательКоличества();

			view.ЛекарственныйПрепаратContainer.ValueChanged += ЛекарственныйПрепаратContainer_ValueChanged;
			// Recalculates only when the quantity differs from the value last used, or when the
			// sum is still zero so an unchanged value can fill an empty total.
			view.Количество.ValueChanged += (_, __) =>
			{
				var oldВалue = view.Количество.Value;
				if (oldВалue != oldКоличество || view.Сумма.Value == decimal.Zero)
				{
					SetСтоимостьИКоличество();
				}
			};
			view.ЦенаЗаЕдиницу.ValueChanged += (_, __) =>
			{
				var oldВалue = view.ЦенаЗаЕдиницу.Value;
				if (oldВалue != oldЦенаЗаЕдиницу || view.Сумма.Value == decimal.Zero)
				{
					SetСтоимостьИКоличество();
				}
			};

			// Baseline values for the change handlers above; without them the first edit would
			// always count as a change.
			oldКоличество = view.Количество.Value;
			oldЦенаЗаЕдиницу = view.ЦенаЗаЕдиницу.Value;
			view.Сумма.ValueChanged += (_, __) => ValidateСтоимость();

			view.Характеристики.ValueChanged += (s, a) => UpdateОбоснованиеТекстовыхХарактеристикVisibility();

			view.КлассификаторКода.ValueChanged += КлассификаторКода_ValueChanged;
			view.ОКПД2.ValueChanged += (s, a) => ОкпдOrКтруValueChanged();

			GetГодПубликации();
			view.SetКодPresenterCreators(окпд2PresenterCreator, ктруPresenterCreator);
			view.ЕдиницаИзмерения.ValueChanged += (s, a) => UpdateLayout();
			view.ЛекарственныйПрепаратContainer.ValueChanged += (s, a) => UpdateLayout();

			view.SetМедИзделиеIcon(view.МедИзделие.Value == МедИзделиеEnum.МедИзделие);

			// Both ValueSet and ValueChanged refresh the icon.
			view.МедИзделие.ValueSet += (s, e) => view.SetМедИзделиеIcon(view.МедИзделие.Value == МедИзделиеEnum.МедИзделие);
			view.МедИзделие.ValueChanged += (s, e) => view.SetМедИзделиеIcon(view.МедИзделие.Value == МедИзделиеEnum.МедИзделие);

			view.КТРУ.ValueChanged += (a, b) => ОкпдOrКтруValueChanged();
			// On show, the catalog description is applied only when the user's description is
			// empty.
			SetОписаниеИзКТРУ(true);

			ValidateСтоимость();
			UpdateLayout();
		}

		private int GetГодПубликации()
		{
			if (датаПубликацииProvider.IsValid)
			{
				return датаПубликацииProvider.Value?.Year ?? DateTime.Now.Year;
			}
			return DateTime.Now.Year;
		}

		/// <summary>
		/// Only one quantity form is kept before the base class copies view values into the entity:
		/// numeric when using text is reset, and vice versa.
		/// </summary>
		protected override void BeforeFillObject()
		{
			if (view.ИспользоватьКоличествоТекстом.IsValid)
			{
				if (view.ИспользоватьКоличествоТекстом.Value)
				{
					//Если указали колчичество текстом то очищаем цифровое значение, иначе все пляшет
					view.Количество.ResetToDefault();
				}
				else
				{
					view.КоличествоТекстом.ResetToDefault();
				}
			}
			// With an undeterminable quantity the cost is recomputed here, which also nulls the
			// numeric quantity.
			if (невозможноОпределитьКоличествоValueProvider.Value)
			{
				SetСтоимостьИКоличество();
			}
			base.BeforeFillObject();
		}

		protected override bool BeforeFillView(СпецификацияЗакупки entity)
		{
			// Links the entity to the current purchase and copies the purchase-level quantity flag
			// into both entity and view before base mapping.
			entity.PropagateAncestors(закупкаProvider());
			entity.НевозможноОпределитьКоличество = невозможноОпределитьКоличествоValueProvider.Value;
			view.НевозможноОпределитьКоличество.Value = невозможноОпределитьКоличествоValueProvider.Value;
			var isЛп = entity.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат != null;
			// Hidden whenever the entity uses КТРУ; the checkbox is set from whether a preparation
			// is attached, not from the code.
			view.SetЭтоЛпVisible(!entity.ИспользуетсяКТРУ);
			view.ЭтоЛп.Value = isЛп;
			return base.BeforeFillView(entity);
		}

		/// <summary>
		/// Clears quantity first when it cannot be determined, so the calculation uses price alone.
		/// An overflow stores a zero sum, then the baselines are updated and the warning is
		/// refreshed.
		/// </summary>
		private void SetСтоимостьИКоличество()
		{
			if (невозможноОпределитьКоличествоValueProvider.Value)
			{
				view.Количество.Value = null;
			}

			if (CanCalculateСтоимость())
			{
				try
				{
					view.Сумма.Value = CalculateСтоимость();
				}
				catch (OverflowException)
				{
					view.Сумма.Value = 0M;
				}
			}

			oldКоличество = view.Количество.Value;
			oldЦенаЗаЕдиницу = view.ЦенаЗаЕдиницу.Value;

			ValidateСтоимость();
		}

		/// <summary>
		/// Precondition for CalculateСтоимость: only unit price is required when quantity is
		/// undeterminable; otherwise both values must be valid and non-null.
		/// </summary>
		private bool CanCalculateСтоимость()
		{
			if (невозможноОпределитьКоличествоValueProvider.Value)
			{
				return view.ЦенаЗаЕдиницу.IsValid && view.ЦенаЗаЕдиницу.Value != null;
			}
			else
			{
				return
					view.Количество.IsValid &&
					view.ЦенаЗаЕдиницу.IsValid &&
					view.Количество.Value != null &&
					view.ЦенаЗаЕдиницу.Value != null;
			}
		}

		/// <summary>
		/// Throws if called without the CanCalculateСтоимость check; the rounding mode is passed
		/// through to the shared domain calculation, and quantity may be null in the undeterminable
		/// case.
		/// </summary>
		private decimal CalculateСтоимость(MidpointRounding midpointRounding = MidpointRounding.AwayFromZero)
		{
			if (!CanCalculateСтоимость())
			{
				throw new InvalidProgramException("Перед вызовом проверить CanCalculateСтоимость");
			}

			return СпецификацияBase.CalculateСтоимость(невозможноОпределитьКоличествоValueProvider.Value, view.ЦенаЗаЕдиницу.Value.Value, view.Количество.Value, midpointRounding);
		}

		/// <summary>
		/// The warning never shows for undeterminable quantity or incomplete input. An overflow
		/// shows it. If the two rounding modes give different totals, a sum equal to either one
		/// hides the warning; only a sum matching neither shows it.
		/// </summary>
		private void ValidateСтоимость()
		{
			if (невозможноОпределитьКоличествоValueProvider.Value || !CanCalculateСтоимость())
			{
				HideСтоимостьWarning();
				return;
			}

			decimal вычисленнаяСтоимость;
			try
			{
				вычисленнаяСтоимость = CalculateСтоимость();
			}
			catch (OverflowException)
			{
				ShowСтоимостьWarning();
				return;
			}
			// An invalid sum hides the warning rather than comparing.
			if (view.Сумма.IsValid && view.Сумма.Value != вычисленнаяСтоимость)
			{
				if (view.Сумма.Value != CalculateСтоимость(MidpointRounding.ToEven))
				{
					ShowСтоимостьWarning();
				}
				else
				{
					HideСтоимостьWarning();
				}
			}
			else
			{
				HideСтоимостьWarning();
			}
		}

		private void HideСтоимостьWarning()
		{
			view.СтоимостьWarningVisible = false;
		}

		private void ShowСтоимостьWarning()
		{
			view.СтоимостьWarningVisible = true;
		}

		/// <summary>
		/// Auto-fills ОКПД2 from the expense category only when a category is chosen, no code is
		/// entered yet and the classifier is ОКПД2, so existing codes are never overwritten.
		/// </summary>
		private void КатегорияРасходовValueChanged(КатегорияРасходов категорияРасходов)
		{
			if (категорияРасходов == null
				|| !string.IsNullOrEmpty(view.GetОкпд2OrКтруCode())
				|| view.КлассификаторКода.Value != КлассификаторКода.ОКПД2)
			{
				return;
			}

			view.ОКПД2.Value = категорияРасходов.ОКПД2;
		}

		/// <summary>
		/// Filters by source: reference characteristics when showRef, manual ones when showManual.
		/// Example: three matching items give a count line, then "1) a   2) b   3) c" joined with
		/// three spaces, using each item's ToString.
		/// </summary>
		public static string GetОписаниеХарактеристик(ICollection<ХарактеристикаОбъектаЗакупки> все, bool showManual, bool showRef)
		{
			ICollection<ХарактеристикаОбъектаЗакупки> показываемые = все
				.Where(x => x.ИзСправочника && showRef || !x.ИзСправочника && showManual)
				.ToArray();
			if (показываемые == null || показываемые.Count == 0)
			{
				return "Характеристик нет";
			}
			return
				$"Всего характеристик: {показываемые.Count}\r\n"
				+ string.Join("   ", показываемые.Select((x, i) => $"{i + 1}) {x}"));
		}

		/// <summary>
		/// Collects warnings from the code check, the single-supplier basis check and the
		/// characteristics validator, then adds drug packaging, outdated refinement code and КТРУ
		/// justification warnings.
		/// </summary>
		protected override ValidationResult ExtraValidation(СпецификацияЗакупки entity)
		{
			var res = base.ExtraValidation(entity);
			res.AddFromAnotherValidationResult(ValidateОкпд2Ктру(entity));
			res.AddFromAnotherValidationResult(ValidateОкпд2КтруПоОснованиюЗаключения(entity));
			res.AddFromAnotherValidationResult(ValidateХарактеристики(entity), "");
			// A zero in either packaging count makes the product zero and triggers the warning.
			if (entity.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат != null
				&& entity.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке
				&& entity.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.КолвоУпаковкиПервичное * entity.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.КолвоУпаковкиВторичное == 0)
			{
				res.AddWarning("Необходимо выбрать лекарственный препарат, который содержит ненулевые сведения о количестве в первичной и потребительской упаковках. Для этого выберите лек.препарат из справочника, установив галку \"Вывести сведения о торговых наименованиях\"");
			}

			// The refinement code must be in the service's actual code list.
			if (!string.IsNullOrEmpty(entity.УточнениеОКПД2) && !окпд2Service.Actual.Contains(entity.УточнениеОКПД2))
			{
				res.AddWarning("Выбран неактуальный уточняющий код ОКПД2");
			}

			var спецификацияЗакупки = (СпецификацияЗакупки)entity;
			if (спецификацияЗакупки.ИспользуетсяКТРУ)
			{
				var isAnyСпецификацияНаХарактеристике = спецификацияЗакупки.Характеристики
					.Any(h => !h.ИзСправочника);

				var isAnyСпецификацияСДопХарактеристикой = спецификацияЗакупки.Характеристики
					.Any(h => h.ИзСправочника);

				var isОбоснованиеТекстовыхХарактеристикNullOrEmpty = string.IsNullOrWhiteSpace(спецификацияЗакупки.ОбоснованиеТекстовыхХарактеристик);

				// Needs both manual and reference characteristics plus an empty justification; the
				// message is prefixed with the description cut to 100 characters.
				if (isAnyСпецификацияНаХарактеристике &&
					isAnyСпецификацияСДопХарактеристикой &&
					isОбоснованиеТекстовыхХарактеристикNullOrEmpty)
				{
					res.AddWarning(string.Format("{0}Указаны доп. характеристики, но не заполнено поле \"Обоснование включения дополнительной информации в сведения о ТРУ\"", спецификацияЗакупки.Описание.TrimLength(100)));
				}
			}

			return res;
		}

		/// <summary>
		/// Runs the characteristics validator in form mode with a fresh context from the provider
		/// and flattens all per-entity items into one list.
		/// </summary>
		private IEnumerable<ValidationResult.ValidationResultItem> ValidateХарактеристики(СпецификацияЗакупки спецификацияЗакупки)
		{
			return new ХарактеристикиТруValidator(ValidationPurpose.FormValidation, false)
				.Validate(спецификацияЗакупки, _спецификацияЗакупкиValidationContextProvider())
				.EntitiesValidationResults
				.SelectMany(x => x.ValidationResult.Items);
		}

		/// <summary>
		/// For КТРУ the catalog lookup runs on a task with a 1110 ms wait. If it times out, no
		/// warning is added and the continuation only reads the fault. For ОКПД2 the checker
		/// reports whether the code is already covered by the catalog.
		/// </summary>
		private ValidationResult ValidateОкпд2Ктру(СпецификацияЗакупки entity)
		{
			var x = new ValidationResult();
			if (entity.ИспользуетсяКТРУ)
			{
				var task = new System.Threading.Tasks.Task<КТРУ>(() =>
				{
					return поискКтруService.FindFullКтру(entity.КТРУ);
				});
				task.Start();
				var safeResult = task.Wait(1110);
				if (safeResult)
				{
					if (task.Result == null)
					{
						x.AddWarningFormat("Код КТРУ '{0}' не найден в актуальном справочнике", entity.КТРУ);
					}
					else
					{
						if (task.Result.ЯвляетсяШаблоном)
						{
							x.AddWarning("Необходимо детализировать код КТРУ: выберите из каталога позиции, для которых в столбце Укрупненная стоит значение \"нет\"");
						}

						var количестваПредлагаемыхЕдиницИзмерения = task.Result.ЕдиницаИзмеренияList.WithEnumerable().Count();
						// Zero catalog units → no check; one → warn if the entered unit differs;
						// several → warn unless the entered unit is among them, listing them
						// separated by "; ".
						switch (количестваПредлагаемыхЕдиницИзмерения)
						{
							case 0:
								break;
							case 1:
								if (!Equals(task.Result.ЕдиницаИзмеренияList[0], entity.ЕдиницаИзмерения))
								{
									x.AddWarning("Указанная единица измерения отличается от значения в каталоге и будет заменена в ЕИС на единицу измерения из каталога");
								}
								break;
							default:
								if (!task.Result.ЕдиницаИзмеренияList.Contains(entity.ЕдиницаИзмерения))
								{
									x.AddWarningFormat("Указанная единица измерения не допустима для выбранной позиции каталога. Измените значение единицы измерения на одно из следующих: {0}", task.Result.ЕдиницаИзмеренияList.Select(e => e.ToString()).Join("; "));
								}
								break;
						}
					}
				}
				else
				{
					task.ContinueWith(t =>
					{
						var readException = t.Exception;
					}, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
				}
			}
			else if (entity.ИспользуетсяОКПД2 && !string.IsNullOrWhiteSpace(entity.ОКПД))
			{
				var code = entity.ОКПД.Trim();
				var validationResult = ктруОкпдChecker.ValidateКодыОкпд2ВКтру(code.AsEnumerable());
				IList<КТРУ> ктрусOfOkpd2 = null;
				if (validationResult.ОкпдsWithКтру.TryGetValue(code, out ктрусOfOkpd2))
				{
					// An exact ОКПД match in the catalog takes priority; otherwise the first
					// related catalog entry's code is quoted.
					if (ктрусOfOkpd2.Any(k => k.КодОКПД == code))
					{
						x.AddWarning("Выбранный код ОКПД2 (" + code + ") уже содержится в Каталоге товаров, работ, услуг. Выполните поиск объекта закупки в Каталоге");
					}
					else if (ктрусOfOkpd2.Any())
					{
						x.AddWarning("Код ОКПД2 (" + ктрусOfOkpd2.First().КодОКПД + ") уже содержится в Каталоге товаров, работ, услуг. Выполните поиск объекта закупки в Каталоге");
					}
				}

				// Lookup failures produce a separate warning, and a check failure can appear
				// alongside the match warnings above.
				if (validationResult.ОкпдsCheckFailed.Any())
				{
					x.AddWarning("Не удалось проверить выбранные коды ОКПД на наличие в каталоге товаров, работ, услуг. Проверьте подключение к Интернет");
				}
			}
			return x;
		}

		/// <summary>
		/// Without a valid single-supplier basis, only the classifier rules for the purchase method
		/// are checked; otherwise the entity validates against both the method and the basis.
		/// </summary>
		private ValidationResult ValidateОкпд2КтруПоОснованиюЗаключения(СпецификацияЗакупки entity)
		{
			if (!основаниеЗаключенияКонтрактаЕПProvider.IsValid)
			{
				return КлассификаторКодаValidationHelper.ValidateForSave(entity, способЗакупки);
			}
			return entity.Validate(способЗакупки, основаниеЗаключенияКонтрактаЕПProvider.Value);
		}
	}
}
