/*
 * Converts payment detail rows between domain ОплатаДетализация objects and the grid rows held by
 * ДетализацияОплатыVmController. The constructor loads every ИФ, подразделение, КБК and статья
 * once into dictionaries and fills the grid's combo lists, narrowing them to what the contract
 * payment plans use. DataSource's setter merges incoming details through Refine before building
 * rows, and its getter turns rows back into details. ИФ and Подразделение are resolved back to
 * entities from those dictionaries, so an ИФ picked later from a dictionary dialog is added to the
 * cache first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Справочники;
using Costs.Domain.ПланыОплат;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using MoreLinq;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Domain.Контракты.Исполнение;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Оплата.VmEditors.Детализация 
{
	internal class ДеталиОплатыController
	{
		private readonly ДетализацияОплатыVmController _детализацияОплатыVmController;
		private readonly IКбкService _кбкService;
		private readonly IИсточникФинансированияService _источникФинансированияService;
		private readonly IПодразделениеService _подразделениеService;
		private readonly IСтатьяService _статьяService;
		private readonly ICollection<ПланОплатыКонтракта> _планыОплаты;
		private readonly Func<IDictionaryPresenter<КБК>> _кбкDicCreator;
		private readonly Func<IDictionaryPresenter<Статья>> _статьяDicCreator;
		private readonly Func<IDictionaryPresenter<ИсточникФинансирования>> _ифDicCreator;
		private readonly СтатьяCachedService _статьяCachedService;
		/// <summary>
		/// Keyed by Id. ChooseИФ adds newly picked entries so that FindИФ can still resolve them
		/// when GetДетали runs.
		/// </summary>
		private readonly Dictionary<int, ИсточникФинансирования> _allИфs;
		private readonly Dictionary<string, КБК> _allКбкs;
		private readonly Dictionary<string, Статья> _allСтатьяs;
		private readonly Dictionary<int, Подразделение> _allПодразделениеs;

		public ДеталиОплатыController(
			GridView gridViewДетализация,
			CheckedComboBoxEdit checkedComboBoxEditColumns,
			LayoutControlItem layoutControlItemДетализацияGrid,
			LayoutControlItem layoutControlItemДетализацияBar,
			BarButtonItem barButtonItemУдалитьДеталь,
			BarButtonItem barButtonItemКопироватьДеталь,
			IКбкService кбкService,
			IИсточникФинансированияService источникФинансированияService,
			IПодразделениеService подразделениеService,
			IСтатьяService статьяService,
			ICollection<ПланОплатыКонтракта> планыОплаты,
			Func<decimal> суммаProvider,
			bool hideПодразделение,
			Func<IDictionaryPresenter<КБК>> кбкDicCreator,
			Func<IDictionaryPresenter<Статья>> статьяDicCreator,
			Func<IDictionaryPresenter<ИсточникФинансирования>> ифDicCreator,
			СтатьяCachedService статьяCachedService)
		{
			// суммаProvider is not kept here; it is only handed to the grid controller below.
			if (суммаProvider == null)
				throw new ArgumentNullException(nameof(суммаProvider));
			_кбкDicCreator = кбкDicCreator ?? throw new ArgumentNullException(nameof(кбкDicCreator));
			_статьяDicCreator = статьяDicCreator ?? throw new ArgumentNullException(nameof(статьяDicCreator));
			_ифDicCreator = ифDicCreator ?? throw new ArgumentNullException(nameof(ифDicCreator));
			_статьяCachedService = статьяCachedService;
			if (gridViewДетализация == null)
				throw new ArgumentNullException(nameof(gridViewДетализация));
			if (checkedComboBoxEditColumns == null)
				throw new ArgumentNullException(nameof(checkedComboBoxEditColumns));
			if (layoutControlItemДетализацияGrid == null)
				throw new ArgumentNullException(nameof(layoutControlItemДетализацияGrid));
			if (layoutControlItemДетализацияBar == null)
				throw new ArgumentNullException(nameof(layoutControlItemДетализацияBar));
			if (barButtonItemУдалитьДеталь == null)
				throw new ArgumentNullException(nameof(barButtonItemУдалитьДеталь));
			if (barButtonItemКопироватьДеталь == null)
				throw new ArgumentNullException(nameof(barButtonItemКопироватьДеталь));

			_кбкService = кбкService ?? throw new ArgumentNullException(nameof(кбкService));
			_источникФинансированияService = источникФинансированияService ?? throw new ArgumentNullException(nameof(источникФинансированияService));
			_подразделениеService = подразделениеService ?? throw new ArgumentNullException(nameof(подразделениеService));
			_статьяService = статьяService ?? throw new ArgumentNullException(nameof(статьяService));
			_планыОплаты = планыОплаты ?? throw new ArgumentNullException(nameof(планыОплаты));

			// The grid controller owns the view and calls back into ChooseFromDictionary when the
			// user asks to pick a value from a dictionary.
			_детализацияОплатыVmController = new ДетализацияОплатыVmController(
				gridViewДетализация,
				checkedComboBoxEditColumns,
				layoutControlItemДетализацияGrid,
				layoutControlItemДетализацияBar,
				t => ChooseFromDictionary(t),
				barButtonItemУдалитьДеталь,
				barButtonItemКопироватьДеталь,
				суммаProvider,
				hideПодразделение);
			DataSource = new LambdaDataSource<ICollection<ОплатаДетализация>>(GetДетали, SetДетали);

			// ToDictionary throws on a repeated Id, whereas the КБК and Статья lists are first cut
			// to one entry per Код (DistinctBy keeps the first).
			_allИфs = _источникФинансированияService.GetAll().ToDictionary(x => x.Id);
			_allПодразделениеs = _подразделениеService.GetAll().ToDictionary(x => x.Id);
			_allКбкs = _кбкService.GetAll().DistinctBy(x => x.Код).ToDictionary(x => x.Код);
			_allСтатьяs = _статьяService.GetAll().DistinctBy(x => x.Код).ToDictionary(x => x.Код);

			// Runs last because it reads the dictionaries filled just above.
			FillCombos();
		}

		public IDataSource<ICollection<ОплатаДетализация>> DataSource { get; }

		public void AdjustСуммаОплаты()
		{
			_детализацияОплатыVmController.AdjustСуммаОплаты();
		}

		/// <summary>
		/// Only fields whose candidate list has exactly one entry are pre-filled. For example, one
		/// КБК and three статьи set КБК only, and Сумма starts at 0.
		/// </summary>
		public void CreateFirstДеталь(
			List<КБК> кБКs,
			List<Статья> статьяs,
			List<ИсточникФинансирования> источникФинансированияs,
			List<Подразделение> подразделениеs)
		{
			var деталь = new ОплатаДетализация { Сумма = 0 };
			if (кБКs.Count == 1)
				деталь.КБК = кБКs[0].Код;
			if (статьяs.Count == 1)
				деталь.Статья = статьяs[0].Код;
			if (источникФинансированияs.Count == 1)
				деталь.ИФ = источникФинансированияs[0];
			if (подразделениеs.Count == 1)
				деталь.Подразделение = подразделениеs[0];
			// If nothing could be pre-filled, the grid is left untouched.
			if (деталь.IsEmpty())
				return;
			var data = new List<ДетализацияОплатыVm>
				{
					CreateДетальVm(деталь),
				};
			_детализацияОплатыVmController.SetData(data, CalcColumns(data));
		}

		/// <summary>
		/// Any other type, ПодразделениеVm included, gets null and no dialog opens.
		/// </summary>
		private object ChooseFromDictionary(Type t)
		{
			if (t == typeof(КбкVm))
				return ChooseКбк();
			if (t == typeof(СтатьяVm))
				return ChooseСтатья();
			if (t == typeof(ИФVm))
				return ChooseИФ();
			return null;
		}

		/// <summary>
		/// A new dictionary presenter is created per pick and disposed afterwards. A null choice
		/// yields null.
		/// </summary>
		private КбкVm ChooseКбк()
		{
			using (var dicPresenter = _кбкDicCreator())
			{
				var кбк = dicPresenter.RunChoose();
				return кбк == null
				       	? null
				       	: new КбкVm
				       		{
				       			Код = кбк.Код
				       		};
			}
		}

		private СтатьяVm ChooseСтатья()
		{
			using (var dicPresenter = _статьяDicCreator())
			{
				var статья = dicPresenter.RunChoose();
				return статья == null
				       	? null
				       	: new СтатьяVm
				       		{
				       			Код = статья.Код,
				       			Описание = статья.Описание,
				       		};
			}
		}


		private ИФVm ChooseИФ()
		{
			using (var dicPresenter = _ифDicCreator())
			{
				var иф = dicPresenter.RunChoose();
				if (иф == null)
					return null;
				if (!_allИфs.ContainsKey(иф.Id))
					_allИфs.Add(иф.Id, иф);
				return new ИФVm
				       	{
				       		Id = иф.Id,
				       		Наименование = иф.Наименование,
				       	};
			}
		}

		/// <summary>
		/// Builds the ИФ, КБК and Статья lists through dfc and sorts them by name or code.
		/// Подразделения are not filtered by plans.
		/// </summary>
		private void FillCombos()
		{
			var иФs = dfc(_планыОплаты, _allИфs.Values, x => x.ИсточникФинансирования, и => и.Id > 0);
			_детализацияОплатыVmController.SetИФList(
				иФs.Select(x => new ИФVm { Id = x.Id, Наименование = x.Наименование }).OrderBy(x => x.Наименование));

			var кБКs = dfc(_планыОплаты, _allКбкs.Values, x => x.КБК, кбк => кбк.IsValid);
			_детализацияОплатыVmController.SetКбкList(кБКs.Select(x => new КбкVm { Код = x.Код }).OrderBy(x => x.Код));

			var статьяs = dfc(_планыОплаты, _allСтатьяs.Values, x => x.Статья, статья => Статья.IsКодValid(статья.Код));
			_детализацияОплатыVmController.SetСтатьяList(
				статьяs.Select(x => new СтатьяVm
				{
					Код = x.Код,
					Описание = x.Описание
				}).OrderBy(x => x.Код));

			var подразделениеs = new List<ПодразделениеVm>();
			foreach (var подразделение in _allПодразделениеs.Values)
				подразделениеs.Add(new ПодразделениеVm
				{
					Id = подразделение.Id,
					Наименование = подразделение.Название,
					ParentId = подразделение.ГлавноеПодразделение?.Id ?? 0
				});
			_детализацияОплатыVmController.SetПодразделениеList(подразделениеs.OrderBy(x => x.Наименование));
		}

		/// <summary>
		/// Narrows all to the values that the plans reference and that pass validate, with
		/// membership decided by T's equality. If plans has A and B and all has A, B and C, the
		/// result is A and B. With no plans, or no valid referenced values, all of all is returned.
		/// </summary>
		internal static IReadOnlyList<T> dfc<T>(
			IEnumerable<ПланОплатыКонтракта> планы,
			IEnumerable<T> all,
			Func<ПланОплатыКонтракта, T> getter,
			Func<T, bool> validate)
			where T : class
		{
			if (планы == null || !планы.Any())
				return all.ToArray();
			IReadOnlyCollection<T> filterObjects = планы
				.Select(x => getter(x))
				.Where(x => x != null && validate(x)).Distinct().ToArray();
			if (!filterObjects.Any())
				return all.ToArray();
			return all
				.Where(x => filterObjects.Contains(x))
				.ToArray();
		}

		/// <summary>
		/// КБК and Статья are stored as codes, while ИФ and Подразделение become cached entities.
		/// An id missing from the caches becomes null.
		/// </summary>
		private ICollection<ОплатаДетализация> GetДетали()
		{
			var result = new List<ОплатаДетализация>();
			foreach (var x in _детализацияОплатыVmController.GetData())
				result.Add(new ОплатаДетализация
				{
					ИФ = FindИФ(x.ИФ?.Id),
					КБК = x.Кбк?.Код,
					Подразделение = FindПодразделение(x.Подразделение?.Id),
					Статья = x.Статья?.Код,
					Сумма = x.Сумма
				});
			return result;
		}

		private Подразделение FindПодразделение(int? id)
		{
			if (!id.HasValue)
				return null;
			if (!_allПодразделениеs.TryGetValue(id.Value, out var result))
				return null;
			return result;
		}

		private ИсточникФинансирования FindИФ(int? id)
		{
			if (!id.HasValue)
				return null;
			if (!_allИфs.TryGetValue(id.Value, out var result))
				return null;
			return result;
		}

		/// <summary>
		/// Incoming details are merged by Refine first, so the grid never shows duplicate or
		/// zero-sum rows.
		/// </summary>
		private void SetДетали(IEnumerable<ОплатаДетализация> детали)
		{
			var data = new List<ДетализацияОплатыVm>();
			foreach (var д in Refine(детали))
			{
				var vm = CreateДетальVm(д);
				data.Add(vm);
			}
			_детализацияОплатыVmController.SetData(data, CalcColumns(data));
		}

		/// <summary>
		/// A null or empty КБК gives no КБК cell. The Статья description comes from the cached
		/// service, and the Подразделение VM is built without ParentId.
		/// </summary>
		private ДетализацияОплатыVm CreateДетальVm(ОплатаДетализация д)
		{
			var vm = new ДетализацияОплатыVm
			{
				ИФ = д.ИФ == null
					? null
					: new ИФVm
					{
						Id = д.ИФ.Id,
						Наименование = д.ИФ.Наименование,
					},
				Кбк = string.IsNullOrEmpty(д.КБК)
					? null
					: new КбкVm
					{
						Код = д.КБК,
					},
				Статья = д.Статья == null
					? null
					: new СтатьяVm
					{
						Код = д.Статья,
						Описание = GetСтатьяОписание(д.Статья)
					},
				Подразделение = д.Подразделение == null
					? null
					: new ПодразделениеVm
					{
						Id = д.Подразделение.Id,
						Наименование = д.Подразделение.Название,
					},
				Сумма = д.Сумма
			};
			return vm;
		}

		private string GetСтатьяОписание(string статья)
		{
			return string.IsNullOrEmpty(статья)
				? null
				: _статьяCachedService.GetОписание(статья);
		}

		/// <summary>
		/// Sets a column flag when at least one row has a value in it. For example, if only one of
		/// three rows has a Статья, the result is Статья alone.
		/// </summary>
		private ДетализацияColumns CalcColumns(List<ДетализацияОплатыVm> list)
		{
			var result = ДетализацияColumns.None;
			if (list.Any(x => x.Подразделение != null))
				result = result | ДетализацияColumns.Подразделение;
			if (list.Any(x => x.Статья != null))
				result = result | ДетализацияColumns.Статья;
			if (list.Any(x => x.ИФ != null))
				result = result | ДетализацияColumns.ИФ;
			if (list.Any(x => x.Кбк != null))
				result = result | ДетализацияColumns.КБК;
			return result;
		}

		/// <summary>
		/// Drops null details and those with Сумма ≤ 0. It then drops those whose key is entirely
		/// blank and merges details with equal keys. For example, two details with the same four
		/// keys and sums of 100 and 50 become one detail of 150.
		/// </summary>
		private IEnumerable<ОплатаДетализация> Refine(IEnumerable<ОплатаДетализация> data)
		{
			return data
				.Where(x => x != null && x.Сумма > 0)
				.Select(д => new
				{
					Item1 = new DetailKey
					{
						ИфId = д.ИФ?.Id ?? 0,
						КбкКод = д.КБК ?? "",
						ПодразделениеId = д.Подразделение?.Id ?? 0,
						СтатьяКод = д.Статья ?? ""
					},
					Item2 = д,
				})
				.Where(x => !x.Item1.IsEmpty())
				.GroupBy(x => x.Item1)
				.Select(x => SumДетали(x.Select(a => a.Item2)))
				.ToArray();
		}

		/// <summary>
		/// GroupBy never yields an empty group, so First always finds an element. The key fields
		/// are taken from it and the sums are added.
		/// </summary>
		private ОплатаДетализация SumДетали(IEnumerable<ОплатаДетализация> детали)
		{
			var д0 = детали.First();
			return new ОплатаДетализация
			{
				ИФ = д0.ИФ,
				КБК = д0.КБК,
				Подразделение = д0.Подразделение,
				Статья = д0.Статья,
				Сумма = детали.Sum(x => x.Сумма)
			};
		}

		/// <summary>
		/// Null codes and ids are stored as "" and 0, so missing parts compare equal. The hash uses
		/// only КбкКод: equal keys share it, and keys that differ elsewhere just collide.
		/// </summary>
		private class DetailKey : IEquatable<DetailKey>
		{
			public string СтатьяКод;
			public string КбкКод;
			public int ИфId;
			public int ПодразделениеId;

			public bool IsEmpty()
			{
				return string.IsNullOrEmpty(СтатьяКод) &&
				       string.IsNullOrEmpty(КбкКод) &&
				       ИфId == 0 &&
				       ПодразделениеId == 0;
			}

			public override int GetHashCode()
			{
				return КбкКод?.GetHashCode() ?? 0;
			}

			public override bool Equals(object obj)
			{
				if (obj == null)
					return false;
				return Equals(obj as DetailKey);
			}

			public bool Equals(DetailKey other)
			{
				if (other == null)
					return false;
				return
					СтатьяКод == other.СтатьяКод &&
					КбкКод == other.КбкКод &&
					ИфId == other.ИфId &&
					ПодразделениеId == other.ПодразделениеId;
			}
		}
	}
}
