/*
 * Manages the list of purchase specifications for one purchase on top of the base imported-list
 * presenter. Each time the base needs a row editor, it builds a validation context from the
 * current purchase's procurement method. Import and export buttons are dispatched by their caption
 * through two dictionaries filled in the constructor. Imports either open a document import form
 * (for new rows or for the focused row) or run the older Excel import, which converts, enriches
 * and validates rows. Exports write Word descriptions or ЕИС Excel templates. Multi-edit copies
 * only the flagged fields onto every checked row.
 */
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Validators;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Costs.Presentation.CustomizableTableImportFromDocument;
using Costs.Presentation.Forms.Закупки.Shared;
using Costs.Presentation.Presenters.Import.CustomizableImportFromExcel;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Costs.Infrastructure.Tools.ХарактеристикаКТРУЭлементСправочникаConverter;

namespace Costs.Presentation.Presenters.Lists
{
	/// <summary>
	/// Row type is СпецификацияЗакупки; the base class supplies the view binding, the import/export
	/// entry points and the editor call used for single-row editing.
	/// </summary>
	public class СпецификацияЗакупкиListPresenter : ValueObjectImportedListPresenter<СпецификацияЗакупки>
	{
		/// <summary>
		/// Called again at each editor creation and each ЕИС export, so those always read the
		/// purchase as it is at that moment rather than at construction.
		/// </summary>
		private readonly Func<Закупка> _закупкаProvider;
		private ISimpleFillValueObjectImportedListView<СпецификацияЗакупки> спецификацияListView;
		private readonly OkeiService _okeiService;
		private readonly ClassifikatorsRuOkeiService _classifikatorsRuOkeiService;
		private readonly Func<КлассификаторPresenter> _поискКТРУPresenterProvider;
		private readonly IПоискКТРУService _поискКТРУService;
		private readonly Func<КлассификаторPresenter> _окпдPresenterProvider;
		private readonly IОкпд2Service _окпд2Service;
		private readonly Func<ICustomizableImportFromExcelPresenter<СпецификацияЗакупкиLight>> _importFromExcelPresenterProvider;
		/// <summary>
		/// Read once per converted row in OldImport and passed to ToСпецификацияЗакупки.
		/// </summary>
		private readonly Func<bool> _неколичествоFunc;
		/// <summary>
		/// Resolved once per OldImport run and shared by the medical-product filling and the КТРУ
		/// characteristic lookup of that run.
		/// </summary>
		private Func<IПоискКТРУService> _поискКтруServiceProvider;
		private Func<IModalExtendedEditor<MultiСпецификацияЗакупки>> _multiEditorProvider;
		private IMessageView _messageView;
		private IEntityService<КатегорияРасходов> _категорияРасходовEntityService;
		private readonly IПП1875Service _пп1875Service;
		private IПодразделениеService _подразделениеService;
		private ILog _log;

		public СпецификацияЗакупкиListPresenter(Func<Закупка> закупкаProvider,
			ISimpleFillValueObjectImportedListView<СпецификацияЗакупки> спецификацияListView,
			OkeiService okeiService,
			ClassifikatorsRuOkeiService classifikatorsRuOkeiService,
			Func<СпецификацияЗакупкиValidationContext, IModalExtendedEditor<СпецификацияЗакупки>> спецификацияЗакупкиEditorProvider,
			Func<ICustomizableImportFromExcelPresenter<СпецификацияЗакупкиLight>> importFromExcelPresenterProvider,
			Func<bool> неколичествоFunc,
			Func<IModalExtendedEditor<MultiСпецификацияЗакупки>> multiEditorProvider,
			Func<IПоискКТРУService> поискКтруServiceProvider,
			IОкпд2Service окпд2Service,
			Func<КлассификаторPresenter> окпдPresenterProvider,
			Func<КлассификаторPresenter> поискКТРУPresenterProvider,
			IПоискКТРУService поискКТРУService,
			IMessageView messageView,
			IEntityService<КатегорияРасходов> категорияРасходовEntityService,
			IПодразделениеService подразделениеService,
			ILog log)
			: base(
				спецификацияListView,
				() =>
				{
					// This lambda runs each time the base asks for an editor, so a change of
					// procurement method after construction still reaches the context; both flags
					// fall back to false when the method is null.
					var закупка = закупкаProvider();
					var context = new СпецификацияЗакупкиValidationContext
					{
						isEzt = закупка?.СпособЗакупки?.IsEZT2020() ?? false,
						isЕППростой = закупка.СпособЗакупки?.IsЕППростой() ?? false
					};

					return спецификацияЗакупкиEditorProvider(context);
				})
		{
			_закупкаProvider = закупкаProvider;
			this.спецификацияListView = спецификацияListView;
			_okeiService = okeiService;
			_classifikatorsRuOkeiService = classifikatorsRuOkeiService;
			_поискКТРУPresenterProvider = поискКТРУPresenterProvider;
			_поискКТРУService = поискКТРУService;
			_окпдPresenterProvider = окпдPresenterProvider;
			_окпд2Service = окпд2Service;
			_importFromExcelPresenterProvider = importFromExcelPresenterProvider;
			_неколичествоFunc = неколичествоFunc;
			_поискКтруServiceProvider = поискКтруServiceProvider;
			_multiEditorProvider = multiEditorProvider;
			AllowUpdate = true;
			// The same EntityComparer instance serves both for ordering and for equality checks on
			// rows.
			Comparer = EntityComparer<СпецификацияЗакупки>.Default;
			EqualityComparer = EntityComparer<СпецификацияЗакупки>.Default;
			_messageView = messageView;
			_категорияРасходовEntityService = категорияРасходовEntityService;
			// Built here rather than taken from the constructor arguments, and handed to both
			// document import forms.
			_пп1875Service = new ПП1875Service();
			//Сопоставление кнопок и функций импорта/экспорта
			_importFuncDictionary.Add("Загрузить объекты закупки и их характеристики из файла", NewFullImport);
			_importFuncDictionary.Add("Загрузить характеристики из файла", NewPartialImport);
			_importFuncDictionary.Add("Загрузить из файла", OldImport);
			_exportActionDictionary.Add("Сформировать описание объекта закупки", ExportToWordTemplate);
			_exportActionDictionary.Add("Сформировать описание объекта закупки (включая пустые характеристики)", ExportToWordTemplateAll);
			_exportActionDictionary.Add("Заполнить шаблон для загрузки в ЕИС", ExportToExcelEisTemplate);
			_подразделениеService = подразделениеService;
			_log = log;
		}

		/// <summary>
		/// Keys are the exact button captions; ImportFromExcelFunc and ExportFunc look them up with
		/// the indexer, so a caption with no entry throws KeyNotFoundException.
		/// </summary>
		Dictionary<string, Func<IList<СпецификацияЗакупки>>> _importFuncDictionary = new Dictionary<string, Func<IList<СпецификацияЗакупки>>>();
		Dictionary<string, Action> _exportActionDictionary = new Dictionary<string, Action>();

		protected override IList<СпецификацияЗакупки> ImportFromExcelFunc()
		{
			// The list returned by the chosen import is what the base receives as the imported
			// rows.
			return _importFuncDictionary[ButtonCaption]();
		}

		protected sealed override bool OpenForMultiEdit()
		{
			// Indexes refer to positions in GetValue(), so the Select below pairs each row with
			// its position before filtering by the checked set.
			var checkedIndexes = спецификацияListView.GetCheckedItemsSourceIndexes();
			var specifications = GetValue()
				.WithEnumerable()
				.Select((x, i) => new ListElement<СпецификацияЗакупки>(i, x))
				.Where(x => checkedIndexes.Contains(x.Index));

			var multiEditor = _multiEditorProvider();
			var multiSpec = new MultiСпецификацияЗакупки();
			// A null result leaves every row untouched and skips the refresh.
			var multiSpecResult = multiEditor.StartEdit(multiSpec);

			if (multiSpecResult != null)
			{
				// ToList forces the lazy query to run; ModifySpecification changes each checked
				// row in place, so the projected list itself is not kept.
				specifications.Select(x => new ListElement<СпецификацияЗакупки>(x.Index, ModifySpecification(x.Element, multiSpecResult)))
					.ToList();

				спецификацияListView.RefreshList();
				FireValueChanged();
			}
			// Returns true whether the multi-edit was applied or cancelled.
			return true;
		}

		/// <summary>
		/// Each Modified flag gates exactly one field, so fields the user did not touch keep their
		/// per-row values.
		/// </summary>
		private СпецификацияЗакупки ModifySpecification(СпецификацияЗакупки spec, MultiСпецификацияЗакупки multiSpec)
		{
			if (multiSpec.EдиницаИзмеренияModified)
			{
				spec.ЕдиницаИзмерения = multiSpec.ЕдиницаИзмерения;
			}

			if (multiSpec.ТипОбъектаЗакупкиModified)
			{
				spec.ТипОбъектаЗакупки = multiSpec.ТипОбъектаЗакупки;
			}

			// ОКПД2 and КТРУ exclude each other: choosing one clears the other. If both flags are
			// set, the КТРУ block runs last and wins, leaving ОКПД null.
			if (multiSpec.Окпд2Modified)
			{
				spec.КлассификаторКода = КлассификаторКода.ОКПД2;
				spec.ОКПД = multiSpec.ОКПД2;
				spec.КТРУ = null;
			}

			if (multiSpec.КтруModified)
			{
				spec.КлассификаторКода = КлассификаторКода.КТРУ;
				spec.КТРУ = multiSpec.КТРУ;
				spec.ОКПД = null;
			}

			if (multiSpec.КатегорияРасходовModified)
			{
				spec.КатегорияРасходов = multiSpec.КатегорияРасходов;
			}

			if (multiSpec.ПодразделениеModified)
			{
				spec.Подразделение = multiSpec.Подразделение;
			}

			if (multiSpec.УточнениеОКПД2Modified)
			{
				spec.УточнениеОКПД2 = multiSpec.УточнениеОКПД2;
			}

			if (multiSpec.НацРежимModified)
			{
				spec.НацРежим = multiSpec.НацРежим;
			}

			return spec;
		}



		private IList<СпецификацияЗакупки> NewFullImport()
		{
			// Passing null as the target specification makes the form produce new rows, read back
			// from СпецификацииЗакупки after it closes.
			var form = new CustomizableTableImportFromDocumentView(
				new DocumentReader[] { new WordDocumentReader(), new ExcelDocumentReader() }, null,
				_okeiService,
				_classifikatorsRuOkeiService,
				_поискКТРУPresenterProvider,
				_поискКТРУService,
				_окпдPresenterProvider,
				_окпд2Service,
				_пп1875Service,
				_категорияРасходовEntityService,
				_подразделениеService,
				_messageView,
				_log)
			{ Text = ButtonCaption };

			form.ShowModal();
			return form.СпецификацииЗакупки;
		}

		private IList<СпецификацияЗакупки> NewPartialImport()
		{
			// The focused row is handed to the form as its target, so this import adds no rows to
			// the list.
			var activeSpec = спецификацияListView.GetFocusedItem().Item1;
			var form = new CustomizableTableImportFromDocumentView(
				new DocumentReader[] { new WordDocumentReader(), new ExcelDocumentReader() }, activeSpec,
				_okeiService,
				_classifikatorsRuOkeiService,
				_поискКТРУPresenterProvider,
				_поискКТРУService,
				_окпдPresenterProvider,
				_окпд2Service,
				_пп1875Service,
				_категорияРасходовEntityService,
				_подразделениеService,
				_messageView,
				_log)
			{ Text = ButtonCaption };

			form.ShowModal();
			// The view is refreshed to redisplay rows after the form closes, and the empty list
			// returned means the base receives no new items.
			спецификацияListView.RefreshList();
			return new List<СпецификацияЗакупки>() ;
		}

		private IList<СпецификацияЗакупки> OldImport()
		{
			// One unit-of-measure cache is shared by all converted rows of this import.
			var cache = new ЕдиницаИзмеренияSearchCache(_okeiService);
			var спецификации = _importFromExcelPresenterProvider()
				.Run()
				.WithEnumerable()
				.Select(x => x.ToСпецификацияЗакупки(_неколичествоFunc(), cache))
				.ToList();

			var поискКтруService = _поискКтруServiceProvider();
			// Medical product and НКМИ data are filled for every row before the КТРУ
			// characteristics are looked up.
			FillМедИзделиеAndНкми(спецификации, поискКтруService, _окпд2Service);

			foreach (var спец in спецификации)
			{
				FillХарактеристикиКтру(спец, поискКтруService);
			}

			var results = new ValidationFailsResult();
			// Rows with a drug set that use ОКПД2 but have an empty ОКПД get a fixed ОКПД value;
			// this runs before validation, so those rows are validated with the code present.
			foreach (var spec in спецификации
				.Where(x => x.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат != null)
				.Where(x => x.ИспользуетсяОКПД2 && x.ОКПД.IsNullOrEmpty()))
			{
				spec.ОКПД = "21";
			}

			foreach (var спец in спецификации)
			{
				// Errors and warnings from all rows are collected and shown together, yet every
				// converted row is still returned, including ones that failed.
				ValidationResult validationResult = спец.Validate();
				if (validationResult.HasErrorsOrWarnings())
				{
					results.AddFromAnotherValidationResult(спец, validationResult, "");
				}
			}

			if (results.HasErrorsOrWarnings())
			{
				GlobalFormObjects.ShowErrors(results.ToValidationResult());
			}
			return спецификации;
		}

		protected override void ExportFunc()
		{
			_exportActionDictionary[ButtonCaption]();
		}

		private void ExportToWordTemplate()
		{
			ExportToWordTemplate(false);
		}

		private void ExportToWordTemplateAll()
		{
			ExportToWordTemplate(true);
		}

		/// <summary>
		/// Cancelling the dialog writes nothing; a writer exception is shown as a message and the
		/// file may not be produced.
		/// </summary>
		private void ExportToWordTemplate(bool включаяПустыеХарактеристики)
		{
			using (var sfd = new SaveFileDialog()) //используем для WORD
			{
				sfd.Filter = "Word Files (*.docx)|*.docx";
				sfd.FilterIndex = 1;
				sfd.RestoreDirectory = true;
				sfd.FileName = "Описание объекта закупки";
				if(sfd.ShowDialog() == DialogResult.OK)
				{
					var documentWriter = new TemplateWordDocumentWriter();
					documentWriter.FilePath = sfd.FileName;
					var спецификации = GetValue();
					try
					{
						documentWriter.WriteToTemplateTable(спецификации, включаяПустыеХарактеристики);
					}
					catch (Exception ex)
					{
						_messageView.Error(ex.Message, "Ошибка сохранения файла");
						return;
					}
				}
			}
		}

		private void ExportToExcelEisTemplate()
		{
			var спецификации = GetValue();
			var закупка = _закупкаProvider();
			var isEzt = закупка.СпособЗакупки.IsEZT2020();

			// Export stops before any dialog when validation reports errors.
			if (!ValidateSpecificationsForExcelEisTemplate(спецификации, закупка, isEzt)) return;
			// Up to 100 rows go to one chosen file; more are split into 100-row chunks in a chosen
			// folder, for example 250 rows give files (1), (2) and (3) with 100, 100 and 50 rows.
			if (спецификации.Count <= 100)
				using (var sfd = new SaveFileDialog())
				{
					sfd.Filter = "Excel Files (*.xlsx)|*.xlsx";
					sfd.FilterIndex = 1;
					sfd.RestoreDirectory = true;
					sfd.FileName = "Загрузка объектов закупки в извещение.xlsx";

					if (sfd.ShowDialog() == DialogResult.OK)
					{
						ExportToExcelEisTemplate(спецификации, sfd.FileName);
					}
				}
			else
				using (var fbd = new FolderBrowserDialog())
				{
					fbd.RootFolder = Environment.SpecialFolder.Desktop;
					if (fbd.ShowDialog() == DialogResult.OK)
					{
						var chunks = спецификации.Chunk(100).ToArray();
						for (int i = 0; i < chunks.Length; i++)
						{
							var chunk = chunks[i];
							// File numbers start at 1 and follow chunk order.
							var filePath = Path.Combine(fbd.SelectedPath, $"Загрузка объектов закупки в извещение ({i + 1}).xlsx");
							ExportToExcelEisTemplate(chunk, filePath);
						}
					}
				}
		}

		/// <summary>
		/// Errors are caught per file, so in chunked mode a failure on one file does not stop the
		/// remaining chunks.
		/// </summary>
		private void ExportToExcelEisTemplate(IList<СпецификацияЗакупки> спецификации, string fileName)
		{
			var documentWriter = new TemplateExcelEisDocumentWriter();
			documentWriter.FilePath = fileName;
			try
			{
				documentWriter.WriteToTemplateTable(спецификации, _поискКТРУService);
			}
			catch (Exception ex)
			{
				_messageView.Error(ex.Message, "Ошибка сохранения файла");
			}
		}

		/// <summary>
		/// Only rows classified by КТРУ are checked. Warnings alone neither block the export nor
		/// get displayed; only when errors exist are the collected messages shown and false
		/// returned.
		/// </summary>
		private bool ValidateSpecificationsForExcelEisTemplate(IList<СпецификацияЗакупки> спецификации, Закупка закупка, bool isEzt)
		{
			ValidationFailsResult validationFailsResult = new ValidationFailsResult();
			var isEGUP = закупка?.СпособЗакупки?.IsЕППростой() ?? false;

			foreach (var spec in спецификации.WithEnumerable())
			{
				if (spec == null) continue;
				if (spec.КлассификаторКода == КлассификаторКода.КТРУ)
				{
					if (spec.ИспользуетсяКТРУ)
					{
						// The justification warning applies only when dictionary and
						// non-dictionary characteristics are mixed on a row that uses КТРУ.
						if (spec.Характеристики.Any(h => !h.ИзСправочника))
						{
							if (spec.Характеристики.Any(h => h.ИзСправочника) && string.IsNullOrWhiteSpace(spec.ОбоснованиеТекстовыхХарактеристик))
							{
								// The row description, cut to 100 characters, prefixes the message
								// so the user can tell which row it concerns.
								validationFailsResult.AddEntityWarning(spec, $"{spec.Описание.TrimLength(100)}Указаны доп. характеристики, но не заполнено поле \"Обоснование включения дополнительной информации в сведения о ТРУ\"");
							}
						}
					}
					validationFailsResult.AddFromAnotherValidationResult(new ХарактеристикиТруValidator(ValidationPurpose.FormValidation, false).Validate(spec,
						new СпецификацияЗакупкиValidationContext { isEzt = isEzt, isЕППростой = isEGUP }));
				}
			}
				
			if (validationFailsResult.HasErrors())
			{
				GlobalFormObjects.ShowErrors(validationFailsResult.ToValidationResult());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rows with a blank КТРУ are skipped. Otherwise the full КТРУ entry replaces the row's
		/// characteristics, copying values only for required ones; any exception during lookup or
		/// conversion leaves the existing characteristics as they were.
		/// </summary>
		private void FillХарактеристикиКтру(СпецификацияЗакупки спец, IПоискКТРУService поискКТРУService)
		{
			if (string.IsNullOrWhiteSpace(спец.КТРУ))
			{
				return;
			}

			try
			{
				var ктру = поискКТРУService.FindFullКтру(спец.КТРУ);
				спец.Характеристики = ктру
						.With(x => x.Характеристики).WithEnumerable()
						.SelectWith(x => ToХарактеристикаОбъектаЗакупки(x, CopyValuesMode.OnlyForRequired))
						.ToList();
			}
			catch(Exception)
			{
			}
		}

		private void FillМедИзделиеAndНкми(List<СпецификацияЗакупки> specs, IПоискКТРУService поискКтруService, IОкпд2Service окпд2Service)
		{
			var medFiller = new МедИзделиеFiller(поискКтруService, окпд2Service);
			foreach (var c in specs)
			{
				medFiller.FillNkmiAndMedProduct(c);
			}
		}

		/// <summary>
		/// For example, Order values 0,0,0 sort by SID; 3,1,2 sort to 1,2,3; 0,2 keep their
		/// incoming order, and only in that mixed case is sortByComparer true. Empty input takes
		/// the first branch and yields an empty list.
		/// </summary>
		protected override (IList<СпецификацияЗакупки> items, bool sortByComparer) SortItemsBeforeSet(IEnumerable<СпецификацияЗакупки> спецификации)
		{
			//Если у всех спецификаций равен нулю порядок сортировки, устанавливем сортировку по сиду
			if (спецификации.All(c => c.Order == 0))
			{
				return (спецификации.OrderBy(c => c.SID).ToList(), false);
			}
			//Если же у спецификаций порядок сортировки задан, устанавливаем сортировку по ордеру
			else if (спецификации.All(c => c.Order != 0))
			{
				return (спецификации.OrderBy(c => c.Order).ToList(), false);
			}
			//Если есть случаи где порядок сортировки равен 0, а есть где нет - отображаем в том порядке, как они пришли
			else
			{
				return (спецификации.ToList(), true);
			}
		}
	}
}
