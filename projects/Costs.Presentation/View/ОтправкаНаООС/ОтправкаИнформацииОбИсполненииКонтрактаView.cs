/*
 * A modal dialog that queues one contract execution record for sending to ЕИС. Send stores the
 * parameters, indexes the contract specifications by GUID, fills the form, guesses the ordinal
 * number when the record has none, and shows the dialog. OnOk validates, copies the form values
 * into the parameters' Data, applies them to the record, stamps the queue time, saves through the
 * modification service and only then calls the send service. Every handler reads the
 * _отправкаВЕисИсполненияParams field, so Send must run before any control event fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Costs.Controls;
using Costs.ClientApi.Interfaces;
using Costs.Eis.FZ44.Export;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Grid;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Исполнение;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;

using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.UICommon;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;

namespace Costs.Presentation.View.ОтправкаНаООС
{
	public partial class ОтправкаИнформацииОбИсполненииКонтрактаView : BaseView
	{
		public ОтправкаИнформацииОбИсполненииКонтрактаView(
			ОтправкаИсполненияВЕисService отправкаВЕисService,
			IMessageView messageView,
			Func<ИсторияВыгрузокPresenter> историяВыгрузокCreator,
			Func<ИнформацияОбИсполнении, int?> guessOrdinalNumberFunc,
			IИсполнениеModificationService исполнениеModificationService,
			ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService,
			Func<ИнформацияОбИсполнении, string> getЭтапCaption,
			СтатьяCachedService статьяCachedService)
		{
			InitializeComponent();
			_типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
			// The lambda reads the parameters field only when the factory invokes it; the field is
			// still null during construction.
			_fac = new ДокументИсполненияRowViewModellFactory(
				() => _отправкаВЕисИсполненияParams.Закупка.Контракт.Спецификации.ToList(),
				типДокументаИсполненияКонтрактаService,
				getЭтапCaption,
				x => статьяCachedService.GetОписание(x));
			GridViewTools.SetupGridMinimalistic(gridViewДокументы); 
            
			textEditВыбрано.ToolTipController = new DevExpress.Utils.ToolTipController();
			textEditВыбрано.ToolTipController.AutoPopDelay = 10000;
			textEditВыбрано.ToolTipController.InitialDelay = 1;
			textEditВыбрано.ToolTipController.ShowBeak = true;

			CloseBox = false;
			// Only these five dependencies are rejected with ArgumentNullException; the others are
			// stored or captured as given.
			this.отправкаВЕисService = отправкаВЕисService ?? throw new ArgumentNullException(nameof(отправкаВЕисService));
			this.messageView = messageView ?? throw new ArgumentNullException(nameof(messageView));
			this.историяВыгрузокCreator = историяВыгрузокCreator ?? throw new ArgumentNullException(nameof(историяВыгрузокCreator));
			this.guessOrdinalNumberFunc = guessOrdinalNumberFunc ?? throw new ArgumentNullException(nameof(guessOrdinalNumberFunc));
			this.исполнениеModificationService = исполнениеModificationService ?? throw new ArgumentNullException(nameof(исполнениеModificationService));
			// The caption is re-rendered from the checkbox rather than the stored
			// ИсполнениеЗавершено, so it previews the edited state. Setting Checked in FillUi also
			// raises this.
			checkEditИсполнениеЗавершено.CheckedChanged += (_, __) => ShowВыбрано(_отправкаВЕисИсполненияParams.Исполнение, checkEditИсполнениеЗавершено.Checked);
			// Starts at 1 with a minimum of 1; ValidateView checks this source's IsValid before
			// anything is read.
			ordinalNumberDataSource = new IntDataSource(spinEditOrdinalEdit, 1) { Min = 1 };
			okButton.Click += OnOk;
			cancelButton.Click += (sender, args) => Close(DialogResult.Cancel);
            ConfigurationRegistry.Register(new FormSizeConfigurator(this));

            checkEditКонтроль.CheckedChanged += (a, b) => AdjustEnability();
        }

        private readonly IDataSource<int> ordinalNumberDataSource;
		private readonly ОтправкаИсполненияВЕисService отправкаВЕисService;
		private readonly IMessageView messageView;
		private readonly Func<ИсторияВыгрузокPresenter> историяВыгрузокCreator;
		private readonly Func<ИнформацияОбИсполнении, int?> guessOrdinalNumberFunc;
		private readonly IИсполнениеModificationService исполнениеModificationService;
		private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;
		private readonly ДокументИсполненияRowViewModellFactory _fac;

		/// <summary>
		/// Returns true only when OnOk closes with OK after a successful queueing; Cancel or a
		/// failed send returns false.
		/// </summary>
		public bool Send(ОтправкаВЕисИсполненияParams отправкаВЕисИсполненияParams)
		{
			if (отправкаВЕисИсполненияParams.Исполнение == null)
			{
				throw new ArgumentNullException(nameof(отправкаВЕисИсполненияParams.Исполнение));
			}
			_отправкаВЕисИсполненияParams = отправкаВЕисИсполненияParams;
			// ToDictionary throws if two specifications share a GUID.
			_спецByGuid = ExtractСпецInfo(отправкаВЕисИсполненияParams.Закупка.Контракт.Спецификации);

			_prohibitНеОтправлятьСтрануРегистрации = !отправкаВЕисИсполненияParams.ShowНеОтправлятьСтрануРегистрации;

			FillUi();

			// The guess replaces the default 1 written by FillUi; a null guess leaves it at 1.
			if (!_отправкаВЕисИсполненияParams.Исполнение.НомерИсполненияВРамкахЭтапа.HasValue)
			{
				GuessOrdinalNumber();
			}

			return ShowDialog(GetMdiParentForm()) == DialogResult.OK;
		}

		private Dictionary<string, СпецификацияInfo> ExtractСпецInfo(IEnumerable<СпецификацияКонтракта> спецификации)
		{
			return спецификации.ToDictionary(x => x.GUID, x => new СпецификацияInfo
			{
				ТипОбъектаЗакупки = x.ТипОбъектаЗакупки,
				Страны = x.СтраныПроизводителяТовара,
			});
		}

		private void FillUi()
		{
			var ии = _отправкаВЕисИсполненияParams.Исполнение;
			ShowВыбрано(ии, ии.ИсполнениеЗавершено);

			// One stage gives false and hides the stage column; two or more show it.
			bool showЭтапы = _отправкаВЕисИсполненияParams.Закупка.Контракт.ЭтапыИсполнения.Count > 1;

			SetupGrid(showЭтапы);
			ordinalNumberDataSource.Value = ии.НомерИсполненияВРамкахЭтапа ?? 1;
			spinEditVersion.EditValue = null;
			gridControlДокументы.DataSource = _fac.CreateДокументИсполненияVms(showЭтапы, ии);
			checkEditИсполнениеЗавершено.Checked = ии.ИсполнениеЗавершено;

			// Shown only when the parameters allow it and some accepted goods specification has a
			// single country.
			layoutControlItemНеОтправлятьСтрануРегистрации.SetVisible(!_prohibitНеОтправлятьСтрануРегистрации && AllowНеОтправлятьСтрануРегистрации(ии));
			// Setting Checked raises CheckedChanged and runs AdjustEnability before the version is
			// set. With a LoadId the version defaults to 1; otherwise it stays null.
			checkEditКонтроль.Checked = _отправкаВЕисИсполненияParams.LoadId.HasValue;
			if (_отправкаВЕисИсполненияParams.LoadId.HasValue)
			{
				spinEditVersion.Value = 1;
			}

			AdjustEnability();
		}

		/// <summary>
		/// When unchecked, both values are cleared so that ReadParamsFromUi later reads a null
		/// version and an empty description.
		/// </summary>
		private void AdjustEnability()
		{
			if (checkEditКонтроль.Checked)
			{
				spinEditVersion.Enabled = true;
				textEditОписаниеИзменений.Enabled = true;
			}
			else
			{
				spinEditVersion.Enabled = false;
				textEditОписаниеИзменений.Enabled = false;
				spinEditVersion.EditValue = null;
				textEditОписаниеИзменений.EditValue = null;
			}
		}

		/// <summary>
		/// The record is saved before sending, so the database already holds the edited values and
		/// queue time when the send service runs. A false result from Send leaves the dialog open
		/// with no message.
		/// </summary>
		private void OnOk(object s, EventArgs e)
		{
			if (!ValidateView())
			{
				return;
			}

			ReadParamsFromUi();
			ApplyChangesToИсполнение();

			_отправкаВЕисИсполненияParams.Исполнение.ВремяПостановкиВОчередьUtc = DateTime.UtcNow;
			SaveИсполнение(_отправкаВЕисИсполненияParams);

			try
			{
				if (отправкаВЕисService.Send(_отправкаВЕисИсполненияParams))
				{
					messageView.Info("Документ поставлен в очередь на отправку", "Выгрузка в ЕИС");
					историяВыгрузокCreator().Run();
					Close(DialogResult.OK);
				}
			}
			catch (Exception ex)
			{
				messageView.Error(ex.Message, "Ошибка при отправке в ЕИС");
			}
		}

		/// <summary>
		/// Writes a property only when its value differs from the edited one.
		/// </summary>
		private void ApplyChangesToИсполнение()
		{
			if (_отправкаВЕисИсполненияParams.Исполнение.ИсполнениеЗавершено != _отправкаВЕисИсполненияParams.Data.EditedИсполнениеЗавершено)
			{
				_отправкаВЕисИсполненияParams.Исполнение.ИсполнениеЗавершено = _отправкаВЕисИсполненияParams.Data.EditedИсполнениеЗавершено;
			}

			if (_отправкаВЕисИсполненияParams.Исполнение.НомерИсполненияВРамкахЭтапа != _отправкаВЕисИсполненияParams.Data.EditedOrdinalNumber)
			{
				_отправкаВЕисИсполненияParams.Исполнение.НомерИсполненияВРамкахЭтапа = _отправкаВЕисИсполненияParams.Data.EditedOrdinalNumber;
			}
		}

		/// <summary>
		/// Must run after ValidateView. A zero ordinal number throws InvalidOperationException.
		/// </summary>
		private void ReadParamsFromUi()
		{
			_отправкаВЕисИсполненияParams.Data.EditedOrdinalNumber = ordinalNumberDataSource.Value;
			if (_отправкаВЕисИсполненияParams.Data.EditedOrdinalNumber == 0)
			{
				throw new InvalidOperationException();
			}
			_отправкаВЕисИсполненияParams.Data.EditedИсполнениеЗавершено = checkEditИсполнениеЗавершено.Checked;
			_отправкаВЕисИсполненияParams.Data.ОписаниеИзменений = textEditОписаниеИзменений.Text;
			_отправкаВЕисИсполненияParams.Data.OmitRegistrationCountry = checkEditНеОтправлятьСтрануРегистрации.Checked;
			// A null EditValue maps to a null version; any other value is cast from the spin
			// edit's decimal Value.
			if (spinEditVersion.EditValue == null)
			{
				_отправкаВЕисИсполненияParams.Data.EditedVersionNumber = null;
			}
			else
			{
				_отправкаВЕисИсполненияParams.Data.EditedVersionNumber = (int?)spinEditVersion.Value;
			}

			// With the check cleared, LoadId is dropped so the send is not tied to an earlier
			// load.
			if (!checkEditКонтроль.Checked)
			{
				_отправкаВЕисИсполненияParams.LoadId = null;
			}
		}

		private bool ValidateView()
		{
			if (!ordinalNumberDataSource.IsValid)
			{
				ordinalNumberDataSource.ShowUserValidationResult();
				messageView.Error("Не указан номер исполнения в рамках этапа", "Заполните необходимые поля");
				return false;
			}
			return true;
		}

		private void GuessOrdinalNumber()
		{
			var ordinalNumber = guessOrdinalNumberFunc(_отправкаВЕисИсполненияParams.Исполнение);
			if (ordinalNumber.HasValue)
			{
				ordinalNumberDataSource.Value = ordinalNumber.Value;
			}
		}

		/// <summary>
		/// Sends the edited completion flag and ordinal number with the queue time. On failure it
		/// throws, joining the error messages with CRLF; a null message list gives a bare header.
		/// On success it marks the record updated and takes the version returned by the service.
		/// </summary>
		private void SaveИсполнение(ОтправкаВЕисИсполненияParams @params)
		{
			Закупка закупка = @params.Закупка;
			ИнформацияОбИсполненииUpdateParams updateParams = new ИнформацияОбИсполненииUpdateParams
			{
				ЗакупкаId = закупка.Id,
				ИсполнениеЗавершено = @params.Data.EditedИсполнениеЗавершено,
				НомерВРамкахЭтапа = @params.Data.EditedOrdinalNumber,
				ИнформацияОбИсполненииId = @params.Исполнение.Id,
				ВремяПостановкиВОчередьUtc = @params.Исполнение.ВремяПостановкиВОчередьUtc
			};
			ИнформацияОбИсполненииUpdateResult updateResult = исполнениеModificationService.UpdateИнформацияОбИсполнении(updateParams);
			if (!updateResult.Success)
			{
				throw new Exception("Не удалось сохранить изменения в информацию об исполнении:\r\n" + string.Join("\r\n", updateResult.ErrorMessages ?? new string[0]));
			}
			@params.ИсполнениеInDbUpdated = true;
			@params.Исполнение.Version = updateResult.ИнформацияОбИсполненииVersion;
		}

		private void Close(DialogResult dialogResult)
		{
			DialogResult = dialogResult;
			Close();
		}

		private void ShowВыбрано(ИнформацияОбИсполнении o, bool ИсполнениеЗавершеноChecked)
		{
			var этап = _отправкаВЕисИсполненияParams.Закупка.Контракт.FindЭтап(o);
			// When o is null, the ?. operator gives null and the interpolation shows empty text.
			textEditВыбрано.Text = $"{o?.GetTitle(true, этап?.ToString(), ИсполнениеЗавершеноChecked)}";
		}

		private ОтправкаВЕисИсполненияParams _отправкаВЕисИсполненияParams;

		private Dictionary<string, СпецификацияInfo> _спецByGuid;

		/// <summary>
		/// True when any volume in an acceptance-type document points to a known specification that
		/// is goods with exactly one producer country. Example: volumes for spec A (goods, 1
		/// country) and spec B (service) give true; if A had 2 countries, false. A document whose
		/// type code is unknown counts as non-acceptance. A null spec GUID is looked up as an empty
		/// string, and volumes with unmatched GUIDs are dropped.
		/// </summary>
		private bool AllowНеОтправлятьСтрануРегистрации(ИнформацияОбИсполнении ии)
		{
			bool closedImportedСпеки = ии.ДокументыОПоставке
				.Where(x => GetТипДокумента(x.КодТипаДокумента)?.ДокументОПриемке ?? false)
				.SelectMany(x => x.ОбъемыПоСпецификациям)
				.Select(объем =>
				{
					_спецByGuid.TryGetValue(объем.GuidСпецификации ?? string.Empty, out var info);
					return info;
				})
				.Where(x => x != null)
				.ToList()
				.Where(x => x.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар && x.Страны.Count == 1)
				.Any();

			if (closedImportedСпеки)
			{
				return true;
			}

			return false;
		}

		private ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
		{
			return _типДокументаИсполненияКонтрактаService.GetЭлемент(кодТипаДокумента);
		}

		private void SetupGrid(bool showЭтапы)
		{
			SetupColumns(gridViewДокументы, showЭтапы);
		}

		private void SetupColumns(GridView gridView, bool showЭтапы)
		{
			ДокументИсполненияVmColumnBuilder.SetupGridViewColumns(gridView, showЭтапы, false);
		}

		/// <summary>
		/// Set in Send as the inverse of ShowНеОтправлятьСтрануРегистрации; it overrides
		/// AllowНеОтправлятьСтрануРегистрации.
		/// </summary>
		private bool _prohibitНеОтправлятьСтрануРегистрации;
		
		/// <summary>
		/// A snapshot of a specification's type and countries, keyed by GUID in _спецByGuid and
		/// built in Send.
		/// </summary>
		private class СпецификацияInfo
		{
			public ТипОбъектаЗакупки ТипОбъектаЗакупки;
			public IList<СтранаПроизводителяТовара> Страны;
		}
	}
}
