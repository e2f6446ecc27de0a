/*
 * Shows the details of one upload task: its document id, last send time, send status and last
 * error in read-only fields, plus a list of error and warning rows built from the task's sending
 * exception and the server's violations. Button clicks are not handled here. They are re-raised as
 * the view's events, and the open and save-as events carry the document type chosen with the
 * request/response radio buttons. A caller fills the view through SetTask and can reach the save
 * dialog and the validation list directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ИнтеграцияООС;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Presentation.Presenters.DataSources;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ИсторияВыгрузокВЕис
{
	public partial class UploadTaskDetailView : UserControl, IUploadTaskDetailView
	{
		private readonly IValueProvider<UploadTaskDocumentType> _documentTypeValueProvider;

		public UploadTaskDetailView()
		{
			InitializeComponent();

			// Maps each radio button to a document type, so the value provider reports whichever
			// button is checked. Request is the default, which matches the designer, where the
			// request button starts checked.
			_documentTypeValueProvider = new RadioGroupsMappingDataSource<UploadTaskDocumentType>(
				new Dictionary<UploadTaskDocumentType, RadioButton>
				{
					{ UploadTaskDocumentType.Request, radioButtonRequest },
					{ UploadTaskDocumentType.Response, radioButtonResponse }
				},
				UploadTaskDocumentType.Request);

			// The provider is read inside the lambda, so the event carries the radio choice in
			// effect when the button is pressed, not when the handler was attached.
			buttonOpenXml.Click += (sender, args) => ОткрытьXmlClicked.Invoke(this,
				new EntityEventArgs<UploadTaskDocumentType>(_documentTypeValueProvider.Value));
			buttonSaveXmlAs.Click += (sender, args) => СохранитьXmlКакClicked.Invoke(this,
				new EntityEventArgs<UploadTaskDocumentType>(_documentTypeValueProvider.Value));
			simpleButtonНайти.Click += (sender, args) => НайтиОбъектClicked.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Starting each event with an empty delegate lets the click lambdas call Invoke with no
		/// null check when nobody has subscribed.
		/// </summary>
		public event EntityActionHandler<UploadTaskDocumentType> ОткрытьXmlClicked = delegate { };

		public event EntityActionHandler<UploadTaskDocumentType> СохранитьXmlКакClicked = delegate { };

		public event EventHandler НайтиОбъектClicked = delegate { };
		public SaveFileDialog SaveFileDialog => saveFileDialog;

		public IValidationFailsView GetValidationFailsView()
		{
			return validationResultList;
		}

		public void SetTask(UploadTask task, IList<Violation> violations)
		{
			textBoxRequestDocumentId.Text = task.RequestDocumentId;
			// Uses the Russian culture, so the month appears as a Russian word rather than a
			// number.
			textBoxModified.Text = task.Modified.ToString(@"dd MMMM yyyy HH:mm", new CultureInfo("ru-RU", false));
			textBoxСтатусОтправки.Text = task.UploadState.GetDescription();
			textBoxПоследняяОшибка.Text = task.LastError.GetDescription();

			var rows = ExtractValidationRows(task, violations);
			// The list is hidden when neither a sending exception nor any violation produced a
			// row.
			validationResultList.Visible = rows.Count > 0;
			validationResultList.SetValidationResult(
				rows,
				"Отправка данных в ЕИС");
		}

		/// <summary>
		/// Builds at most two rows: one for a non-empty sending exception and one grouping all
		/// server violations. Errors are listed before warnings. Violations at any other level are
		/// skipped, so a non-empty list holding only such levels still yields a row with no
		/// messages.
		/// </summary>
		private static List<ValidationInfoRow> ExtractValidationRows(UploadTask task, IList<Violation> violations)
		{
			var validationResult = new List<ValidationInfoRow>();

			if (!task.SendingException.IsNullOrEmpty())
			{
				var messages = new List<MessageInfo> { MessageInfo.Error(string.Format(@"Ошибка при отправке запроса на ЕИС:  {0}", task.SendingException)) };
				validationResult.Add(new ValidationInfoRow(null, "Отправка запроса", messages));
			}

			if (violations != null && violations.Count > 0)
			{
				var messages = new List<MessageInfo>();

				foreach (var violation in violations.Where(x => x.Level == ViolationErrorLevel.Error))
				{
					messages.Add(MessageInfo.Error(ViolationToString(violation)));
				}

				foreach (var violation in violations.Where(x => x.Level == ViolationErrorLevel.Warning))
				{
					messages.Add(MessageInfo.Warning(ViolationToString(violation)));
				}

				validationResult.Add(new ValidationInfoRow(null, "Обработка сервером ЕИС (см. способы решения проблем при выгрузке)", messages));
			}

			return validationResult;
		}

		private static string ViolationToString(Violation violation)
		{
			// Joins the error code's description and the violation's own text with a period and a
			// space.
			return string.Format("{0}. {1}", violation.ErrCode.GetDescription(), violation.Description);
		}
	}
}
