/*
 * Drives a modal editor for one contract specification line: it keeps the view's dependent fields
 * in step as the user edits and runs extra save-time checks on the entity. The constructor wires
 * the code-related events, and further handlers are attached only once the view is shown. Changes
 * to the ОКПД2 code, the classifier, the КТРУ code or the drug list all pass through
 * ОкпдOnValueChanged, which recomputes the ЭтоЛп flag, the medical-device visibility, drug
 * visibility and the description. The ЭтоЛп flag gates the drug list, and clearing it empties that
 * list. ExtraValidation merges code checks, checks against the single-supplier basis and
 * purchase-object checks into one result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Справочники;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Shared;
using Costs.Presentation.UIMappings;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Domain.СправочникиНСИ;
using Costs.Domain.Services.Interfaces;
using Costs.Presentation.Forms.Закупки.Shared;
using Mirivex.Clr;

namespace Costs.Presentation.Presenters.Editors
{
    /// <summary>
    /// Keeps the view, the purchase context and the lookup services for the editor's lifetime; the
    /// closing date and the purchase are read through delegates, so each check sees their current
    /// values.
    /// </summary>
    public class СпецификацияКонтрактаEditor : ModalEditorPresenter<СпецификацияКонтракта>
    {
        private readonly IСпецификацияКонтрактаEditView view;
        private readonly Func<DateTime> датаЗаключенияProvider;
        private readonly СпособЗакупки способЗакупки;
        private readonly IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider;
        private readonly IПоискКТРУService поискКтруService;
        private readonly Costs.Domain.ReadonlyСправочники.IОкпд2Service окпд2Service;
        private readonly КТРУОКПДChecker ктруОкпдChecker;
        private readonly Func<Закупка> закупкаProvider;
        private readonly МедИзделиеDataSourceFiller _медИзделиеFiller;
        /// <summary>
        /// Takes a code, the classifier and an optional law, and returns a nullable drug flag;
        /// ОпределитьЛпПоКоду falls back to it when no drug is selected.
        /// </summary>
        private readonly Func<string, Costs.Domain.КлассификаторКода, Закон?, bool?> признакЛекарстваProvider;

        public СпецификацияКонтрактаEditor(
            IСпецификацияКонтрактаEditView view,
            IUIMapper uiMapper,
            Func<DateTime> датаЗаключенияProvider,
            Costs.Domain.СпособЗакупки способЗакупки,
            IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider,
            Func<Закупка> закупкаProvider,
            Func<PresenterId, КлассификаторPresenter> окпд2Creator,
            Func<PresenterId, КлассификаторPresenter> ктруCreator,
            IList<Страна> всеСтраны,
            IПоискКТРУService поискКтруService,
            Costs.Domain.ReadonlyСправочники.IОкпд2Service окпд2Service,
            Func<string, Costs.Domain.КлассификаторКода, Закон?, bool?> признакЛекарстваProvider)
            : base(view, uiMapper)
        {
            this.view = view;
            this.датаЗаключенияProvider = датаЗаключенияProvider;
            this.способЗакупки = способЗакупки;
            this.основаниеЗаключенияКонтрактаЕПProvider = основаниеЗаключенияКонтрактаЕПProvider;
            this.поискКтруService = поискКтруService;
            this.окпд2Service = окпд2Service;
            this.закупкаProvider = закупкаProvider;
            this.признакЛекарстваProvider = признакЛекарстваProvider;
            // The filler gets the view's КТРУ, ОКПД2, medical-device, classifier and НКМИ fields,
            // and it updates them when КТРУ or ОКПД2 changes.
            _медИзделиеFiller = new МедИзделиеDataSourceFiller(поискКтруService, окпд2Service, view.КТРУ, view.ОКПД2, view.МедИзделие, view.КлассификаторКода, view.НКМИ);
            // The checker is given a 5-second timeout, unlike the 1.11-second waits used inside
            // ValidateОкпд2Ктру.
            ктруОкпдChecker = new КТРУОКПДChecker(поискКтруService, TimeSpan.FromSeconds(5), окпд2Service);

            // Countries are sorted by name before mapping, so the list shows them alphabetically;
            // InitItems uses "Наименование" as the display member.
            var paramInfos = всеСтраны
                .OrderBy(x => x.Наименование)
                .Select(СтранаПроизводителяТовара.FromСтрана)
                .ToList();
            // The null-conditional call skips filling when the view exposes no country data
            // source.
            view.СтраныПроизводителяControlDataSource?.InitItems(paramInfos, "Наименование");

            // Both the code and the classifier route to the same handler, because whether a code
            // counts as a drug or a medical device depends on both.
            view.ОКПД2.ValueChanged += (s, a) => this.ОкпдOnValueChanged();
            view.КлассификаторКода.ValueChanged += (s, a) => this.ОкпдOnValueChanged();
            view.ТипОбъектаЗакупки.ValueChanged += (s, a) => this.ТипОбъектаЗакупкиChanged();

            view.SetОКПДPresenterCreators(окпд2Creator, ктруCreator);

            view.Shown += (_, __) => this.OnViewShown();

            // Turning ЭтоЛп off clears the selected drugs through UpdateЛекарстваVisibility.
            view.ЭтоЛп.ValueChanged += (_, __) => this.UpdateЛекарстваVisibility();
        }

        protected override СпецификацияКонтракта CreateEntityOnAddNew()
        {
            return new СпецификацияКонтракта();
        }

        /// <summary>
        /// Fills ОКПД2 from the first selected drug: it tries the prefix of КодМНН first and falls
        /// back to КодТН when that prefix is not a valid ОКПД subgroup. Setting ОКПД2 raises
        /// ОкпдOnValueChanged, which keeps ЭтоЛп true because the drug list is not empty.
        /// </summary>
        private void ПодставитьОКПДизЕСКЛП()
        {
            if (!ВыбранЛекарственныйПрепарат()) return;

            var лп = view.ЛекарственныеПрепараты.Value.FirstOrDefault();
            if (string.IsNullOrEmpty(лп?.КодМНН))
            {
                return;
            }

            var окпд2Code = ExtractOkpd(лп.КодМНН);
            if (!ОКПД.IsValidПодгруппаОКПД(окпд2Code))
            {
                окпд2Code = ExtractOkpd(лп.КодТН);
            }

            // If neither code yields a valid subgroup, the current ОКПД2 is left untouched.
            if (ОКПД.IsValidПодгруппаОКПД(окпд2Code))
            {
                view.ОКПД2.Value = окпд2Code;
            }
        }

        /// <summary>
        /// Returns the text before the first hyphen, the whole string when there is no hyphen, and
        /// an empty string for null or empty input; for example "12.34.56-789" gives "12.34.56".
        /// </summary>
        private static string ExtractOkpd(string esklp)
        {
            if (string.IsNullOrEmpty(esklp))
            {
                return string.Empty;
            }

            if (!esklp.Contains("-"))
            {
                return esklp;
            }

            return esklp.Substring(0, esklp.IndexOf("-", StringComparison.Ordinal));
        }

        private void ТипОбъектаЗакупкиChanged()
        {
            ПереключательКоличества();
            ОпределитьЭтоЛп(); // изменился признак ИП/ЛП (140-ФЗ).
            UpdateЛекарстваVisibility();
        }

        /// <summary>
        /// Shows the ЭтоЛп flag only for the ОКПД2 classifier; for any other classifier it returns
        /// early and leaves the current value as it is.
        /// </summary>
        private void ОпределитьЭтоЛп()
        {
            var isNotКТРУ = view.КлассификаторКода.Value == КлассификаторКода.ОКПД2;
            view.SetЭтоЛпVisible(isNotКТРУ);
            if (!isNotКТРУ)
            {
                return;
            }

            var этоЛп = ОпределитьЛпПоКоду();
            // A null answer from the provider becomes false.
            view.ЭтоЛп.Value = этоЛп.GetValueOrDefault();
        }

        private void ОпределитьЭтоМедИзд()
        {
            var isNotКТРУ = view.КлассификаторКода.Value == КлассификаторКода.ОКПД2;
            // The lookup runs for every classifier, but the field is shown only when the
            // classifier is ОКПД2 and the code has a medical-device classification.
            var этоМедИзд = окпд2Service.GetКлассификацияМедИзделия(view.ОКПД2.Value).HasValue;

            view.SetМедИздVisible(isNotКТРУ && этоМедИзд);
        }

        /// <summary>
        /// Any selected drug makes the answer true straight away; otherwise the provider decides
        /// from the current code, the classifier and the law of the purchase method, which may be
        /// null.
        /// </summary>
        private bool? ОпределитьЛпПоКоду()
        {
            if (view.ЛекарственныеПрепараты.Value.Any())
            {
                return true;
            }

            return признакЛекарстваProvider(view.GetОкпд2OrКтруCode(), view.КлассификаторКода.Value, способЗакупки?.Закон);
        }

        private void ПереключательКоличества()
        {
            // When the purchase cannot determine quantity, all quantity inputs are cleared and
            // hidden, and the text-quantity toggle is not evaluated.
            if (закупкаProvider().НевозможноОпределитьКоличество)
            {
                view.ОчиститьИСкрытьВсеКоличество();
                return;
            }

            // The toggle appears only for law ФЗ_44 with a valid object type of Товар or
            // НаборТоваров; every other case hides it.
            view.SetПереключательКоличествоТекстомVisible(
                способЗакупки?.Закон == Закон.ФЗ_44 &&
                view.ТипОбъектаЗакупки.IsValid &&
                (view.ТипОбъектаЗакупки.Value == ТипОбъектаЗакупки.Товар
                || view.ТипОбъектаЗакупки.Value == ТипОбъектаЗакупки.НаборТоваров));
        }

        /// <summary>
        /// Recomputes the totals shown without VAT from Сумма and ЦенаЗаЕдиницу. An invalid VAT
        /// rate clears both, and an invalid amount or price is passed on as null while the other is
        /// still computed.
        /// </summary>
        private void ОбновитьСуммуИЦенуБезНДС()
        {
            if (!view.СтавкаНДС.IsValid)
            {
                view.SetСуммаИЦенаБезНДС(null, null);
                return;
            }

            var сумма = view.Сумма.IsValid ? (decimal?)view.Сумма.Value : null;
            var цена = view.ЦенаЗаЕдиницу.IsValid ? view.ЦенаЗаЕдиницу.Value : null;

            view.SetСуммаИЦенаБезНДС(
                РасчетНДСHelper.ОчиститьСуммуОтНДС(сумма, view.СтавкаНДС.Value, 2),
                РасчетНДСHelper.ОчиститьСуммуОтНДС(цена, view.СтавкаНДС.Value, 2));
        }

        /// <summary>
        /// Attaches the editing handlers only after the view appears and runs the refreshes once,
        /// so the initial state matches the loaded values.
        /// </summary>
        private void OnViewShown()
        {
            ОпределитьЭтоМедИзд(); // перенесено в showned из-за проблем с отображением медпол для единичных контрактов.
            view.КатегорияРасходов.ValueChanged += КатегорияРасходовValueChanged;

            view.Сумма.ValueChanged += (s, a) => ОбновитьСуммуИЦенуБезНДС();
            view.ЦенаЗаЕдиницу.ValueChanged += (s, a) => ОбновитьСуммуИЦенуБезНДС();
            view.СтавкаНДС.ValueChanged += (s, a) => ОбновитьСуммуИЦенуБезНДС();
            // This call computes the VAT-free totals for the loaded values before any edit
            // happens.
            ОбновитьСуммуИЦенуБезНДС();

            // если не делать этот вызов в OnViewShown то
            // visible о-юекта toggleSwitch_ПереключательКоличествоТекстом обратно выставляется в true 
            ПереключательКоличества();

            view.ЛекарственныеПрепараты.ValueChanged += (s, a) => ПодставитьОКПДизЕСКЛП();
            // This first call sets the unit-change reason fields for the loaded КТРУ and unit; the
            // subscription on the next line keeps them current afterwards.
            CheckAndVisibleПричинаИзмененияЕдизм();
            view.ЕдиницаИзмерения.ValueChanged += (sender, args) => CheckAndVisibleПричинаИзмененияЕдизм();
            view.КТРУ.ValueChanged += КтруOnValueChanged;
            // This is a second ОКПД2 handler next to the one in the constructor, so an ОКПД2
            // change both recomputes the flags and refreshes the medical-device source.
            view.ОКПД2.ValueChanged += (s, a) => _медИзделиеFiller.UpdateМедИзделиеByOkpd2(view.ОКПД2.Value);

            view.SetМедИзделиеIcon(view.МедИзделие.Value == МедИзделиеEnum.МедИзделие);

            // The icon follows both ValueSet and ValueChanged on the medical-device field, so it
            // updates however the value gets assigned.
            view.МедИзделие.ValueSet += (s, e) => view.SetМедИзделиеIcon(view.МедИзделие.Value == МедИзделиеEnum.МедИзделие);
            view.МедИзделие.ValueChanged += (s, e) => view.SetМедИзделиеIcon(view.МедИзделие.Value == МедИзделиеEnum.МедИзделие);
            view.ПричинаИзмененияЕдизм.ValueChanged += ПричинаИзмененияЕдизм_ValueChanged;

            UpdateЛекарстваVisibility();
        }

        /// <summary>
        /// Before the entity is filled from the view, the quantity form not in use is reset, so
        /// only the number or only the text is saved. When the purchase cannot determine quantity,
        /// the view sets cost and quantity itself.
        /// </summary>
        protected override void BeforeFillObject()
        {
            if (view.ИспользоватьКоличествоТекстом.IsValid)
            {
                if (view.ИспользоватьКоличествоТекстом.Value)
                {
                    view.Количество.ResetToDefault();
                }
                else
                {
                    view.КоличествоТекстом.ResetToDefault();
                }
            }

            if (view.НевозможноОпределитьКоличество.Value)
            {
                view.SetСтоимостьИКоличество();
            }

            base.BeforeFillObject();
        }

        /// <summary>
        /// Links the entity to the current purchase before the drug check runs, then sets the ЭтоЛп
        /// flag from the entity instead of recomputing it from the code.
        /// </summary>
        protected override bool BeforeFillView(СпецификацияКонтракта entity)
        {
            entity.PropagateAncestors(закупкаProvider());
            var этоЛп = entity.СпецификацияСЛекарственнымПрепаратом();

            view.SetЭтоЛпVisible(!entity.ИспользуетсяКТРУ); // МНН, только если не КТРУ
            view.ЭтоЛп.Value = этоЛп; // заполним признак из коллекции
            return base.BeforeFillView(entity);
        }

        /// <summary>
        /// Shows the unit-change reason only for a КТРУ code whose catalogue entry does not list
        /// the chosen unit. For example, if the entry lists units A and B and the user picks C, the
        /// reason is shown; choosing Другое as the reason also shows the free-text field.
        /// </summary>
        private void CheckAndVisibleПричинаИзмененияЕдизм()
        {
            bool needVisible = false;

            if (view.КлассификаторКода.IsValid && view.КлассификаторКода.Value == КлассификаторКода.КТРУ &&
                view.ЕдиницаИзмерения.IsValid && view.ЕдиницаИзмерения.Value != null
                && view.КТРУ.IsValid && !string.IsNullOrEmpty(view.КТРУ.Value))
            {
                var ктру = поискКтруService.LookupКтруWoChars(view.КТРУ.Value);
                needVisible = ктру != null && !ктру.ЕдиницаИзмеренияList.Contains(view.ЕдиницаИзмерения.Value);
            }

            // When hidden, both reasons are reset so stale values are not saved with the entity.
            if (!needVisible)
            {
                view.ПричинаИзмененияЕдизм.ResetToDefault();
                view.ИнаяПричинаИзмененияЕдизм.ResetToDefault();
            }

            view.SetПричинаИзмененияЕдизмVisible(needVisible);
            view.SetИнаяПричинаИзмененияЕдизмVisible(needVisible &&
                view.ПричинаИзмененияЕдизм.Value == ПричинаИзмененияЕдиницыИзмерения.Другое);
        }

        private void ПричинаИзмененияЕдизм_ValueChanged(object sender, ValueEventArgs<ПричинаИзмененияЕдиницыИзмерения?> e)
        {
            view.SetИнаяПричинаИзмененияЕдизмVisible(
                view.ПричинаИзмененияЕдизм.Value == ПричинаИзмененияЕдиницыИзмерения.Другое);
        }

        /// <summary>
        /// Shared recompute after the code or classifier changes; КтруOnValueChanged also ends
        /// here.
        /// </summary>
        private void ОкпдOnValueChanged()
        {
            ОпределитьЭтоЛп(); // меняется при смене кода.
            ОпределитьЭтоМедИзд();
            UpdateЛекарстваVisibility(); // меняется при смене кода.
            SetОписаниеИзКТРУ();
        }

        /// <summary>
        /// Clearing the drug list whenever ЭтоЛп is false keeps drugs from being stored for a line
        /// that is not flagged as a drug.
        /// </summary>
        private void UpdateЛекарстваVisibility()
        {
            var показывать = GetПоказыватьЛекарства();
            if (!показывать)
            {
                view.ЛекарственныеПрепараты.Value = null;
            }

            view.SetItIsЛекарство(показывать);
        }

        private void SetОписаниеИзКТРУ()
        {
            if (view.КлассификаторКода.IsValid && view.КлассификаторКода.Value == КлассификаторКода.КТРУ)
            {
                // Only the КТРУ classifier overwrites Описание with the classifier description, so
                // a typed description stays in place for ОКПД codes.
                view.Описание.Value = view.GetОписаниеКлассификатора();
            }
        }

        private bool GetПоказыватьЛекарства()
        {
            return view.ЭтоЛп.Value;
        }

        private bool ВыбранЛекарственныйПрепарат()
        {
            return view.ЭтоЛп.Value;
        }

        /// <summary>
        /// Fills ОКПД2 from the chosen expense category only when no code is entered yet and the
        /// classifier is ОКПД2 or ОКПД, so an existing code is never overwritten.
        /// </summary>
        private void КатегорияРасходовValueChanged(object sender, ValueEventArgs<КатегорияРасходов> e)
        {
            if (!String.IsNullOrEmpty(view.GetОкпд2OrКтруCode()))
            {
                return;
            }

            if (!view.КлассификаторКода.IsValid)
            {
                return;
            }

            switch (view.КлассификаторКода.Value)
            {
                case КлассификаторКода.ОКПД2:
                case КлассификаторКода.ОКПД:
                    view.ОКПД2.Value = e.ValueState.Value.ОКПД2;
                    break;
            }
        }

        /// <summary>
        /// Adds to the base result the КТРУ/ОКПД2 checks, the basis-specific code rules and the
        /// purchase-object checks; each of the messages is a warning.
        /// </summary>
        protected override ValidationResult ExtraValidation(СпецификацияКонтракта entity)
        {
            var result = base.ExtraValidation(entity);

            result.AddFromAnotherValidationResult(ValidateОкпд2Ктру(entity));
            result.AddFromAnotherValidationResult(ValidateОкпд2КтруПоОснованиюЗаключения(entity));
            result.AddFromAnotherValidationResult(ValidateОбъектЗакупки(entity));

            // An ОКПД2 refinement code outside the service's current list raises a warning but
            // does not block saving.
            if (!String.IsNullOrEmpty(entity.УточнениеОКПД2) && !окпд2Service.Actual.Contains(entity.УточнениеОКПД2))
            {
                result.AddWarning("Выбран неактуальный уточняющий код ОКПД2");
            }


            return result;
        }

        /// <summary>
        /// With КТРУ, warns when the code is missing from the current catalogue and when the
        /// catalogue entry is a template; with ОКПД2, warns only when the catalogue check itself
        /// could not run.
        /// </summary>
        private ValidationResult ValidateОкпд2Ктру(СпецификацияКонтракта entity)
        {
            var result = new ValidationResult();
            if (entity.ИспользуетсяКТРУ)
            {
                // This existence check is given a 1.11-second limit.
                if (!поискКтруService.AnySafe(entity.КТРУ, TimeSpan.FromSeconds(1.11), true))
                {
                    result.AddWarningFormat("Код КТРУ '{0}' не найден в актуальном справочнике", entity.КТРУ);
                }

                // Runs the lookup on a separate task, and the calling thread blocks for at most
                // 1.11 seconds waiting for it.
                var checkNoFillAdditionalInfo = new Task<Costs.Domain.ReadonlyСправочники.КТРУ>(() => поискКтруService.LookupКтруWoChars(entity.КТРУ));
                checkNoFillAdditionalInfo.Start();
                // The template warning is added only if the lookup finishes successfully in time;
                // a slow or failed lookup adds no warning.
                if (Task.WhenAny(checkNoFillAdditionalInfo, Task.Delay(TimeSpan.FromSeconds(1.11))).Result == checkNoFillAdditionalInfo
                    && checkNoFillAdditionalInfo.Status == TaskStatus.RanToCompletion)
                {
                    if (checkNoFillAdditionalInfo.Result?.ЯвляетсяШаблоном ?? false)
                    {
                        result.AddWarning("Необходимо детализировать код КТРУ: выберите из каталога позиции, для которых в столбце Укрупненная стоит значение \"нет\"");
                    }
                }
                else
                {
                    // The timed-out or failed case reaches here: reading t.Exception marks a
                    // fault as observed, so a lookup that fails during or after validation does
                    // not surface as an unobserved task exception.
                    checkNoFillAdditionalInfo.ContinueWith(t =>
                    {
                        // ReSharper disable once UnusedVariable
                        var exceptionOuter = t.Exception;
                    }, TaskContinuationOptions.OnlyOnFaulted);
                }
            }
            else if (entity.ИспользуетсяОКПД2 && !string.IsNullOrWhiteSpace(entity.ОКПД))
            {
                // The trimmed code string is checked by the checker; a warning follows only when
                // some code could not be checked, not when a code is missing from the catalogue.
                var codesNpa = entity.ОКПД.Trim();
                var okpD2ВКтру = ктруОкпдChecker.ValidateКодыОкпд2ВКтру(codesNpa.AsEnumerable());
                if (okpD2ВКтру.ОкпдsCheckFailed.Any())
                {
                    result.AddWarning(
                        "Не удалось проверить выбранные коды ОКПД на наличие в каталоге товаров, работ, услуг. Проверьте подключение к Интернет");
                }
            }

            return result;
        }

        /// <summary>
        /// When a single-supplier basis is set, the entity validates itself against it; otherwise
        /// the general save rules for the classifier apply.
        /// </summary>
        private ValidationResult ValidateОкпд2КтруПоОснованиюЗаключения(СпецификацияКонтракта entity)
        {
            return основаниеЗаключенияКонтрактаЕПProvider.IsValid
                ? entity.Validate(способЗакупки, основаниеЗаключенияКонтрактаЕПProvider.Value)
                : КлассификаторКодаValidationHelper.ValidateForSave(entity, способЗакупки);
        }

        /// <summary>
        /// Requires an object type and, for goods that are not drugs, at least one country of
        /// origin. This applies only to law ФЗ_44 contracts with a single-supplier basis that is
        /// not a direct contract and a closing date on or after the cutoff.
        /// </summary>
        private ValidationResult ValidateОбъектЗакупки(СпецификацияКонтракта entity)
        {
            var result = new ValidationResult();

            if (!основаниеЗаключенияКонтрактаЕПProvider.IsValid)
            {
                return result;
            }

            // A closing date before the lower bound skips all checks and returns an empty result.
            if (датаЗаключенияProvider() < new DateTime(1900, 1, 1))
            {
                return result;
            }

            if (способЗакупки?.Закон == Закон.ФЗ_44 && датаЗаключенияProvider() >= new DateTime(2020, 1, 1))
            {
                if (!ЕдинственныйПоставщикHelper.IsПрямойДоговор(основаниеЗаключенияКонтрактаЕПProvider.Value))
                {
                    if (!view.ТипОбъектаЗакупки.IsValid || view.ТипОбъектаЗакупки.Value == ТипОбъектаЗакупки.НеВыбрано)
                    {
                        result.AddWarning("Укажите тип объекта закупки");
                    } else if (view.ТипОбъектаЗакупки.Value == ТипОбъектаЗакупки.Товар
                               && !GetПоказыватьЛекарства())
                    {
                        if (!view.СтраныПроизводителяТовара.IsValid ||
                            !view.СтраныПроизводителяТовара.Value.Any())
                        {
                            result.AddWarning("Укажите страну происхождения товара");
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when the КТРУ field is invalid; otherwise the lookup result, which may
        /// itself be null.
        /// </summary>
        private КТРУ GetКтру()
        {
            return view.КТРУ.IsValid ? FindКтру(view.КТРУ.Value) : null;
        }

        private КТРУ FindКтру(string код)
        {
            return поискКтруService.LookupКтруWoChars(код);
        }

        /// <summary>
        /// Pushes the looked-up КТРУ into the view and sets the unit when the catalogue yields a
        /// single unit, then refreshes the medical-device data, the unit-change reason and the
        /// shared code-dependent flags.
        /// </summary>
        private void КтруOnValueChanged(object s, ValueEventArgs<string> a)
        {
            var ктру = GetКтру();
            view.SetKtru(ктру);
            var единственноеСочетание = ктру != null ? Maybe.WithEnumerable(ктру.ЕдиницаИзмеренияList).SingleOrDefaultSafe() : null;
            if (единственноеСочетание != null)
            {
                // Assigning only when the unit differs avoids raising an extra ЕдиницаИзмерения
                // change, which would rerun the unit-reason check before the explicit call below.
                if (!Equals(единственноеСочетание, view.ЕдиницаИзмерения.IsValid ? view.ЕдиницаИзмерения.Value : null))
                {
                    view.ЕдиницаИзмерения.Value = единственноеСочетание; 
                }
            }

            _медИзделиеFiller.UpdateМедИзделиеByKtru(ктру);
            CheckAndVisibleПричинаИзмененияЕдизм();
            ОкпдOnValueChanged();
        }

    }
}
