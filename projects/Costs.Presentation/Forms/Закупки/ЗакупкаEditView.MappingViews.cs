/*
 * Implements the procurement edit form's mapping-view interfaces. It exposes data sources, mostly
 * by forwarding to wrapper fields or to nested controls such as извещениеControl1,
 * контрактEditControl and ПроведениеЗакупкиControl. It also provides many Set…Visible methods that
 * a presenter calls to show or hide fields, and most of these simply pass the flag to a nested
 * control or layout item. A few do more: some reset values when fields are hidden,
 * КонтрактНеКоличество guards against the simplified contract panel, and the check-box handlers
 * tie stage selection to the visible tab, the OK button and the validate button. Shared form state
 * includes упрощеннаяПанельКонтракта, which decides which contract wrapper is active, and
 * validateButtonVisible, which gates the validate button.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.NetUtils;
using Costs.Presentation.Forms.Закупки;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Utilities;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.ОтправкаНаООС;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls.Utility;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Forms.Закупки
{
    public partial class ЗакупкаEditView : EditorViewBase,
        IЗакупкаEditView

    {
        #region Mapping


        /// <summary>
        /// Нестрогая привязка
        /// </summary>
        public IDataSource<ICollection<ПланОплатыЗакупки>> ПланыОплаты => извещениеControl1.ПланОплатыЗакупкиControl.ПланыОплаты;



        /// <summary>
        /// Backed by the wrapper field, so the presenter reads and writes through it rather than
        /// through a nested control.
        /// </summary>
        public IDataSource<ПреференцииИТребования> ПреференцииИТребования =>
            преимуществаТребованияЗапретыWrapper;

        /// <summary>
        /// Explicit interface implementations: these two sources are reachable only through an
        /// IПланированиеЗакупкиMappingView reference, not as public members of the form.
        /// </summary>
        IDataSource<string> IПланированиеЗакупкиMappingView.ОКВЭД => ОКВЭДWrapper;
        IDataSource<string> IПланированиеЗакупкиMappingView.КодОКСОНИ => извещениеControl1.КодОКСОНИ;
       

        #region IПроведениеЗакупкиView Members

        public void SetПроведениеCheckerEnabled(bool enabled)
        {
            // Disabling also forces the Проведение tab visibility source to false, but enabling
            // never sets it back to true; re-showing the tab is left to whatever else writes that
            // source.
            if (!enabled)
                ПроведениеTabVisibleValueSource.Value = false;

            // The check box in the stage control follows the flag in both directions, unlike the
            // tab visibility above.
            этапЗакупкиControl.SetПроводитсяEnabled(enabled);
        }

        public void SetVisibleЭтапЗакупкиПроведение(bool visible)
        {
            этапЗакупкиControl.SetVisibleЭтапЗакупкиПроведение(visible);
        }

        #endregion

        #region IПланированиеЗакупкиView Members

        public void SetVisibleТребованияПреимущества44фз(bool visible, bool запретыVisible)
        {
            извещениеControl1.SetVisibleТребованияПреимущества44фз(visible, запретыVisible);
        }

        public void SetVisibleТребованияПреимущества223фз(bool visible)
        {
            извещениеControl1.SetVisibleТребованияПреимущества223фз(visible);
        }

        #endregion

        #region IКонтрактView Members

        public void SetСуммыБудутУменьшеныНаРазмерНалоговVisible(bool visible)
        {
            контрактEditControl.SetСуммыБудутУменьшеныНаРазмерНалоговVisible(visible);
        }

        public void SetУдержаниеНеустоекVisible(bool visible)
        {
            контрактEditControl.SetУдержаниеНеустоекVisible(visible);
        }

        public void SetМестоПоставкиОктмоВИзвещении(bool visible)
        {
            извещениеControl1.SetМестоПоставкиОктмоVisible(visible);
        }

        /// <summary>
        /// Routed through the private SetСрокПоставкиVisible, which forwards to the notice control.
        /// </summary>
        public void SetПланированиеСрокПоставкиFieldVisibilities(bool visible)
        {
            SetСрокПоставкиVisible(visible);
        }

        

        #endregion

        #region ИсполнениеView Mappings

        /// <summary>
        /// Only the РеестровыйНомерИсполнения flag of the visibility object is read here, and it is
        /// applied to a single layout item.
        /// </summary>
        public void SetИсполнениеFieldVisibilities(ИсполнениеFieldsVisibility исполнениеFieldsVisibility)
        {
            layoutControlItem65.SetVisible(исполнениеFieldsVisibility.РеестровыйНомерИсполнения);
        }

        #endregion


        public void SetФинальноеВскрытиеVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.ФинальноеВскрытиеVisible = visible;
        }

        #endregion

        private void SetСрокПоставкиVisible(bool visible)
        {
            извещениеControl1.SetСрокПоставкиVisible(visible);            
        }

        public void SetЭтапыИсполненияВИзвещенииVisible(bool visible)
        {
            извещениеControl1.SetЭтапыИсполненияVisible(visible);
        }


        public void SetИзвещениеКритерииОценкиVisible(bool visible)
        {
            извещениеControl1.SetИзвещениеКритерииОценкиVisible(visible);
        }


        public void SetUseГарВИзвещении(bool visible)
        {
            извещениеControl1.SetUseГар(visible);
        }

        public void SetUseПоставкаНеВРФВИзвещении(bool visible)
        {
            извещениеControl1.SetUseПоставкаНеВРФ(visible);
        }

        /// <summary>
        /// The only effect is toggling the СрокИсполненияКонтракта field of the notice control;
        /// nothing else on the form changes.
        /// </summary>
        public void SetЗакупкиС1Июля2022VisibilityState(bool visible)
        {
            извещениеControl1.SetСрокИсполненияКонтрактаVisible(visible);
        }

        public void SetБюджетноеОбязательствоVisible(bool visible)
        {
            извещениеControl1.SetБюджетноеОбязательствоVisible(visible);
        }

        /// <summary>
        /// After the flag is set on ПроцедураControl, RefreshПроцедура is called, the same pattern
        /// SetVisibleЭТП uses; most other ПроцедураControl setters in this file set their flag
        /// without a refresh.
        /// </summary>
        public void SetИнформацияОЗапросеКотировокVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.ЗапросКотировокVisisble = visible;
            извещениеControl1.RefreshПроцедура();
        }

        public void SetДатаПодачиОкончательныхПредложенийVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.ДатаПодачиОкончательныхПредложенийVisible =
                visible;
        }

        public void SetДатаРассмотренияВторыхЧастейVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.ДатаРассмотренияВторыхЧастейVisible = visible;
        }


        public void SetИнформацияОКонтрактнойСлужбеVisible(bool visible)
        {
            извещениеControl1.SetVisibleИнформацияОКонтрактнойСлужбе(visible);
        }

        public void SetПредквалификационныйОтборVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.ПредквалификационныйОтборVisible = visible;
        }

        /// <summary>
        /// Shows or hides the field and its separate label together, so they never diverge.
        /// </summary>
        public void SetVisibleОснованиеЗаключенияКонтрактаЕП(bool visible)
        {
            основаниеЗаключенияLayoutItem.SetVisible(visible);
            layoutControlItemОснованиеЗаключенияLabel.SetVisible(visible);

            // The header items are re-arranged after the visibility change so the layout accounts
            // for the shown or hidden pair.
            RelocateHeadControls();
        }

        #region data sources

        /// <summary>
        /// Заявки
        /// </summary>
        public IDataSource<ICollection<ИнформацияОЗаявках>> Заявки => ПроведениеЗакупкиControl.DataSources.Заявки;

        /// <summary>
        /// Ответственное лицо
        /// </summary>

        IDataSource<ОтветственноеЛицо> IЗакупкаMappingView.ОтветственноеЛицо => ОтветственноеЛицо;


        ///<summary>Контракт.</summary>
        public IActivableDataSource<Контракт> Контракт
        {
            // The flag is re-read on every access, so the returned wrapper always matches the
            // current panel mode rather than the mode at construction.
            get
            {
                // True means the simplified contract panel is in use, so its wrapper is returned;
                // otherwise the full contract wrapper is used.
                if (упрощеннаяПанельКонтракта)
                    return КонтрактУпрощенныйWrapper;
                else
                    return КонтрактWrapper;
            }
        }

        /// <summary>
        /// Конкурсная документация
        /// </summary>
        public IDataSource<КонкурснаяДокументация> КонкурснаяДокументация => конкурснаяДокументацияWrapper;

        public IActivableDataSource<ПланированиеЗакупки> ПланированиеЗакупки => ПланированиеЗакупкиWrapper;

        public IActivableDataSource<ПроведениеЗакупки> ПроведениеЗакупки => ПроведениеЗакупкиWrapper;


        public IDataSource<ICollection<ПрикрепленныйФайлВЗакупке>> ПрикрепленныеФайлы => прикрепленныеФайлыPresenter.CollectionDataSource;

        public IDataSource<ICollection<ПользовательскоеУведомление>> ПользовательскиеУведомления => ПользовательскиеУведомленияWrapper;

        /// <summary>
        /// Информация об интеграции с ООС
        /// </summary>
        public IDataSource<ИнформацияОбИнтеграцииСООС> ИнформацияОбИнтеграцииСОСС => ИнформацияОбИнтеграцииСОССWrapper;

        public IDataSource<ICollection<СпецификацияЗакупки>> Спецификации => извещениеControl1.СпецификацииDataSource;

        /// <summary>
        /// Электронно торговая площадка
        /// </summary>
        public IDataSource<ЭлектронноТорговаяПлощадка> ЭлектронноТорговаяПлощадка => ЭлектронноТорговаяПлощадкаWrapper;

        /// <summary>
        /// Организатор торгов
        /// </summary>
        public IDataSource<ОрганизаторТоргов> ОрганизаторТоргов => извещениеControl1.ОрганизаторТоргов;
        #endregion

        #region override
       
        /// <summary>
        /// Fixed entity name handed to EditorViewBase through the override.
        /// </summary>
        protected override string EntityName
        {
            get { return "Закупка"; }
        }

        /// <summary>
        /// Writes straight into the НачальнаяЦена data source, so anything bound to that source
        /// sees the new value.
        /// </summary>
        public void SetНачальнаяЦена(decimal цена)
        {
            НачальнаяЦена.Value = цена;
        }

        public void SetVisibleНеобходимыАнтидемпинговыеМеры(bool visible)
        {
            ПроведениеЗакупкиControl.SetVisibleНеобходимыАнтидемпинговыеМеры(visible);
        }

        public void SetVisibleЗакупкаИнновационнойИВысокотехнологическойПродукции(bool visible)
        {
            извещениеControl1.SetЗакупкаИнновационнойПродукцииVisible(visible);
        }

        public void SetVisibleРазмещаетсяВЕдинойИнформационнойСистеме(bool visible)
        {
            извещениеControl1.SetVisibleРазмещаетсяВЕдинойИнформационнойСистеме(visible);
        }

        public void SetЗакрытНаСайтеГосЗакупокVisible(bool visible)
        {
            контрактEditControl.SetЗакрытНаСайтеГосЗакупокVisible(visible);
        }
        #endregion

        public void SetОКВЭДPresenter(Func<КлассификаторPresenter> оквэдPresenterCreator)
        {
            извещениеControl1.SetОКВЭДPresenter(оквэдPresenterCreator);
        }

        public void SetИКЗVisibleНеупрощенный(bool visible)
        {
            контрактEditControl.SetИКЗVisible(visible);
        }

        public void SetИКЗVisibleУпрощенный(bool visible)
        {
            контрактУпрощенныйEditControl.SetИКЗVisible(visible);
        }

        /// <summary>
        /// Passing true hides the article-42 link and the registry-number hint but shows the
        /// caption text of the registry-number item; passing false reverses all three, so the
        /// caption and hint never show together.
        /// </summary>
        public void СкрытьНекоторыеЭлементыПо44Фз(bool скрывать)
        {
            извещениеControl1.СкрытьНекоторыеЭлементыПо44Фз(скрывать);
            // Справка о статье 42
            извещениеControl1.SetСтатья42linkLabelVisible(!скрывать);
            layoutControlItemРеестровыйНомерЗакупкиHint.SetVisible(!скрывать);
            layoutControlItemРеестровыйНомерЗакупки.TextVisible = скрывать;
        }

        /// <summary>
        ///  Сбрасывам заполнения полей которые есть в компоненте КонтрактЕП44, но нет в компоненте ЗакупкаEditControl
        /// </summary>
        public void ResetToDefaultFieldsПрямойДоговор()
        {
            // The reset covers fields the form owns directly, fields owned by the notice control
            // and fields reached through the integration view, which is this same form.
            ДатаПубликации.ResetToDefault();
            ОбщественноеОбсуждениеОбязательно.ResetToDefault();
            извещениеControl1.ResetToDefaultFieldsПрямойДоговор();
            НомерЗакупкиВРамкахППГ.ResetToDefault();
            ИнформацияОбИнтеграцииСООСEditView.НомерПозицииВПланГрафике.ResetToDefault();
            ИнформацияОбИнтеграцииСООСEditView.ИКЗ.ResetToDefault();
            ИнформацияОбИнтеграцииСООСEditView.РеестровыйНомерЗакупки.ResetToDefault();
            ИнформацияОбИнтеграцииСООСEditView.РеестровыйНомерПланаГрафикаЯвный.ResetToDefault();

            // This is a plain boolean on the sending control, so it is set to false rather than
            // reset.
            отправкаНаООСControl.ВерсияНеПрошедшаяКонтроль = false;
            // Two procedure options that live inside ПроцедураControl are reset as part of the
            // same clearing step.
            извещениеControl1.ПроцедураControl.ВозможностьИзменитьКоличество.ResetToDefault();
            извещениеControl1.ПроцедураControl.ВозможностьОдностороннегоОтказа.ResetToDefault();
            // Report details are reset only once the contract control is initialized; before that,
            // this step is skipped.
            if (контрактEditControl.Initialized)
                контрактEditControl.РеквизитыОтчета.ResetToDefault();
        }

        public void SetАктивностьПересчетаОбеспечения(bool active)
        {
            извещениеControl1.SetАктивностьПересчетаОбеспечения(active);
        }

        /// <summary>
        /// Any change of the joint-trading value re-evaluates the state of the trading organizer in
        /// the notice control.
        /// </summary>
        private void СовместныеТорги_ValueChanged(object sender, ValueEventArgs<СовместныеТорги> e)
        {
            RefreshОрганизаторТорговState();
        }

        public void RefreshОрганизаторТорговState()
        {
            извещениеControl1.RefreshОрганизаторТорговState();
        }

        public void SetИнформацияОМноголотовойЗакупкеVisible(bool visible)
        {
            инфоОЗакупкеPageControl1.SetИнформацияОМноголотовойЗакупкеVisible(visible);
        }

        public void AddМестоПоставки(string value)
        {
            извещениеControl1.AddМестоПоставки(value);
        }

        /// <summary>
        /// The caption colour follows the enabled state: WindowText when editable and ControlDark
        /// when disabled, so the label looks greyed together with the lookup.
        /// </summary>
        public void SetЗаказчикEnable(bool enabled)
        {
            заказчикLookupControl.Enabled = enabled;
            заказчикLayoutItem.AppearanceItemCaption.ForeColor = enabled
                ? Color.FromKnownColor(KnownColor.WindowText)
                : Color.FromKnownColor(KnownColor.ControlDark);
        }

        public void ВозможностьРедактированиеОриентировочнойНМЦК(bool yes)
        {
            извещениеControl1.ВозможностьРедактированиеОриентировочнойНМЦК(yes);
        }

        public void SetОриентировочнаяНМЦК(decimal value)
        {
            ОриентировочнаяНМЦК.Value = value;
        }

        public void SetVisibleОбеспечения(ОбеспечениеVisibility visibility)
        {
            извещениеControl1.SetVisibleОбеспечения(visibility);
        }

        #region ЗакупкаView Mappings

        /// <summary>
        /// Only the caption of the notice tab page changes; its content is untouched.
        /// </summary>
        public void RenameПланирование(string text)
        {
            xtraTabPageИзвещение.Text = text;
        }

        #endregion

        public void SetVisibleПлатежныеРеквизитыВОбеспечении(bool visible)
        {
            извещениеControl1.SetVisibleПлатежныеРеквизитыВОбеспечении(visible);
        }

        /// <summary>
        /// Refreshes the procedure panel after toggling the ЭТП field, as
        /// SetИнформацияОЗапросеКотировокVisible does.
        /// </summary>
        public void SetVisibleЭТП(bool visible)
        {
            извещениеControl1.SetVisibleЭТП(visible);
            извещениеControl1.RefreshПроцедура();
        }


        public void SetОтправкаВЕисVisible(bool visible)
        {
            layoutControlGroupОтправкаВЕис.SetVisible(visible);
        }

        public void SetVisibleЗапросЦенTabPage(bool visible)
        {
            этапЗакупкиControl.SetVisibleЭтапЗакупкиЗапросЦен(visible);
        }

        public void SetОтправкаЗапросаЦенВЕисVisible(bool visible)
        {
            отправкаНаООСControl.SetЗапросЦенVisible(visible);
        }

        /// <summary>
        /// Hiding the plan-schedule link group also clears linked fields, but only those whose
        /// current value fails validation; valid values are kept.
        /// </summary>
        public void SetСвязьСПгVisible(bool visible)
        {
            layoutControlGroupСвязьСПг.SetVisible(visible);
            // For example, with visible false and an invalid ИКЗ, ИКЗ is reset, while a valid ИКЗ
            // stays. With visible true, none of the three checks reset anything.
            if (!visible && !ИКЗ.IsValid)
            {
                ИКЗ.ResetToDefault();
            }

            if (!visible && !ИнформацияОбИнтеграцииСООСEditView.НомерПозицииВПланГрафике.IsValid)
            {
                ИнформацияОбИнтеграцииСООСEditView.НомерПозицииВПланГрафике.ResetToDefault();
            }

            if (!visible && !РеестровыйНомерПланаГрафикаЯвный.IsValid)
            {
                РеестровыйНомерПланаГрафикаЯвный.ResetToDefault();
            }

            // The info page control receives the same flag, so both places that show the link stay
            // in step.
            инфоОЗакупкеPageControl1.SetСвязьСПгVisible(visible);
        }

        /// <summary>
        /// Same pattern as SetСвязьСПгVisible but with no value resets when hiding.
        /// </summary>
        public void SetСвязьСПзVisible(bool visible)
        {
            layoutControlGroupСвязьСПз.SetVisible(visible);
            инфоОЗакупкеPageControl1.SetСвязьСПзVisible(visible);
        }

        public void SetПроцедураЗакупкиVisible(bool visible)
        {
            извещениеControl1.SetПроцедураЗакупкиVisible(visible);
        }

        public void SetРассмотрениеЗаявокVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetРассмотрениеЗаявокVisible(visible);
        }

        /// <summary>
        /// The flag is also stored in a form field, so later code on the form can know whether the
        /// documentation page should be visible.
        /// </summary>
        public void SetИнформацияОПредоставленииДокументацииVisible(bool visible)
        {
            предоставлениеКонкурснойДокументацииPageVisible = visible;
            извещениеControl1.SetИнформацияОПредоставленииДокументацииVisible(visible);
        }

        public void SetПроведениеАукционаVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.ПроведениеАукционаVisible = visible;
        }

        public void SetИнформацияОРассмотренииЗаявокVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetИнформацияОРассмотренииЗаявокVisible(visible);
        }

        public void SetИнформацияОПодачеЗаявокVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetИнформацияОПодачеЗаявокVisible(visible);
        }


        public void SetМестоРассмотренияЗаявокVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetМестоРассмотренияЗаявокVisible(visible);
        }

        public void SetМестоПроведенияАукционаVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetМестоПроведенияАукционаVisible(visible);
        }

        public void SetМестоПодачиЗаявокVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetМестоПодачиЗаявокVisible(visible);
        }

        public void SetПорядокПодачиЗаявокVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetПорядокПодачиЗаявокVisible(visible);
        }

        public void SetДопИнформацияОПроведенииVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetДополнительнаяИнформацияПроведенияVisible(visible);
        }

        public void SetВозможностьОдностороннегоОтказаVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetВозможностьОдностороннегоОтказаVisible(visible);
        }

        public void SetДопИнформацияОЗаключенииКонтрактаVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetДополнительнаяИнформацияОЗаключенииКонтрактаVisible(visible);
        }

        public void SetПодведениеИтоговVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.ПодведениеИтоговVisible = visible;
        }

        public void SetКонкурсЧ19Ст48Visible(bool visible)
        {
            извещениеControl1.ПроцедураControl.SetКонкурсЧ19Ст48Visible(visible);
        }

        public void SetОписаниеТРУVisible(bool visible)
        {
            извещениеControl1.SetОписаниеТРУVisible(visible);
        }

        public void SetВскрытиеЗаявокVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.ВскрытиеЗаявокVisisble = visible;
        }

        public void SetПредоставлениеРазъясненийVisible(bool visible)
        {
            извещениеControl1.ПроцедураControl.ПредоставлениеРазъясненийVisisble = visible;
        }

        /// <summary>
        /// Exposes the sending control through its interface so callers do not depend on the
        /// concrete control.
        /// </summary>
        public IОтправкаНаООСControl ОтправкаНаООСView => отправкаНаООСControl;
        /// <summary>
        /// The message is toggled in both the notice and the contract control with the same flag.
        /// </summary>
        public void SetНеВыгружаетсяВЕисMessageVisible(bool visible)
        {
            извещениеControl1.SetНеВыгружаетсяВЕисMessageVisible(visible);
            контрактEditControl.SetНеВыгружаетсяВЕисMessageVisible(visible);
        }

        public void SetЗакрытВЕИСMessageVisible(bool visible)
        {
            контрактEditControl.SetЗакрытВЕИСMessageVisible(visible);
        }

        public void SetРеквизитыНевозможностиИныхСпособовОпределенияПоставщикаVisible(bool visible)
        {
            контрактEditControl.SetVisibleРеквизитыНевозможностиИныхСпособовОпределенияПоставщика(visible);
        }

        public void SetРеквизитыДокументаДляОснованияКонтрактаVisible(bool visible)
        {
            контрактEditControl.SetVisibleРеквизитыДокументаДляОснованияКонтракта(visible);
        }

        public void SetНевозможноОпределитьКоличество(bool visible)
        {
            контрактEditControl.SetНевозможноОпределитьКоличествоVisible(visible);
        }

        public void SetФормулаЦеныВКонтрактеVisible(bool visible)
        {
            контрактEditControl.SetФормулаЦеныVisible(visible);
        }

        public void SetUseГарВКонтракте(bool visible)
        {
            контрактEditControl.SetUseГар(visible);
        }

        public void SetUseПоставкаНеВРФВКонтракте(bool visible)
        {
            контрактEditControl.SetUseПоставкаНеВРФ(visible);
        }

        public void SetМестоПоставкиОктмоВКонтракте(bool visible)
        {
            контрактEditControl.SetМестоПоставкиОктмоVisible(visible);
        }

        /// <summary>
        /// Writes the data source's current value back into itself, so whatever the data source
        /// does on assignment runs again with the same collection.
        /// </summary>
        public void UpdateИсполнениеGrid()
        {
            документыИсполненияControl.ИнформацияОбИсполненииDataSource.Value = документыИсполненияControl.ИнформацияОбИсполненииDataSource.Value;
        }

        // Контракт в котором заполнен признак НевозможноОпределитьКоличество
        public bool? КонтрактНеКоличество
        {
            // Returns null when the value must not be used: on the simplified panel, or when the
            // contract source is invalid or empty. Otherwise it returns the contract control's
            // НевозможноОпределитьКоличество value.
            get
            {
                // На упрощенной панели контракта вообще запрещаем любые взаимодействия
                if (упрощеннаяПанельКонтракта)
                {
                    return null;
                }

                if (!Контракт.IsValid || Контракт.Value == null) return null;

                return контрактEditControl.НевозможноОпределитьКоличество.Value;
            }
            // Ignored on the simplified panel and when the contract source is invalid or empty,
            // mirroring the getter's guards.
            set
            {
                // На упрощенной панели контракта вообще запрещаем любые взаимодействия
                if (упрощеннаяПанельКонтракта)
                {
                    return;
                }

                if (!Контракт.IsValid || Контракт.Value == null) return;

                // A null value is ignored. The contract control is updated only when the new value
                // differs, so setting true when it is already true makes no call.
                if (value != null && контрактEditControl.НевозможноОпределитьКоличество.Value != value.Value)
                    контрактEditControl.SetНевозможноОпределитьКоличество((bool)value);
            }
        }

        public void SetБюджетVisible(bool visible)
        {
            контрактEditControl.SetVisibleБюджет(visible);
        }


        public void SetГарантииКачестваТРУVisible(bool visible)
        {
            контрактEditControl.SetГарантииКачестваТРУVisible(visible);
        }

        public void SetОквэдVisible(bool visible)
        {
            извещениеControl1.SetОквэдVisible(visible);
        }

        public void SetГосОборонЗаказVisible(bool visible)
        {
            извещениеControl1.SetVisibleГосОборонЗаказ(visible);
        }

        public void SetЛпВрачебнаяКомиссияVisible(bool visible)
        {
            извещениеControl1.SetVisibleЛпВрачебнаяКомиссия(visible);
        }

        /// <summary>
        /// The national-project field exists in both the notice and the contract, so both are
        /// toggled together.
        /// </summary>
        public void SetВНацПроектVisible(bool visible)
        {
            извещениеControl1.SetVisibleВНацПроект(visible);
            контрактEditControl.SetВНацПроектVisible(visible);
        }

        public void SetОдностороннийОтказVisible(bool visible)
        {
            контрактEditControl.SetОдностороннийОтказVisible(visible);
        }

        /// <summary>
        /// The form implements the integration edit view itself, so members reached through this
        /// property are the form's own.
        /// </summary>
        public IИнформацияОбИнтеграцииСООСEditView ИнформацияОбИнтеграцииСООСEditView => this;

        /// <summary>
        /// Builds event arguments whose result starts as Success, raises the validation event and
        /// returns whatever CheckResult a handler left. If no handler changes it, the value is
        /// valid.
        /// </summary>
        private CheckResult ValidateРеестровыйНомерПланаГрафикаЯвный(string arg)
        {
            var result = new CheckResultEventArgs<string>(arg) { CheckResult = CheckResult.Success() };
            OnValidateРеестровыйНомерПланаГрафикаЯвный(this, result);
            return result.CheckResult;
        }

        /// <summary>
        /// The button shows only when at least one stage check box is checked and the form-level
        /// validateButtonVisible flag is also true.
        /// </summary>
        private void RefreshValidateButtonVisibility()
        {
            var visible = checkEdits.FirstOrDefault(x => x.Checked) != null;
            SetValidateButtonVisible(visible && validateButtonVisible);
        }

        /// <summary>
        /// Each call attaches new handlers to every check box and to the three stage check boxes
        /// below; none are detached.
        /// </summary>
        private void AddCheckStateChanger()
        {
            foreach (var checkEdit in checkEdits)
            {
                // On every state change this recomputes whether any box is checked. With none
                // checked, the main tabs are hidden, OK is disabled and the tooltip panel is shown
                // instead; with any checked, the reverse.
                checkEdit.CheckStateChanged += (o, args) =>
                {
                    var visible = checkEdits.FirstOrDefault(x => x.Checked) != null;
                    SetValidateButtonVisible(visible && validateButtonVisible);
                    mainTabControl.Visible = visible;
                    OkEnabled = visible;
                    закупкаToolTipsPanel1.Visible = !visible;
                };

            }

            // Checking the price-request box switches to its tab; unchecking leaves the selected
            // tab as it is.
            этапЗакупкиControl.ЗапросЦенCheckEdit.CheckStateChanged += (o, args) =>
            {
                if (этапЗакупкиControl.ЗапросЦенCheckEdit.Checked)
                    mainTabControl.SelectedTabPage = запросЦенTabPage;
            };

            // Checking the planning box selects the notice tab and then raises
            // OnПланированиеЗакупкиChecked, so listeners run after the tab switch.
            этапЗакупкиControl.ПланируетсяCheckEdit.CheckStateChanged += (o, args) =>
            {
                if (этапЗакупкиControl.ПланируетсяCheckEdit.Checked)
                {
                    mainTabControl.SelectedTabPage = xtraTabPageИзвещение;
                    OnПланированиеЗакупкиChecked(this, EventArgs.Empty);
                }
            };

            // Checking the contract box brings the contract tab forward.
            этапЗакупкиControl.КонтрактCheckEdit.CheckStateChanged += (o, args) =>
            {
                if (этапЗакупкиControl.КонтрактCheckEdit.Checked)
                    mainTabControl.SelectedTabPage = контрактTabPage;
            };
        }

        /// <summary>
        /// Stage counts, the publication-date position and the contract price in the totals are
        /// always updated first. Tab selection then uses early returns, so
        /// RefreshОрганизаторТорговState and UpdateЗапросЦенControl run only when neither the
        /// execution tab nor the contract tab was chosen.
        /// </summary>
        private void ЗакупкаEditViewShown(object sender, EventArgs e)
        {
            UpdateЭтапыCount();
            MoveДатаПубликации();
            SetЦенаКонтрактаВИтогах();

            // The execution tab wins only if it is visible and already has at least one execution
            // record; an empty execution list falls through to the contract tab.
            if (xtraTabPageИсполнение.PageVisible &&
                документыИсполненияControl.ИнформацияОбИсполненииDataSource.Value.Any())
            {
                mainTabControl.SelectedTabPage = xtraTabPageИсполнение;
                return;
            }

            // The contract tab is preferred over the notice tab whenever it is visible.
            if (контрактTabPage.PageVisible)
            {
                mainTabControl.SelectedTabPage = контрактTabPage;
                return;
            }

            // If the notice tab is hidden too, the current selection is kept, but the two refresh
            // calls below still run.
            if (xtraTabPageИзвещение.PageVisible)
                mainTabControl.SelectedTabPage = xtraTabPageИзвещение;

            RefreshОрганизаторТорговState();
            UpdateЗапросЦенControl();
        }

        /// <summary>
        /// Asks for reference info on the article-42 notice topic through the ShowReferenceInfo
        /// event.
        /// </summary>
        private void ReferenceInfoLink(object sender, EventArgs e)
        {
            ShowReferenceInfo(this, new ReferenceInfoArgs(НеприкаянныеСсылки.Статья42фз44ОбИзвещении));
        }

        /// <summary>
        /// Same mechanism as ReferenceInfoLink, with the contract quantity topic.
        /// </summary>
        private void ReferenceInfoLinkКонтракт(object sender, EventArgs e)
        {
            ShowReferenceInfo(this, new ReferenceInfoArgs(НеприкаянныеСсылки.НеКоличествоОКонтракте));
        }

        /// <summary>
        /// The URL is built on each read from the link-type constant via UrlHelper.
        /// </summary>
        private string ГдеВзятьНомерБгHref => UrlHelper.GetUrlString(LinkType.SPRAVKA_NOMER_BG);

        /// <summary>
        /// The base Shown logic runs first. The procedure is then updated with the selected
        /// customer's time zone, and null is passed when no customer is selected.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            UpdateПроцедураЗакупки(заказчикLookupControl.SelectedItem?.ЧасоваяЗонаMsk);
        }

        /// <summary>
        ///     Повторно обновляет процедуру после предоставления часового пояса заказа
        /// </summary>
        public void UpdateПроцедураЗакупки(int? часоваяЗона)
        {
            // The time zone is set on the procedure control before the component data source
            // refreshes its view, so the refreshed view uses the new zone.
            извещениеControl1.ПроцедураControl.SetЧасоваяЗона(часоваяЗона);
            ПроцедураЗакупкиComponentDataSource.RefreshView();
        }

        /// <summary>
        /// The setter is internal, so the source is assigned from within the assembly;
        /// UpdateПроцедураЗакупки dereferences it, so it must be assigned before that method runs.
        /// </summary>
        public ComponentDataSource<ИнформацияОПроцедуреЗакупки> ПроцедураЗакупкиComponentDataSource
        {
            get;
            internal set;
        }

        /// <summary>
        /// Opens the help link through the shell. Any exception is logged with the method name and
        /// swallowed, so a failed launch does not propagate from the click handler.
        /// </summary>
        private void ReferenceInfoLinkГдеВзятьНомерБг(object sender, EventArgs e)
        {
            try
            {
                Process.Start(ГдеВзятьНомерБгHref);
            }
            catch (Exception ex)
            {
                Costs.Controls.GlobalFormObjects.Log.Error("ReferenceInfoLinkГдеВзятьНомерБг: {0}", ex);
            }
        }
    }
}
