/*
 * Drives an Excel import dialog where the view collects the file path, start row and row count.
 * Run reads the rows through the import mapper's columns, turns them into entities with the entity
 * loader, and lets the user pick which loaded entities to keep in a checkbox list. Handlers wired
 * in the constructor fill the path from a file dialog or from the bundled template, open the
 * template, and warn when no file is chosen. A cancel in either dialog, a file-access failure or
 * any loading error makes Run return an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain;
using Costs.Presentation.Properties;
using Costs.Tools;
using Costs.Tools.ExcelImport;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Presentation;

namespace Costs.Presentation.Presenters.Import
{
	public class ExcelImportPresenter<T> : BasePresenter where T : class
	{
		private readonly IExcelImportView view;
		private readonly IListViewWithCheckBoxes<T> listView;
		private readonly IDialogViewPovider dialogView;
		private readonly IMessageView messageView;
		private readonly string templateName;
		private readonly IEntityLoader<T> entityLoader;
		private readonly ImportMapper importMapper;

		public ExcelImportPresenter(Mirivex.UICommon.PresenterId id, IExcelImportView view, IListViewWithCheckBoxes<T> listView, IDialogViewPovider dialogView,
			IMessageView messageView, string templateName, IEntityLoader<T> entityLoader, ImportMapper importMapper)
			: base(id, view)
		{
			this.view = view;
			this.listView = listView;
			this.dialogView = dialogView;
			this.messageView = messageView;
			this.templateName = templateName;
			this.entityLoader = entityLoader;
			this.importMapper = importMapper;

			listView.Caption = "Загруженные из excel-файла данные";
			view.BrowseClicked += OnBrowseClicked;
			view.ShowTempalteClicked += OnShowTempalteClicked;
			view.UseTempalteClicked += ViewOnUseTempalteClicked;
            view.FileNotSelect += OnFileNotSelect;
		}

		public virtual IList<T> Run()
		{
			if (view.ShowDialog() != DialogResult.OK)
			{
				return new List<T>();
			}

			ExcelDataSource excelDataSource;
			IList<LoadingError<T>> errors;
			IList<T> data;
			// A null row count is passed when the user asks to read to the end of the file;
			// otherwise the view's row count goes to the data source.
			int? rowCount = view.ToEndFile ? null : (int?) view.RowCount.Value;
			try
			{
				// Reading runs under a progress form; an IOException, such as a file locked by
				// another program, ends the import with an error message.
				excelDataSource =
					ProgressForm.Wait(
						() => new ExcelDataSource(importMapper.ExcelColumns, view.FilePath.Value, view.StartRow.Value, rowCount), null);
			}
			catch (IOException)
			{
				messageView.Error($"Не удалось получить доступ к excel-файлу, возможно он открыт в другой программе.");
				return new List<T>();
			}

			data = entityLoader.LoadEntities(excelDataSource, out errors);
			// Any loading error aborts the whole import: every error message is shown in the
			// errors window and an empty list is returned, so no partially loaded data reaches the
			// selection list.
			if (errors.Any())
			{
				var result = new ValidationFailsResult();
				foreach (var loadingError in errors)
				{
					result.AddEntityWarning(null, loadingError.Message);
				}
				GlobalFormObjects.ShowErrors(result.ToValidationResult());
				messageView.Warning("Загрузка данных не удалась. Исправьте ошибки и повторите загрузку.", "Импорт данных из excel");
				return new List<T>();
			}

			listView.Fill(data);
			if (listView.ShowDialog() != DialogResult.OK)
			{
				return new List<T>();
			}
			return listView.GetSelectedItems();
		}

		private void OnBrowseClicked(object sender, EventArgs e)
		{
			view.FilePath.Value = dialogView.ShowOpenFileDialog("Выберите файл для импорта", "Excel files|*.xls");
		}

		private void OnShowTempalteClicked(object sender, EventArgs e)
		{
			var template = GetTemplatePath();
			if (!File.Exists(template))
			{
				messageView.Error($"Шаблон не найден. Для исправления ошибки попробуйте переустановить программу");
				return;
			}
			Process.Start(new ProcessStartInfo(template) {ErrorDialog = true});
		}

		private string GetTemplatePath()
		{
			// The template is looked up in the Интеграция folder under the application's startup
			// folder.
			return Path.Combine(Path.Combine(Application.StartupPath, "Интеграция"), templateName);
		}

		private void ViewOnUseTempalteClicked(object sender, EventArgs eventArgs)
		{
			view.FilePath.Value = GetTemplatePath();
		}

		private void OnFileNotSelect(object sender, EventArgs e)
		{
			messageView.Warning("Необходимо выбрать файл для импорта", "Импорт данных из excel");
		}
	}
}
