/*
 * Runs the dialog that picks attached files, and in SendingChangesMode the change details, before
 * sending to ЕИС. ShowView opens the view modally. When the view returns true, it packs the
 * selected files and, only in SendingChangesMode, an ИзменениеВИзвещении built from the mapper;
 * otherwise it returns a result with only Cancel set. The view's OkClicked event runs validation,
 * and the dialog closes only when validation passes. FilesRequired and SendingChangesMode must be
 * set before ShowView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Изменения;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Извещение
{
	public class ОтправкаИзвещенияPresenter
	{
		private readonly IMessageView messageView;
		public IОтправкаИзвещенияView _view;
		private readonly ИзменениеВИзвещенииUIMapper измененияUIMapper;
		public bool FilesRequired { get; set; }
		public bool SendingChangesMode { get; set; }
		private readonly Func<ПрикрепленныйФайлEditView> fileEditViewFunc;

		public ОтправкаИзвещенияPresenter(ИзменениеВИзвещенииUIMapper измененияUIMapper,
			IОтправкаИзвещенияView view, Func<ПрикрепленныйФайлEditView> fileEditViewFunc,
			IMessageView messageView)
		{
			this.измененияUIMapper = измененияUIMapper;

			_view = view;
			// Subscribed once in the constructor, so the view's events always come back to this
			// presenter.
			_view.OnAddFile += OnAddFile;
			_view.OkClicked += OkClicked;

			this.fileEditViewFunc = fileEditViewFunc;
			this.messageView = messageView;
		}

		public ИзменениеВИзвещенииSelectionResult ShowView(
			IEnumerable<ПрикрепленныйФайлВЗакупке> allFiles)
		{
			if (_view.ShowDialogView(allFiles, SendingChangesMode))
			{
				return new ИзменениеВИзвещенииSelectionResult()
				{
					Cancel = false,
					Files = _view.GetSelectedFiles(),
					ИзмененияПриОтправке = GetИзменениеПриОтправке()
				};
			}

			return new ИзменениеВИзвещенииSelectionResult()
			{
				Cancel = true
			};
		}

		private void OkClicked()
		{
			// With this flag false, the condition short-circuits before the question, so any
			// failed validation returns without closing the dialog.
			var convertErrorsCanBeIgnored = false;
			if (!Validate())
			{
				if (!convertErrorsCanBeIgnored || !messageView.Question("Вы хотите проигнорировать ошибки и продолжить?", "Ошибки", true))
				{
					return;
				}
			}
			_view.CloseDialogView();
		}

		protected virtual bool Validate()
		{
			// Checks run in order and stop at the first failure: no files selected, then zero-size
			// files, then invalid change data. The file checks apply only when FilesRequired; for
			// example, selected files of sizes 10 and 0 produce a warning naming only the second.
			if (FilesRequired)
			{
				if (_view.GetSelectedFiles().Count == 0)
				{
					messageView.Warning("Для отправки в ЕИС необходимо выбрать файлы", "Отправка в ЕИС");
					return false;
				}

				var filesWithNoSize = _view.GetSelectedFiles()
					.Where(x => x.Size == 0);

				if (filesWithNoSize.Any())
				{
					// Null names join as empty text, so the message keeps one entry for each empty
					// file.
					var names = string.Join(", ", filesWithNoSize.Select(f => f.Name ?? ""));
					messageView.Warning($"Пустой файл. Прикрепите другой документ: {names}.", "Отправка в ЕИС");
					return false;
				}
			}

			// Change data is validated only in SendingChangesMode, the same mode in which
			// GetИзменениеПриОтправке reads it.
			if (SendingChangesMode && !измененияUIMapper.IsDataSourceValid)
			{
				измененияUIMapper.ShowUserValidationResult();
				return false;
			}
				

			return true;
		}

		private ИзменениеВИзвещении GetИзменениеПриОтправке()
		{
			if (SendingChangesMode)
			{
				// Builds a fresh ИзменениеВИзвещении from the mapper's data source; outside
				// SendingChangesMode the result carries null.
				return измененияUIMapper.CreateObjectFromDataSource<ИзменениеВИзвещении>();
			}

			return null;
		}

		private void OnAddFile(object sender, EventArgs e)
		{
			var addFileDialog = CreateFileDescriptionEditView();
			addFileDialog.ShowEditor(EditorMode.Add);
			// If the editor ends with no FileInfo value, nothing is added to the view.
			if (addFileDialog.FileInfo.Value != null)
			{
				var fileInfo = new ПрикрепленныйФайлВЗакупке(addFileDialog.FileInfo.Value) { Description = addFileDialog.Description.Value, Тип = addFileDialog.Тип.Value };
				_view.AddFileItem(fileInfo);
			}
		}

		private ПрикрепленныйФайлEditView CreateFileDescriptionEditView()
		{
			var fileEditView = fileEditViewFunc();
			// Both buttons only close the editor; OnAddFile then reads its data sources to decide
			// whether a file was chosen.
			fileEditView.OkClicked += (sender, e) =>
			{
				fileEditView.Close();
			};
			fileEditView.CancelClicked += (sender1, e1) =>
			{
				fileEditView.Close();
			};
			return fileEditView;
		}
	}
}
