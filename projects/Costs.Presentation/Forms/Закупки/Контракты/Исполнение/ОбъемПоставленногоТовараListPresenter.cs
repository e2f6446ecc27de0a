/*
 * Presents the list of delivered-goods volumes for a delivery document, converting each entity to
 * a row view model matched to its contract specification. Add, add-on-base, edit and view each
 * open a fresh ОбъемПоставкиForm. OnПолнаяПоставка can refill the list with whatever each
 * specification still has undelivered. The injected providers are delegates, so data is read when
 * it is used, not when the presenter is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	public class ОбъемПоставленногоТовараListPresenter : EditableListWithViewModelDataSource<ОбъемПоставленногоТовара, ОбъемПоставленногоТовараListItemViewModel>
	{
		private readonly ОбъемПоставленногоТовараListControl view;

		internal Func<IEnumerable<СпецификацияКонтракта>> спецификацииProvider;
		internal Func<Контракт> КонтрактProvider;
		private Func<СпособЗакупки> способЗакупкиFunc;
		private Func<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаFunc;
		private Func<ДокументОПоставке> документОПоставкеProvider;
		private readonly Func<bool> известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider;
		private IMessageView messageView;
		private OkeiService okeiService;
		private readonly Func<IList<Страна>> всеСтраныProvider;
		private readonly Func<ICollection<ИнформацияОбИсполнении>> информацияОбИсполненииDataSource;
		private readonly Func<IEnumerable<ДокументОПоставке>> getТолькоЧтоСозданныеПоставки;

		/// <summary>
		/// Evaluated on each access, so it always reflects the document the provider currently
		/// returns.
		/// </summary>
		internal ДокументОПоставке ДокументОПоставке => документОПоставкеProvider();

		public ОбъемПоставленногоТовараListPresenter(
			ОбъемПоставленногоТовараListControl view,
			Func<IEnumerable<СпецификацияКонтракта>> спецификацииProvider,
			Func<Контракт> контрактProvider,
			Func<bool> известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,
			Func<ДокументОПоставке> документОПоставкеProvider,
			IMessageView messageView,
			IDataSource<СпособЗакупки> способЗакупкиProvider,
			IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаProvider,
			Func<ICollection<ИнформацияОбИсполнении>> информацияОбИсполненииDataSource,
			Func<IEnumerable<ДокументОПоставке>> getТолькоЧтоСозданныеПоставки,
			OkeiService okeiService,
			Func<IList<Страна>> всеСтраныProvider
			) : base(view, true)
		{
			this.view = view;
			view.Presenter = this;
			this.спецификацииProvider = спецификацииProvider;
			this.КонтрактProvider = контрактProvider;
			this.известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider = известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider;
			this.документОПоставкеProvider = документОПоставкеProvider;
			this.messageView = messageView;

			// The two data sources are read through these lambdas, so each new editor form gets
			// their values as of its creation.
			способЗакупкиFunc = () => способЗакупкиProvider.Value;
			основаниеЗаключенияКонтрактаFunc = () => основаниеЗаключенияКонтрактаProvider.Value;

			this.информацияОбИсполненииDataSource = информацияОбИсполненииDataSource;
			this.getТолькоЧтоСозданныеПоставки = getТолькоЧтоСозданныеПоставки;

			this.okeiService = okeiService;
			this.всеСтраныProvider = всеСтраныProvider;
		}

		private ОбъемПоставкиForm CreateEditorForm()
		{
			// The current rows reach the form as a lambda that is evaluated when the form calls
			// it; the other arguments are evaluated once here.
			return new ОбъемПоставкиForm(
				спецификацииProvider,
				() => GetValue().Select(x => ToEntity(x)).ToList(),
				способЗакупкиFunc(),
				основаниеЗаключенияКонтрактаFunc(),
				информацияОбИсполненииDataSource,
				getТолькоЧтоСозданныеПоставки(),
				известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider(),
				messageView,
				okeiService,
				всеСтраныProvider()
				);
		}

		#region Method helpers

		protected override ОбъемПоставленногоТовара AddNewEntity()
		{
			return CreateEditorForm()
				.StartAdd();
		}

		protected override ОбъемПоставленногоТовара AddEntityOnBase(ОбъемПоставленногоТовара entity)
		{
			return CreateEditorForm()
				.StartAddOnBase(entity);
		}

		protected override ОбъемПоставленногоТовара StartEditEntity(ОбъемПоставленногоТовара entity)
		{
			return CreateEditorForm()
					.StartEdit(entity);
		}

		protected override void StartViewEntity(ОбъемПоставленногоТовара entity)
		{
			CreateEditorForm()
				.StartView(entity);
		}

		#endregion

		/// <summary>
		/// For each specification whose sum exceeds what the contract already counts as delivered
		/// for this document, builds a volume covering the remainder. It reuses an existing row
		/// with the same specification GUID or creates one. The list is replaced only if some
		/// quantity or sum had to change; otherwise a message says the delivery is already
		/// complete.
		/// </summary>
		internal void OnПолнаяПоставка()
		{
			var объемы = GetValue().Select(x => ToEntity(x)).ToList();
			var новыеОбъемы = new List<ОбъемПоставленногоТовара>();

			Контракт контракт = КонтрактProvider.Invoke();
			bool объемРассчитан = false;

			List<СпецификацияКонтракта> спецификацииСНулевойУпаковкой = new List<СпецификацияКонтракта>();
			foreach (var спец in спецификацииProvider.Invoke())
			{
				var поставленоНаСумму = контракт.СуммаПоставленогоТовара(спец, ДокументОПоставке);
				var количествоПоставщено = контракт.КоличествоПоставленогоТовара(спец, ДокументОПоставке);

				if (спец.Сумма > поставленоНаСумму)
				{
					var объем = объемы.FirstOrDefault(x => x.GuidСпецификации == спец.GUID);
					if (объем == null)
					{
						объем = new ОбъемПоставленногоТовара()
						{
							GuidСпецификации = спец.GUID
						};
					}

					// Country of origin is set only when the specification lists exactly one
					// producing country.
					if (спец.СтраныПроизводителяТовара.Count == 1)
						объем.СтранаПроиcхождения = спец.СтраныПроизводителяТовара.Single().Страна;

					// Remainder is 0 when the quantity cannot be determined, and a null quantity
					// counts as 0; e.g. quantity 100 with 40 delivered gives 60.
					var остатокКоличества = спец.НевозможноОпределитьКоличество
						? 0
						: (спец.Количество ?? 0) - количествоПоставщено;

					if (объем.ОбъемПоставки != остатокКоличества)
					{
						// May switch the volume to counting in packages; the delivered quantity
						// and remainder are then read again before use.
						ЗаполнитьЛпВУпаковкахВОбъемеПоСпецификации(ref объем, спец);

						количествоПоставщено = контракт.КоличествоПоставленогоТовара(спец, ДокументОПоставке);
						остатокКоличества = спец.НевозможноОпределитьКоличество
							? 0
							: (спец.Количество ?? 0) - количествоПоставщено;

						// A missing package size counts as 1. A zero size is also replaced by 1,
						// and the specification is noted for the message below. E.g. a remainder
						// of 60 with 10 per package gives ОбъемПоставки 6.
						var количествоВУпаковке = объем.КоличествоВУпаковке ?? 1;
						if (количествоВУпаковке == 0)
						{
							количествоВУпаковке = 1;
							спецификацииСНулевойУпаковкой.Add(спец);
						}

						объем.ОбъемПоставки = остатокКоличества / количествоВУпаковке;
						объемРассчитан = true;
					}

					// The sum is checked and set independently of the quantity; either one
					// differing marks the list as recalculated.
					var остатокСуммы = спец.Сумма - поставленоНаСумму;

					if (объем.ПоставленоНаСумму != остатокСуммы)
					{
						ЗаполнитьЛпВУпаковкахВОбъемеПоСпецификации(ref объем, спец);

						поставленоНаСумму = контракт.СуммаПоставленогоТовара(спец, ДокументОПоставке);
						остатокСуммы = спец.Сумма - поставленоНаСумму;

						объем.ПоставленоНаСумму = остатокСуммы;
						объемРассчитан = true;
					}


					// Every specification with an undelivered sum is added, even when its volume
					// already matched.
					новыеОбъемы.Add(объем);
				}
			}

			if (объемРассчитан)
			{
				// Replaces the whole list, so rows for specifications with nothing left to deliver
				// are dropped.
				DataSource.Value = новыеОбъемы.Select(x => ToViewModel(x)).ToList();

				if (спецификацииСНулевойУпаковкой.Any())
				{
					// Each affected specification's inline description is cut with TrimLength(20)
					// and quoted. The ending of the word for specification changes between one and
					// several.
					string наименования =
						String.Join(
							", ",
							спецификацииСНулевойУпаковкой.Select(x => "\"" + x.ОписаниеInline.TrimLength(20) + "\""));
					string наименоваников = спецификацииСНулевойУпаковкой.Count == 1 ? "и" : "й";
					messageView.Info($"Для спецификаци{наименоваников} {наименования}" +
						$" количество в упаковке было взято за 1, так как в сведениях об упаковке в карточке лек.препарата было указано значение 0");
				}
			}
			else
				messageView.Info("Поставка уже занесена полностью");
		}

		/// <summary>
		/// Applies only when the specification's unit is not the package unit. It marks the volume
		/// as counted in packages and takes the package size from the specification, defaulting to
		/// 1.
		/// </summary>
		private void ЗаполнитьЛпВУпаковкахВОбъемеПоСпецификации(ref ОбъемПоставленногоТовара объем, СпецификацияКонтракта спец)
		{
			if (!ЕдиницаИзмерения.Упаковка.Equals(спец.ЕдиницаИзмерения))
			{
				объем.КоличествоВУпаковках = true;
				объем.КоличествоВУпаковке = спец.GetFinalPackagingQuantity() ?? 1m;
			}
		}

		#region Convertation

		protected override ОбъемПоставленногоТовараListItemViewModel ToViewModel(ОбъемПоставленногоТовара объемПоставленногоТовара)
		{
			// The row is matched to its specification by СоответствуетСпецификацииПоGuid; if none
			// matches, the view model gets null.
			var спец = спецификацииProvider.Invoke().FirstOrDefault(объемПоставленногоТовара.СоответствуетСпецификацииПоGuid);
			return new ОбъемПоставленногоТовараListItemViewModel(объемПоставленногоТовара, спец, известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider());
		}

		protected override ОбъемПоставленногоТовара ToEntity(ОбъемПоставленногоТовараListItemViewModel viewModel)
		{
			return viewModel.GetEntity();
		}
		#endregion

		protected override IList<ОбъемПоставленногоТовараListItemViewModel> RequestDeleteSeveral()
		{
			// The view chooses which of the current rows to delete.
			return view.RequestDeleteSeveral(GetValue());
		}
	}
}
