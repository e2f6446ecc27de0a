/*
 * Represents one purchase-object row in an import grid, built either from table cells parsed out
 * of a document or from an existing purchase specification. Raw cell text lives in the inherited
 * string dictionary keyed by column caption, and the cell-based constructor turns it into typed
 * values in a fixed order: type, expense category, department, national regime, classifier code
 * with KTRU and unit, regime list name, then validation. Per-cell warnings are fed to the
 * DevExpress grid through IDXDataErrorInfo. The row's Статус combines those warnings with the
 * statuses of its selected characteristics, and each added characteristic reports changes back
 * through StateChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Decree;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Presentation.Controls.ИдизмLookupRepos;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using Mirivex.Clr.Standard;
using ТипОбъектаЗакупкиDescription = Costs.Domain.Контракты.ТипОбъектаЗакупки;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList;
using StringExtension = Mirivex.Clr.StringExtensions;
using System.Text.RegularExpressions;
using Unity;
using IUnboundGridRowObject = Costs.Presentation.CustomizableTableImportFromDocument.IUnboundGridRowObject;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
	/// <summary>
	/// Implements the unbound-grid row contract for dictionary-backed columns. Also implements
	/// IDXDataErrorInfo so the grid can ask for per-property warnings.
	/// </summary>
	internal class ОбъектЗакупки : DictionaryPropertiesBase, IUnboundGridRowObject, IDXDataErrorInfo
	{
		#region Services
		private readonly IПоискКТРУService     _поискКТРУService;
		/// <summary>
		/// Null for rows built from a specification. Validate then accepts any syntactically valid
		/// OKPD2 code without checking the current list.
		/// </summary>
		private readonly Costs.Domain.ReadonlyСправочники.IОкпд2Service    _окпд2Service;
		/// <summary>
		/// Null for specification rows. Regime-list lookups then yield empty results unless a
		/// service is passed to GetНаименованиеПеречняНацРежимItems.
		/// </summary>
		private readonly Costs.Domain.Interfaces.IПП1875Service _пп1875Service;
		#endregion

		#region Fields
		/// <summary>
		/// Characteristics added through ДобавитьХарактеристику, each subscribed to StateChanged so
		/// the row status follows them.
		/// </summary>
		private readonly List<ХарактеристикаОбъектаЗакупки> _характеристикаОбъектаЗакупкиList = new List<ХарактеристикаОбъектаЗакупки>();

		/// <summary>
		/// Non-null means the code is neither a known KTRU nor an accepted OKPD2. UpdateСтатус
		/// treats it as a warning.
		/// </summary>
		private string               _ОКПД2_КТРУWarning;
		/// <summary>
		/// Set only when a typed department name is missing from the reference list. It is shown on
		/// the cell but does not affect Статус.
		/// </summary>
		private string               _подразделениеError;
		/// <summary>
		/// Accumulates unit-of-measure warnings from automatic matching and the KTRU check. Cleared
		/// when the user edits the unit cell or calls ClearВозможенНеправильныйВыборЕдизмWarning.
		/// </summary>
		private MessageInfo          _едизмWarningMessageInfo = new MessageInfo();
		/// <summary>
		/// Assigned only by the specification constructor, so it is null for rows built from parsed
		/// cells.
		/// </summary>
		private readonly Costs.Domain.Закупки.СпецификацияЗакупки    _спецификацияЗакупки;
		private readonly ПоискЕдизм  _поискЕдизм;
		private readonly string      _едизмSeparators;
		#endregion
		#region Properties
		public КТРУ   КТРУ { get; private set; }
		/// <summary>
		/// Exposes the same list as ХарактеристикаОбъектаЗакупкиCollection, once untyped and once
		/// typed.
		/// </summary>
		public System.Collections.IList    ХарактеристикаОбъектаЗакупкиList { get { return _характеристикаОбъектаЗакупкиList; } }
		public System.Collections.Generic.ICollection<ХарактеристикаОбъектаЗакупки>    ХарактеристикаОбъектаЗакупкиCollection { get { return _характеристикаОбъектаЗакупкиList; } }
		public int    CellsCount { get { return 0; } }
		public bool   Selected { get; private set; }
		public Статус Статус { get; private set; }
		public ЕдиницаИзмеренияVm ЕдиницаИзмерения { get; set; }
		public ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }
		public Costs.Domain.Справочники.КатегорияРасходов КатегорияРасходов { get; set; }
		public Costs.Domain.Справочники.Подразделение Подразделение { get; set; }
		public Costs.Domain.Закупки.ОграниченияПоНацРежиму ОграниченияПоНацРежиму { get; set; }

		public Costs.Domain.КлассификаторКода КлассификаторКода { get; private set; }

		public string НаименованиеПеречняНацРежим
		{
			get { return this.GetValue("Наименование перечня нац. режим"); }
			set { this.SetValue("Наименование перечня нац. режим", value); }
		}

		public string ОКПД2_КТРУ
		{
			get { return this.GetValue("ОКПД2/КТРУ"); }
			set { this.SetValue("ОКПД2/КТРУ", value); }
		}

		public string OrderString
		{
			get { return GetValue("Номер объекта закупки"); }
		}
		#endregion


		/// <summary>
		/// Order matters here. SetНацРежим must run before SetНаименованиеПеречняНацРежим, which
		/// reads the regime flags. InitЕдизм must also precede it, because it sets
		/// КлассификаторКода and КТРУ, from which the OKPD2 code is taken. Validate runs last so
		/// the status sees the unit warnings.
		/// </summary>
		public ОбъектЗакупки(TableCellParseResult[] tableCellParseResults,
			ПоискЕдизм поискЕдизм,
			string едизмSeparators,
			IПоискКТРУService поискКТРУService,
		Costs.Domain.ReadonlyСправочники.IОкпд2Service окпд2Service,
		Costs.Domain.Interfaces.IПП1875Service пп1875Service,
			System.Collections.Generic.IList<Costs.Domain.Справочники.КатегорияРасходов> категорииРасходов,
			System.Collections.Generic.IList<Costs.Domain.Справочники.Подразделение> подразделения
		) : base(tableCellParseResults)
		{
			_поискКТРУService = поискКТРУService;
			_окпд2Service = окпд2Service;
			_пп1875Service = пп1875Service;
			_поискЕдизм = поискЕдизм;
			_едизмSeparators = едизмSeparators;

			SetТипОбъектаЗакупки();
			SetКатегорияРасходов(категорииРасходов);
			SetПодразделение(подразделения);
			SetНацРежим();
			InitЕдизм();
			SetНаименованиеПеречняНацРежим();
			Validate();
		}

		/// <summary>
		/// Copies the specification into the dictionary, writing numbers in fixed-point format.
		/// Validate is never called here, so the code warning stays null and Статус keeps its
		/// default until BoundCellChanged runs. The regime list name is copied without matching.
		/// </summary>
		public ОбъектЗакупки (
			Costs.Domain.Закупки.СпецификацияЗакупки спецификацияЗакупки,
			ПоискЕдизм поискЕдизм,
			string едизмSeparators,
		IПоискКТРУService поискКТРУService
		)
		{
			_спецификацияЗакупки = спецификацияЗакупки;
			_поискЕдизм = поискЕдизм;
			  _едизмSeparators = едизмSeparators;
			_поискКТРУService = поискКТРУService;
			this.SetValue("Наименование объекта закупки", _спецификацияЗакупки.Описание);
			this.SetValue("Количество", _спецификацияЗакупки.Количество?.ToString("F"));
			ОКПД2_КТРУ = _спецификацияЗакупки.GetОкпд2OrКтру();
			ТипОбъектаЗакупки = _спецификацияЗакупки.ТипОбъектаЗакупки;
			this.SetValue("Цена за единицу", _спецификацияЗакупки.ЦенаЗаЕдиницу?.ToString("F"));
			this.SetValue("Единица измерения объекта закупки", _спецификацияЗакупки.ЕдиницаИзмерения?.Наименование);
			     НаименованиеПеречняНацРежим = спецификацияЗакупки.НаименованиеПеречняНацРежим;
			InitЕдизм();
		}

		/// <summary>
		/// Merges the edited characteristics into the specification by name. Conversions that
		/// return null are skipped. For each converted item, the first existing item with the same
		/// name is removed before the new one is added. Example: existing "Цвет", "Вес" plus a new
		/// "Вес" gives "Цвет" and the new "Вес". Works only for specification rows, since only they
		/// have _спецификацияЗакупки.
		/// </summary>
		public void UpdateDomainModel()
		{
			ICollection<Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки> currentХарактеристикаОбъектаЗакупокCollection = _спецификацияЗакупки.Характеристики;
			// ToList materialises the conversions before the specification's collection is mutated
			// inside the loop.
			foreach(var newItem in ХарактеристикаОбъектаЗакупкиCollection.Select(c => c.ConvertToDomainModel()).Where(c => c != null).ToList())
			{
				var item = currentХарактеристикаОбъектаЗакупокCollection.FirstOrDefault(c => c.Наименование == newItem.Наименование);
				if(item != null)
				{
					currentХарактеристикаОбъектаЗакупокCollection.Remove(item);
				}
				currentХарактеристикаОбъектаЗакупокCollection.Add(newItem);
			}

			_спецификацияЗакупки.Характеристики = currentХарактеристикаОбъектаЗакупокCollection;
		}

		public void ДобавитьХарактеристику(ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки)
		{
			_характеристикаОбъектаЗакупкиList.Add(характеристикаОбъектаЗакупки);
			// Subscribing before Validate ensures any StateChanged raised during validation
			// already reaches UpdateСтатус.
			характеристикаОбъектаЗакупки.StateChanged += ХарактеристикаОбъектаЗакупкиStateChanged;
			характеристикаОбъектаЗакупки.Validate();
		}

		/// <summary>
		/// The caption key is checked before the id key. An empty string, not null, is returned
		/// when the row has neither.
		/// </summary>
		public object GetColumnValue(string columnCaption, string columnId, UnboundColumnType unboundColumnType)
		{
			if(PropertyDictionary.ContainsKey(columnCaption))
				return PropertyDictionary[columnCaption];
			if(PropertyDictionary.ContainsKey(columnId))
				return PropertyDictionary[columnId];
			return string.Empty;
		}

		/// <summary>
		/// An existing caption key wins, then an existing id key. Otherwise a new entry is created
		/// under the id, or under the caption if the id is blank. Example: caption "Цена", id
		/// "col5", neither present stores under "col5". If both are blank, the value is dropped.
		/// Values are stored as strings.
		/// </summary>
		public void SetColumnValue(string columnCaption, string columnId, UnboundColumnType unboundColumnType, object value)
		{
			if(PropertyDictionary.ContainsKey(columnCaption))
			{
				SetValue(columnCaption, value != null ? value.ToString() : null);
				return;
			}

			if(PropertyDictionary.ContainsKey(columnId))
			{
				SetValue(columnId, value != null ? value.ToString() : null);
				return;
			}

			var columnName = !string.IsNullOrWhiteSpace(columnId) ? columnId : columnCaption;
			if(!string.IsNullOrWhiteSpace(columnName))
			{
				SetValue(columnName, value != null ? value.ToString() : null);
			}
		}

		/// <summary>
		/// Cascades to every characteristic, because UpdateСтатус counts only selected
		/// characteristics.
		/// </summary>
		public void Select()
		{
			Selected = true;
			foreach(var item in _характеристикаОбъектаЗакупкиList)
				item.Select();
		}

		public void Unselect()
		{
			Selected = false;
			foreach(var item in _характеристикаОбъектаЗакупкиList)
				item.Unselect();
		}

		/// <summary>
		/// Editing the unit cell means the user picked a unit, so automatic-matching warnings are
		/// dropped. Validate re-checks only the code. КТРУ, КлассификаторКода and unit warnings are
		/// not recomputed here.
		/// </summary>
		public void BoundCellChanged(GridColumn gridColumn)
		{
			if(gridColumn.FieldName == nameof(ЕдиницаИзмерения))
				_едизмWarningMessageInfo.Clear();
			Validate();
		}

		public void GetPropertyError(string propertyName, ErrorInfo info)
		{
			if(propertyName == nameof(ОКПД2_КТРУ))
			{
				info.ErrorText = _ОКПД2_КТРУWarning;
				info.ErrorType = ErrorType.Warning;
			}

			if(propertyName == nameof(ЕдиницаИзмерения))
			{
				info.ErrorText = _едизмWarningMessageInfo.ToMessage();
				info.ErrorType = ErrorType.Warning;
			}

			if(propertyName == nameof(Подразделение))
			{
				if(_подразделениеError != null)
				{
					info.ErrorText = _подразделениеError;
					info.ErrorType = ErrorType.Warning;
				}
			}
		}

		/// <summary>
		/// No row-level error text is supplied; row state is exposed through Статус instead.
		/// </summary>
		public void GetError(ErrorInfo info)
		{
		}

		/// <summary>
		/// Recalculates the status without re-validating the code.
		/// </summary>
		public void ClearВозможенНеправильныйВыборЕдизмWarning()
		{
			_едизмWarningMessageInfo.Clear();
			UpdateСтатус();
		}
		#region Helpers

		private void Validate()
		{
			var изValidation = NormalizeClassifierCode(ОКПД2_КТРУ);
			// KTRU codes are checked with a lookup that skips characteristics. OKPD2 codes must
			// appear in the service's Actual list.
			var foundKtrus = Okpd2Helper.IsKtru(изValidation) ? _поискКТРУService.LookupКтруWoChars(изValidation) : null;
			var isOkpd2 = Okpd2Helper.IsOkpd2(изValidation) && (_окпд2Service == null || _окпд2Service.Actual.Contains(изValidation));

			// A code counts as valid if it is a KTRU found by the lookup or an OKPD2 present in
			// the current list (any OKPD2 for a row built from a specification, which has no list);
			// an empty code is neither and gets the warning.
			if(foundKtrus == null && !isOkpd2)
			{
				_ОКПД2_КТРУWarning = "Не является КТРУ или ОКПД2.";
			}
			else
			{
				_ОКПД2_КТРУWarning = null;
			}
			UpdateСтатус();
		}

		private void ХарактеристикаОбъектаЗакупкиStateChanged(object sender, EventArgs e)
		{
			UpdateСтатус();
		}

		private void SetТипОбъектаЗакупки()
		{
			// A value missing from the known descriptions falls back to Товар. If the column is
			// absent, the property is left untouched.
			SetValueByEnumDescription<ТипОбъектаЗакупки>("Тип объекта закупки", c => ТипОбъектаЗакупки = c, ТипОбъектаЗакупки.Товар);
		}

		private void InitЕдизм()
		{
			// The classifier must be resolved first, because SetЕдизм can fall back to the KTRU
			// unit and CheckЕдизм compares against the KTRU unit list.
			УточнитьКлассификаторКода();
			SetЕдизм();
			CheckЕдизм();
		}

		private void SetЕдизм()
		{
			var отображаемаяЕдизм = GetValue("Единица измерения объекта закупки");
			// Matches the typed unit text against the reference units using the configured
			// separators. Any possible-misselection warning from the search is recorded.
			var отфильтрованиуяЕдизм = _поискЕдизм.НайтиНаиболееПодходящее(отображаемаяЕдизм, _едизмSeparators);
			ЕдиницаИзмерения = отфильтрованиуяЕдизм.ЕдиницаИзмеренияVm ?? GetЕдизмИзКтру();
			_едизмWarningMessageInfo.AddMessage(отфильтрованиуяЕдизм.ВозможенНеправильныйВыборЕдизмWarning);
		}

		private ЕдиницаИзмеренияVm GetЕдизмИзКтру()
		{
			// A unit is taken from KTRU only when the KTRU lists exactly one. With two units,
			// nothing is guessed and the unit stays null.
			var единственнаяЕдизмИзКтру = КТРУ?.ЕдиницаИзмеренияList?.Count is 1
				? КТРУ.ЕдиницаИзмеренияList[0]
				: null;
			return единственнаяЕдизмИзКтру == null
				? null
				: _поискЕдизм.GetЕдиницаИзмеренияVm(единственнаяЕдизмИзКтру.КодОКЕИ);
		}

		private void CheckЕдизм()
		{
			if(КТРУ == null || ЕдиницаИзмерения == null)
				return;

			// Units are compared by OKEI code. On a mismatch, the warning lists every reference
			// unit name, one per line.
			if(!КТРУ.ЕдиницаИзмеренияList.Any(c => c.КодОКЕИ == ЕдиницаИзмерения.Okei))
			{
				var allЕдИзм = string.Join("\n", КТРУ.ЕдиницаИзмеренияList.Select(c => c.Наименование));
				_едизмWarningMessageInfo.AddMessage($"Единица измерения '{ЕдиницаИзмерения.Наименование}' не является одной из справочных:\n {allЕдИзм}");
			}
		}

		private void UpdateСтатус()
		{
			// Only selected characteristics count. Any error among them outranks all warnings.
			// Example: one selected characteristic with warnings and a valid code gives
			// ЕстьПредупреждения.
			var selectedХарактериктикиОбъектаЗакупки = _характеристикаОбъектаЗакупкиList.Where(c => c.Selected).ToList();
			if(selectedХарактериктикиОбъектаЗакупки.Any(c => c.Статус.IsОшибка()))
			{
				Статус = Статус.Ошибка;
				return;
			}

			if(selectedХарактериктикиОбъектаЗакупки.Any(c => c.Статус == Статус.ЕстьПредупреждения) || _ОКПД2_КТРУWarning != null || _едизмWarningMessageInfo.IsNotEmpty)
			{
				Статус = Статус.ЕстьПредупреждения;
				return;
			}
			Статус = Статус.НетОшибокИлиПредупреждений;
		}

		private void SetКатегорияРасходов(System.Collections.Generic.IList<Costs.Domain.Справочники.КатегорияРасходов> категорииРасходов)
		{
			// An empty cell leaves the category unchanged. A name with no word-wise match sets
			// null without a warning.
			var categoryName = GetValue("Категория расходов")?.Trim();
			if(string.IsNullOrEmpty(categoryName))
			{
				return;
			}

			КатегорияРасходов = категорииРасходов
				.FirstOrDefault(c => c.Наименование.СравнитьПоСловам(categoryName));
		}

		private void SetПодразделение(System.Collections.Generic.IList<Costs.Domain.Справочники.Подразделение> подразделения)
		{
			var подразделениеName = GetValue("Подразделение")?.Trim();
			if(string.IsNullOrEmpty(подразделениеName))
			{
				return;
			}

			Подразделение = подразделения.FirstOrDefault(c => c.Название.СравнитьПоСловам(подразделениеName));
			if(Подразделение == null)
			{
				// Keeps the typed name as a new, unmatched department so the value is not lost,
				// and flags the cell.
				_подразделениеError = "Не найдено в справочнике";
				Подразделение = new Costs.Domain.Справочники.Подразделение { Название = подразделениеName };
			}
		}

		private void УточнитьКлассификаторКода()
		{
			// A blank code defaults to OKPD2 with no KTRU. KTRU is set only for KTRU-shaped codes,
			// from FindFullКтру.
			var изValidation = NormalizeClassifierCode(ОКПД2_КТРУ);
			if(string.IsNullOrWhiteSpace(изValidation))
			{
				КлассификаторКода = Costs.Domain.КлассификаторКода.ОКПД2;
				КТРУ = null;
				return;
			}

			КлассификаторКода = Okpd2Helper.IsKtru(изValidation)
				? Costs.Domain.КлассификаторКода.КТРУ
				: Costs.Domain.КлассификаторКода.ОКПД2;

			if(КлассификаторКода == Costs.Domain.КлассификаторКода.КТРУ)
			{
				КТРУ = _поискКТРУService.FindFullКтру(изValidation);
			}
			else
			{
				КТРУ = null;
			}
		}

		private static string NormalizeClassifierCode(string code)
		{
			if(string.IsNullOrWhiteSpace(code))
				return string.Empty;

			// Уносим все пробельные символы по всей строке,
			// т.к. коды поступают с разной корректностью/форматированием.
			return Regex.Replace(code.Trim(), @"\s+", string.Empty);
		}

		private void SetНацРежим()
			{
				// An unrecognised regime text becomes Нет. An absent column leaves the property at
				// its current value.
				SetValueByEnumDescription<Costs.Domain.Закупки.ОграниченияПоНацРежиму>("Нац. режим", c => ОграниченияПоНацРежиму = c, Costs.Domain.Закупки.ОграниченияПоНацРежиму.Нет);
			}

		/// <summary>
		/// Replaces free text with the canonical НомерИНаименование of a matching list entry for
		/// the row's OKPD2 code. Matching tries, in order: the whole normalised entry name, the
		/// appendix product name, article number plus text, and article number alone. Empty input,
		/// no code or no entries leave the text as typed; entries present but no match clear it.
		/// </summary>
		private void SetНаименованиеПеречняНацРежим()
		{
			var inputValue = НаименованиеПеречняНацРежим?.Trim();
			if(string.IsNullOrWhiteSpace(inputValue))
			{
				return;
			}

			var окпд2 = КлассификаторКода == Costs.Domain.КлассификаторКода.КТРУ
				? КТРУ?.КодОКПД
				: ОКПД2_КТРУ;
			if(string.IsNullOrWhiteSpace(окпд2))
			{
				return;
			}

			var items = GetНацРежимItems(окпд2);
			if(items.Count == 0)
			{
				return;
			}

			var inputNormalized = dtz(inputValue);

			var selectedItem = items.FirstOrDefault(c => dtz(c.НомерИНаименование) == inputNormalized);

			if(selectedItem == null)
			{
				selectedItem = items.FirstOrDefault(c => dtz(c.НаименованиеТовараИзПриложения) == inputNormalized);
			}

			string TryExtractArticleNumber(string value)
			{
				if(string.IsNullOrWhiteSpace(value))
				{
					return string.Empty;
				}

				// Captures a leading number such as "12", "1.2.3" or "4/5" only when it is
				// followed by a dash or ends the string. "12.1 - Мебель" gives "12.1", while "12
				// Мебель" gives an empty string.
				var match = Regex.Match(value, @"^\s*(?<number>\d+(?:[./]\d+)*)\s*(?:-|$)");
				if(!match.Success)
				{
					return string.Empty;
				}
				return dtz(match.Groups["number"].Value);
			}

			string TryExtractArticleText(string value)
			{
				if(string.IsNullOrWhiteSpace(value))
				{
					return string.Empty;
				}

				// Takes the text after a dash, else after whitespace. "12.1 - Мебель офисная"
				// gives "мебель офисная".
				var match = Regex.Match(value, @"^\s*\d+(?:[./]\d+)*\s*-\s*(?<text>.+)$");
				if(match.Success)
				{
					return dtz(match.Groups["text"].Value);
				}

				match = Regex.Match(value, @"^\s*\d+(?:[./]\d+)*\s+(?<text>.+)$");
				return match.Success ? dtz(match.Groups["text"].Value) : string.Empty;
			}

			if(selectedItem == null)
			{
				var articleNumber = TryExtractArticleNumber(inputValue);
				var articleText = TryExtractArticleText(inputValue);
				// Without a parsed number, nothing is matched. Example: "3 - Стулья" whose entry 3
				// has a different name still matches entry 3 on the number-only pass.
				if(!string.IsNullOrWhiteSpace(articleNumber))
				{
					if(!string.IsNullOrWhiteSpace(articleText))
					{
						selectedItem = items.FirstOrDefault(c =>
							dtz(c.ПорядковыйНомерВПриложении) == articleNumber &&
							dtz(c.НаименованиеТовараИзПриложения) == articleText);
					}

					if(selectedItem == null)
					{
						selectedItem = items.FirstOrDefault(c => dtz(c.ПорядковыйНомерВПриложении) == articleNumber);
					}
				}
			}

			if(selectedItem == null)
			{
				НаименованиеПеречняНацРежим = null;
				return;
			}

			НаименованиеПеречняНацРежим = selectedItem.НомерИНаименование;
		}

		/// <summary>
		/// The prohibition flag is checked before the restriction flag, so prohibition codes are
		/// used when both are set.
		/// </summary>
		private IReadOnlyList<Costs.Domain.Interfaces.Пп1875КодInfo> GetНацРежимItems(string окпд2)
		{
			if(_пп1875Service == null)
			{
				return Array.Empty<Costs.Domain.Interfaces.Пп1875КодInfo>();
			}

			if(ОграниченияПоНацРежиму.HasFlag(Costs.Domain.Закупки.ОграниченияПоНацРежиму.Запрет))
			{
				return _пп1875Service.GetЗапретыКоды(окпд2).ToList();
			}

			if(ОграниченияПоНацРежиму.HasFlag(Costs.Domain.Закупки.ОграниченияПоНацРежиму.Ограничение))
			{
				return _пп1875Service.GetОграниченияКоды(окпд2).ToList();
			}

			return Array.Empty<Costs.Domain.Interfaces.Пп1875КодInfo>();
		}

		/// <summary>
		/// Returns distinct display names from the same sources as GetНацРежимItems. A passed
		/// service overrides the row's own, letting specification rows get a list.
		/// </summary>
		public IReadOnlyList<string> GetНаименованиеПеречняНацРежимItems(Costs.Domain.Interfaces.IПП1875Service пп1875Service)
		{
			var пп1875ServiceSource = пп1875Service ?? _пп1875Service;
			if(пп1875ServiceSource == null)
			{
				return Array.Empty<string>();
			}

			var окпд2 = КлассификаторКода == Costs.Domain.КлассификаторКода.КТРУ
				? КТРУ?.КодОКПД
				: ОКПД2_КТРУ;
			if(string.IsNullOrWhiteSpace(окпд2))
			{
				return Array.Empty<string>();
			}

			if(ОграниченияПоНацРежиму.HasFlag(Costs.Domain.Закупки.ОграниченияПоНацРежиму.Запрет))
			{
				return пп1875ServiceSource.GetЗапретыКоды(окпд2)
					.Select(x => x.НомерИНаименование)
					.Distinct()
					.ToList();
			}

			if(ОграниченияПоНацРежиму.HasFlag(Costs.Domain.Закупки.ОграниченияПоНацРежиму.Ограничение))
			{
				return пп1875ServiceSource.GetОграниченияКоды(окпд2)
					.Select(x => x.НомерИНаименование)
					.Distinct()
					.ToList();
			}

			return Array.Empty<string>();
		}

		public void ClearНаименованиеПеречняНацРежим()
		{
			НаименованиеПеречняНацРежим = null;
		}


		/// <summary>
		/// Compares the cell text with each enum member's Description text via IsEqualLowerCase and
		/// applies the first match. A present but unmatched value, including empty, applies the
		/// default. An absent key calls nothing.
		/// </summary>
		private void SetValueByEnumDescription<T>(string propertyDictionaryName,
			Action<T> setPropertyAction,
			T defaultValue)
			where T : struct, Enum
		{
			if(PropertyDictionary.TryGetValue(propertyDictionaryName, out var founded))
			{
				var enumValues = (T[])Enum.GetValues(typeof(T));
				foreach(var value in enumValues)
				{
					var description = value.GetAttribute<Mirivex.Clr.Standard.Description>().Text;
					if(founded.IsEqualLowerCase(description))
					{
						setPropertyAction(value);
						return;
					}
				}

				setPropertyAction(defaultValue);
			}
		}

		/// <summary>
		/// Lowercases, folds "ё" to "е", turns dashes into spaces and collapses runs of spaces.
		/// "Мебель-офисная  Ёлка" becomes "мебель офисная елка", and null or blank input gives an
		/// empty string.
		/// </summary>
		internal static string dtz(string value)
		{
			if(string.IsNullOrWhiteSpace(value))
				return string.Empty;

			return string.Join(
				" ",
				value
					.ToLower()
					.Replace("ё", "е")
					.Replace("-", " ")
					.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
		}
		#endregion
	}
}
