/*
 * Drives the payment document editor. The presenter wires up view events, builds the list of
 * deliveries a payment can be linked to, and fills fields from a file recognized by a remote
 * scanning service. The constructor subscribes to Load, and Load then subscribes to Shown, so the
 * delivery list is filled only once the form is displayed. Turning on the advance payment flag
 * clears the selected deliveries and disables that list. The mapper at the end binds the stage
 * combo item and hands the entity's fields to a nested document mapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.View;
using Costs.Presentation.View.ВводИсполненияLight;
using Mirivex.Clr;
using Mirivex.UICommon;
using Costs.Presentation.UIMappings;


namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	// ReSharper disable once InconsistentNaming
	internal class ОплатаViewModelPresenter : ViewModelPresenterBase<ДокументОбОплате, ОплатаViewModel>
	{
		private readonly IДокументОбОплатеView view;
		private readonly Func<Domain.Закупки.Закупка> закупкаProvider;
	    private readonly IMessageView messageView;
	    private readonly IScanRecognitionRemoteService scanRecognitionRemoteService;
	    private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;
	    private readonly ILog log;
	    private readonly Контракт _контракт;
	    private readonly IEnumerable<ДокументОПоставке> _документыИзЗакупки;
	    private readonly IEnumerable<ДокументОПоставке> _поставки;
	    private readonly bool _previewOff;

	    public ОплатаViewModelPresenter(
            Func<(ИнформацияОбИсполнении исполнение, bool многоЭтапов)> getИИForNewDocument,
            bool многоЭтапов,
            ОплатаViewModelView view,
	        IModuleSettings moduleSettings,
	        Func<Domain.Закупки.Закупка> закупкаProvider,
	        ICollection<ДокументОПоставке> документыОПоставках,
	        IMessageView messageView,
	        IScanRecognitionRemoteService scanRecognitionRemoteService,
	        ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService,
            ILog log,
	        bool previewOff,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption) : base(view, CreateMapper(view), getИИForNewDocument, многоЭтапов, getЭтапCaption)
		{
            this.view = view;
            this.view.Load += View_Load;
            this.закупкаProvider = закупкаProvider;
            this.messageView = messageView;
            this.scanRecognitionRemoteService = scanRecognitionRemoteService;
            // Only this service is null-checked here. The other dependencies are stored exactly as
            // passed.
            this._типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService ?? throw new ArgumentNullException(nameof(типДокументаИсполненияКонтрактаService));
            this.log = log;
            // The advance-or-delivery switch is shown only when the current procurement's contract
            // requires payments to be linked to deliveries.
            view.SetАвансИлиПоставкаVisivle(Контракт.ТребуетсяСвязьОплатСПоставками(закупкаProvider()?.Контракт));
            view.РаспознатьФайлСДискаClicked += View_РаспознатьФайлСДискаClicked;
            // The provider is called again here. The contract is captured once and reused later
            // when counting payments per delivery.
            _контракт = закупкаProvider().Контракт;
            _документыИзЗакупки = _контракт.GetДокументыОПоставке();
            // Concat and Distinct are deferred, so nothing is enumerated until View_Shown.
            // Duplicates are removed using the default equality of ДокументОПоставке.
            _поставки = документыОПоставках.Concat(_документыИзЗакупки).Distinct();
            this.view.ОплатаАванса.ValueChanged += ОплатаАванса_ValueChanged;
            _previewOff = previewOff;
        }

        private static Mirivex.Presentation.Mapping.IUIMapper CreateMapper(IОплатаViewModelView view)
        {
            return new ОплатаViewModelUiMapper(view);
        }

        private ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
        {
            return _типДокументаИсполненияКонтрактаService.GetЭлемент(кодТипаДокумента);
        }

        /// <summary>
        /// Counts payment documents in every stage of the contract that reference this delivery.
        /// The document being edited is skipped so it does not count itself. For example, if three
        /// payments reference a delivery and one of them is the edited document, the count is 2.
        /// When editedObject is null, all three are counted.
        /// </summary>
        private int GetОплатыCount(ДокументОПоставке поставка, Контракт контракт, ДокументОбОплате editedObject)
        {
            var result = контракт.ИнформацияОбИсполнении.SelectMany(x => x.ДокументыОбОплате)
                .Where(x => (editedObject == null || !editedObject.Equals(x)) && x.ДокументыОПоставке.Contains(поставка))
                .Count();
            return result;
        }

        private void ОплатаАванса_ValueChanged(object sender, ValueEventArgs<bool> e)
        {
            if (this.view.ОплатаАванса.Value)
            {
                // The chosen deliveries are cleared before the list is disabled, so an advance
                // payment keeps no stale links.
                view.ОплатаПоставок.ResetToDefault();
            }
            UpdateПоставкиEnabled();
        }

        private void UpdateПоставкиEnabled()
        {
            this.view.SetПоставкиEnabled(!this.view.ОплатаАванса.Value);
        }

		/// <summary>
		/// Validation is shown for the date and the paid amount. The form is pre-filled from the
		/// payment plan only when both Mode and AddMode are Add.
		/// </summary>
		private void View_Load(object sender, EventArgs e)
		{
            view.Дата.ShowUserValidationResult();
            view.ФактическиОплачено.ShowUserValidationResult();

		    if (Mode == EditorMode.Add && AddMode == EditorAddMode.Add)
		    {
                view.ЗаполнитьДокументОбОплатеИзПланаОплаты();	        
		    }

			view.ResetСпособРасчетаНДС();
			UpdateПоставкиEnabled();
		    
			// The Shown handler is attached from inside Load, so the delivery items are built
			// after the form has loaded.
			this.view.Shown += View_Shown;
		}

	    private void View_Shown(object sender, EventArgs e)
	    {
	        // Only deliveries whose document type is an acceptance document are offered. A type
	        // code the service does not resolve counts as true, so that delivery is kept. The
	        // count callback reads the currently edited entity.
	        view.InitПоставкиItems(_поставки.Where(x => GetТипДокумента(x.КодТипаДокумента)?.ДокументОПриемке ?? true).ToList(), x => GetОплатыCount(x, _контракт, GetEditedObject().Entity));
	    }

        protected override ДокументОбОплате CreateEntityEntityOnAddNew()
        {
            return new ДокументОбОплате
            {
                Дата = DateTime.Today
            };
        }

        private void View_РаспознатьФайлСДискаClicked(object sender, SelectFilesEventArgs e)
        {
            // Single requires exactly one selected file name.
            РаспознатьФайл(e.FileNames.Single());
        }

        private void РаспознатьФайл(string fileName)
        {
            log.Debug(nameof(РаспознатьФайл));

            // Every path turns the busy indicator off. An IOException is reported as the file
            // being in use by another application. Any other exception is reported with its
            // message.
            try
            {
                view.SetИдетРаспознавание(true);

                var результатРаспознавания = ОтправитьНаРаспознаваниеВСервис(fileName);
                log.Debug("результатРаспознавания.Count = {0}", результатРаспознавания?.Count);

                // The indicator is switched off before the result is applied. Exceptions raised
                // while applying the result still reach the catch blocks below.
                view.SetИдетРаспознавание(false);
                ОбработатьРезультатРаспознавания(результатРаспознавания, fileName);

                log.Debug("end of " + nameof(РаспознатьФайл));
            }
            catch (System.IO.IOException)
            {
                view.SetИдетРаспознавание(false);
                messageView.Error("Файл используется другим приложением. Закройте его и повторите загрузку.");
            }
            catch (Exception ex)
            {
                view.SetИдетРаспознавание(false);
                messageView.Error("Не удалось распознать документ. Ошибка: " + ex.Message);
            }
        }

        private IList<ИсполнениеScanRecognitionResult> ОтправитьНаРаспознаваниеВСервис(string fileName)
        {
            // ToList materializes the service response so it can be counted and searched, and so
            // any service failure surfaces inside the try block.
            var result = scanRecognitionRemoteService.РаспознатьИсполнения(fileName).ToList();
            return result;
        }

        private void ОбработатьРезультатРаспознавания(
            IList<ИсполнениеScanRecognitionResult> list,
            string fileName)
        {
            // Only the first result of type Оплата is used. A null list or no matching result
            // shows an info message and leaves the form unchanged.
            var firstOrDefault = list?.FirstOrDefault(x => x.Type == ТипРаспознанногоДокумента.Оплата);
            if (firstOrDefault == null)
            {
                messageView.Info("Документ распознан, но данные оплаты не найдены.");
                log.Debug("list is empty");
                return;
            }

            Domain.Закупки.Закупка закупка = закупкаProvider();
            log.Debug("закупка {0}", закупка);
            var исполнениеИзФайла = new ИсполнениеИзФайла(firstOrDefault, закупка, fileName);

            // VAT is set only when something was recognized and a VAT value exists. It is entered
            // as an amount in rubles.
            if (исполнениеИзФайла.РаспознанноеИсполнение.ЧтотоРаспознали())
            {
                if (исполнениеИзФайла.РаспознанноеИсполнение.Nds.HasValue)
                {
                    log.Debug("setting НДС");
                    var оплачено = new НДС
                    {
                        ЗначениеНДС = исполнениеИзФайла.РаспознанноеИсполнение.Nds.Value,
                        СпособРасчетаНДС = Domain.Контракты.СпособРасчетаНДС.Рубли
                    };
                    view.НДС.Value = оплачено;
                }
            }

            // The date and number are assigned whether or not ЧтотоРаспознали returned true.
            view.Дата.Value = исполнениеИзФайла.ДатаДокумента;
            view.НомерДокумента.Value = исполнениеИзФайла.НомерДокумента;

            // The resulting execution is read as ДокументОбОплатеLight to take the paid amount and
            // document name.
            var документВходящихPlatezhek = исполнениеИзФайла.РезультирующееИсполнение as ДокументОбОплатеLight;
            view.ФактическиОплачено.Value = документВходящихPlatezhek.ФактическиОплачено;
            view.НазваниеДокумента.Value = документВходящихPlatezhek.НазваниеДокумента;

            // The preview is skipped when the presenter was created with previewOff.
            if (!_previewOff)
            {
                log.Debug("calling preview '{0}'", fileName);
                view.Preview(fileName);
            }

            log.Debug("calling ДобавитьФайлВИсполнение '{0}'", fileName);
            ДобавитьФайлВИсполнение(fileName);
            log.Debug("end of " + nameof(ОбработатьРезультатРаспознавания));

        }

        private void ДобавитьФайлВИсполнение(string fileName)
        {
            // The scanned file is attached as Прочее, and only if the view does not already hold
            // it.
            view.AddФайлIfNew(fileName, ТипПрикрепленногоДокументаОбИсполнении.Прочее);
		}
	}

	/// <summary>
	/// Maps ОплатаViewModel onto the view by binding the stage selection directly and delegating
	/// the entity to a component mapper.
	/// </summary>
	internal class ОплатаViewModelUiMapper
		: 	Mirivex.Presentation.Mapping.UIMapper<ОплатаViewModel>
	{
		private readonly IОплатаViewModelView _view;

		public ОплатаViewModelUiMapper(
			IОплатаViewModelView view) : base(null)
		{
			_view = view;
		}

		protected override void AddBindings()
		{
            Bind(x => x.ИнформацияОбИсполненииComboItem, _view.ИнформацияОбИсполнении);
            // The entity's fields are bound through ДокументОбОплатеUIMapper against the nested
            // document sub-view.
            base.ComponentBind((x => x.Entity), new ДокументОбОплатеUIMapper(_view.ДокументОбОплатеView), null);
		}
    }
}
