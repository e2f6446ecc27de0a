/*
 * Binds the editors of a DevExpress purchase-procedure panel to data sources and keeps the
 * control's height equal to what its visible layout groups take up. The constructor wraps each
 * editor in a data source. Each date/time picker gets a UTC source plus a paired Local source made
 * by CreateTimeDataSources, and SetЧасоваяЗона passes the chosen UTC offset to UpdateOffsets. A
 * nullable checkbox drives the visibility of the application-review date item. Height is
 * recomputed on load, on group expand/collapse and on group visibility changes, by summing
 * caption, item and nested-group heights.
 */
using Costs.Controls.ControlWrappers.DateTimeWrappers;
using Costs.Decree.Dictionary;
using Costs.NetUtils;
using Costs.Presentation.UIMappings;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.ViewInfo;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;
using System;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.Закупки.Извещения.ПроцедураЗакупки
{
    public partial class ИнформацияОПроцедуреЗакупкиViewControl : XtraUserControl, IИнформацияОПроцедуреЗакупкиView
    {
        /// <summary>
        /// Moscow's offset from UTC, +3 hours. A customer zone given in hours relative to Moscow is
        /// added to it, so МСК+2 gives 5 hours.
        /// </summary>
        private readonly TimeSpan _mskUtcOffset = new TimeSpan(3, 0, 0);

        public ИнформацияОПроцедуреЗакупкиViewControl()
        {
            InitializeComponent();

            // The submission-start value is not bound to an editor: it lives in a field, and the
            // setter only renders it as label text.
            ДатаВремяНачалаПодачиЗаявокLocal
                = new LambdaDataSource<DateTime?>(
                    getter: GetДатаВремяНачалаПодачиЗаявокLocal,
                    setter: SetДатаВремяНачалаПодачиЗаявокLocal);

            // The submission-end value is assembled from two separate editors, one holding the
            // date and one holding the time.
            ДатаВремяОкончанияПодачиЗаявокLocal
                = new LambdaDataSource<DateTime?>(GetДатаВремяОкончанияПодачиЗаявок,
                    SetДатаВремяОкончанияПодачиЗаявок);

            ДатаПодачиПредложенийАукционLocal
                = new DateTimeDataSource(dateEditПодачаПредложений);

            ДатаПодведенияИтоговАукционаLocal
                = new DateTimeDataSource(dateEditДатаИтоговПоставщика);

            (ДатаВскрытияUtc, ДатаВскрытияLocal)
                = CreateTimeDataSources(ДатаВскрытияКонвертовDateTime);

            // The review-date source is kept in a local so its visibility predicate can be
            // attached before it is published through the properties.
            var (ДатаРассмотренияDs, ДатаРассмотренияLocal_)
                = CreateTimeDataSources(ДатаРассмотренияЗаявокControl);
            // The item is hidden when the checkbox is ticked or the group-hidden flag is set. A
            // null checkbox value counts as unticked.
            ДатаРассмотренияDs.SetVisibilityInfo(
                () => !КонкурсЧ19Ст48Ds.Value.GetValueOrDefault() && !рассмотрениеЗаявокGroupHidden);

            ДатаРассмотренияUtc = ДатаРассмотренияDs;
            ДатаРассмотренияLocal = ДатаРассмотренияLocal_;

            (ДатаПодачиОкончательныхПредложенийUtc, ДатаПодачиОкончательныхПредложенийLocal)
                = CreateTimeDataSources(ДатаПодачиОкончательныхПредложенийControl);
            (ДатаВремяНачалаПредоставленияРазъясненийДокументацииUtc, ДатаВремяНачалаПредоставленияРазъясненийДокументацииLocal)
                = CreateTimeDataSources(ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl);
            (ДатаВремяОкончанияПредоставленияРазъясненийДокументацииUtc, ДатаВремяОкончанияПредоставленияРазъясненийДокументацииLocal)
                = CreateTimeDataSources(ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl);
            (ДатаРассмотренияВторыхЧастейUtc, ДатаРассмотренияВторыхЧастейLocal)
                = CreateTimeDataSources(ДатаРассмотренияВторыхЧастейControl);
            (ДатаПредквалифиционногоОтбораUtc, ДатаПредквалифиционногоОтбораLocal)
                = CreateTimeDataSources(датаВремяПредквалификационногоОтбораDate);
            (ДатаФинальногоВскрытияUtc, ДатаФинальногоВскрытияLocal)
                = CreateTimeDataSources(датаФинальногоВскрытияDate);

            МестоВскрытия
                = new AutoCompleteStringDataSource(МестоВскрытияКонвертовText);
            ИнформацияОВскрытии
                = new AutoCompleteStringDataSource(ИнформацияОВскрытииКонвертовText);

            ТекстПредоставленияРазъясненийДокументации
                = new AutoCompleteStringDataSource(предоставлениеРазъясненийMemoEdit);
            ВозможностьИзменитьКоличество
                = new CheckEditDataSource(возможностьИзменитьКоличествоCheckEdit);
            ВозможностьОдностороннегоОтказа
                = new CheckEditDataSource(возможностьОдностороннегоОтказаCheckEdit);

            МестоРассмотрения
                = new AutoCompleteStringDataSource(местоРассмотренияЗаявокText);
            ИнформацияОРассмотрении
                = new AutoCompleteStringDataSource(ИнформацияОРассмотренииЗаявокText);
            МестоПодачиЗаявок
                = new AutoCompleteStringDataSource(МестоПодачиText);
            ПорядокПодачиЗаявок
                = new AutoCompleteStringDataSource(ПорядокПодачиText);
            ИнформацияОПодаче
                = new AutoCompleteStringDataSource(ИнформацияОПодачеЗаявокText);
            ИнформацияОФинальномВскрытии
                = new AutoCompleteStringDataSource(информацияОФинальномВскрытииText);
            МестоФинальногоВскрытия
                = new AutoCompleteStringDataSource(местоФинальногоВскрытияText);
            ФормаКотировочныхЗаявок
                = new StringDataSourceEx(формаЗаявокText);
            СрокЗаключенияКонтракта
                = new StringDataSourceEx(срокЗаключенияКонтрактаText);
            УсловияПризнанияПобедителяУклонившимся
                = new StringDataSourceEx(условияПризнанияУклонившимсяText);
            ИнфОВозможностиОдностороннегоОтказа
                = new StringDataSourceEx(memoEditВозможностьОдностороннегоОтказа);

            КонкурсЧ19Ст48Ds
                = new NullableCheckEditDataSource(checkEditКонкурсЧ19Ст48, false);
            КонкурсЧ19Ст48Ds
                .SetVisibilityInfo(() => !layoutControlItemКонкурсЧ19Ст48Hidden);
            // Both events re-run the same adjustment, so the review-date item follows the checkbox
            // whichever event fires.
            КонкурсЧ19Ст48Ds.ValueChanged += (_, __) => AdjustByКонкурсЧ19Ст48();
            КонкурсЧ19Ст48Ds.ValueSet += (_, __) => AdjustByКонкурсЧ19Ст48();

            ДопИнформацияОЗаключенииКонтракта
                = new StringDataSourceEx(memoEditДопИнформацияЗаключенияКонтракта);
            МестоПредквалифиционногоОтбора
                = new AutoCompleteStringDataSource(местоПредквалификационногоОтбораText);
            МестоПроведениеАукциона
                = new AutoCompleteStringDataSource(местоПроведенияText);
            ИнформацияОПроведенииАукциона
                = new AutoCompleteStringDataSource(информацияОПроведенииText);
        }

        /// <summary>
        /// A null value shows the "will be generated automatically" message and returns. Otherwise
        /// the label shows the date and the hours:minutes.
        /// </summary>
        private void SetДатаВремяНачалаПодачиЗаявокLocal(DateTime? d)
        {
            _датаВремяНачалаПодачиЗаявокLocal = d;

            if (!d.HasValue)
            {
                labelControlНачалоПодачиЗаявок.Text = "Дата и время начала подачи заявок будут сформированы автоматически при размещении извещения";
                return;
            }

            var текст = "Дата и время начала подачи заявок: " + $"{d.Value.Date: dd.MM.yyyy} {d.Value: HH:mm}";

            // The auto-set note is appended only when the time is exactly 00:00. For example,
            // 15.03.2024 00:00 gets the note, while 00:30 does not.
            if (d.Value.Hour == 0)
            {
                if (d.Value.Minute == 0)
                    текст += " (устанавливается автоматически при размещении)";
            }

            labelControlНачалоПодачиЗаявок.Text = текст;
        }

        private DateTime? GetДатаВремяНачалаПодачиЗаявокLocal()
        {
            return _датаВремяНачалаПодачиЗаявокLocal;
        }

        /// <summary>
        /// A null value clears both editors. Otherwise the date editor gets the value truncated to
        /// midnight, and the time editor gets the same day with hour and minute, with seconds
        /// dropped.
        /// </summary>
        private void SetДатаВремяОкончанияПодачиЗаявок(DateTime? d)
        {
            if (!d.HasValue)
            {
                dateEditОкончаниеСрокаПодачиЗаявок.EditValue = null;
                timeEditОкончаниеСрокаПодачиЗаявок.EditValue = null;
            }
            else
            {
                dateEditОкончаниеСрокаПодачиЗаявок.EditValue
                    = new DateTime(d.Value.Year, d.Value.Month, d.Value.Day);
                timeEditОкончаниеСрокаПодачиЗаявок.EditValue
                    = new DateTime(d.Value.Year, d.Value.Month, d.Value.Day, d.Value.Hour, d.Value.Minute, 0);
            }
        }

        /// <summary>
        /// With no date the result is null. With a date but no time, the date editor's own value is
        /// returned. Otherwise the day comes from the date editor and the hour and minute from the
        /// time editor, so a date of 10.04 with a time of 01.01 14:30 yields 10.04 14:30:00.
        /// </summary>
        private DateTime? GetДатаВремяОкончанияПодачиЗаявок()
        {
            var d = dateEditОкончаниеСрокаПодачиЗаявок.EditValue as DateTime?;

            if (!d.HasValue)
                return null;

            var t = timeEditОкончаниеСрокаПодачиЗаявок.EditValue as DateTime?;

            if (!t.HasValue)
                return d;

            return new DateTime(d.Value.Year, d.Value.Month, d.Value.Day, t.Value.Hour, t.Value.Minute, 0);
        }

        private void AdjustByКонкурсЧ19Ст48()
        {
            // GetValueOrDefault treats an unset checkbox as false, so the review-date item stays
            // visible until the box is ticked.
            layoutControlItemДатаРассмотренияЗаявок.SetVisible(!КонкурсЧ19Ст48Ds.Value.GetValueOrDefault());
        }

        public void SetUrls(Uri часть18Статья34фз44ВозможностьИзменитьКоличествоUrl,
            Uri часть9Статья95фз44ВозможностьОдностороннегоОтказаUrl)
        {
            _часть18Статья34фз44ВозможностьИзменитьКоличествоUrl = часть18Статья34фз44ВозможностьИзменитьКоличествоUrl;
            _часть9Статья95фз44ВозможностьОдностороннегоОтказаUrl = часть9Статья95фз44ВозможностьОдностороннегоОтказаUrl;
        }

        /// <summary>
        /// With a zone given, the offset is Moscow +3 plus that many hours, so 4 gives +7. With
        /// null, the user's own offset is used, which equals itself and keeps the notice hidden.
        /// </summary>
        public void SetЧасоваяЗона(int? часоваяЗонаMsk)
        {
            static string PrintЧасоваяЗонаMsk(int mskTz)
            {
                // Negative values already carry their minus sign, and zero prints just "МСК". So
                // -1 gives "МСК-1" and 2 gives "МСК+2".
                return "МСК" + (mskTz < 0 ? $"{mskTz}" : mskTz == 0 ? "" : $"+{mskTz}");
            }

            // The offset is taken for the current moment, so any daylight-saving shift in effect
            // now is included.
            var местноеВремяПользователя = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);

            var tzOffset = часоваяЗонаMsk.HasValue
                ? _mskUtcOffset.Add(TimeSpan.FromHours(часоваяЗонаMsk.Value))
                : местноеВремяПользователя;

            // The notice is shown only when the effective offset differs from the machine's. Zone
            // 0 on a +3 machine gives 3h == 3h, so the notice is hidden, though its text is still
            // updated.
            var имеетСмыслПоказатьНадпись = tzOffset != местноеВремяПользователя;
            layoutControlItemЧасоваяЗона.SetVisible(имеетСмыслПоказатьНадпись);
            labelControlЧасоваяЗона.Text = часоваяЗонаMsk.HasValue
                ? $"Информация указана по местному времени заказчика ({PrintЧасоваяЗонаMsk(часоваяЗонаMsk.Value)})"
                : "Информация указана по системному времени этого компьютера";

            UpdateOffsets(tzOffset);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Height is computed after base loading, when group captions have view info to
            // measure.
            AdjustHeight();
        }

        /// <summary>
        /// The source is made nullable so an empty picker is allowed. The second source is derived
        /// from it by GetInvertedOffsetDataSource and becomes the matching Local property.
        /// </summary>
        private (DateTimeDataSource Ds, IDataSource<DateTime?> Local) CreateTimeDataSources(DateTimeControl ctl)
        {
            var ds = new DateTimeDataSource(ctl);
            ds.Nullable();
            var local = ds.GetInvertedOffsetDataSource();

            return (ds, local);
        }

        private void layoutControl1_GroupExpandChanged(object sender, LayoutGroupEventArgs e)
        {
            AdjustHeight();
        }

        private void AdjustHeight()
        {
            // Skipped in the designer so the designed size is not overwritten by a runtime
            // calculation.
            if (DesignMode)
                return;

            Height = BottomOfVisibleItems() + PADDING_SIZE;
        }

        private int BottomOfVisibleItems()
        {
            var result = 0;

            // Only top-level groups marked Always visible count. Plain items placed directly under
            // the root add nothing.
            foreach (var viewInfo in layoutControl.Root.Items)
            {
                if (viewInfo is LayoutControlGroup g
                    && g.Visibility == LayoutVisibility.Always)
                {
                    result += GetFullHeight(g) + g.Padding.Bottom;
                }
            }

            return result;
        }

        private int GetFullHeight(LayoutControlGroup calculatedGroup)
        {
            /********************************************************
                               Calculated Group
              LayoutControlItem=========================Empty space
              LayoutControlItem=========================Empty space
                  Nested Group
                  LayoutControlItem=========================Empty space
            ********************************************************/
            var h = calculatedGroup.ViewInfo.BorderInfo.CaptionBounds.Height;

            // A collapsed group contributes only its caption height. An expanded one adds a fixed
            // 10 for the top panel plus every visible item and nested group, recursively. With a
            // caption of 20 and two items 24 high with bottom padding 2, the result is
            // 20+10+26+26=82.
            if (calculatedGroup.Expanded)
            {
                h += 10; /*верхняя панель*/

                foreach (var viewInfo in calculatedGroup.Items)
                {
                    // The item and nested-group checks are independent tests on each child. A
                    // child matching neither, or one whose Visibility is not Always, adds nothing.
                    if (viewInfo is LayoutControlItem item
                        && item.Visibility == LayoutVisibility.Always)
                    {
                        h += item.Height + item.Padding.Bottom;
                    }

                    if (viewInfo is LayoutControlGroup nestedGroup
                        && nestedGroup.Visibility == LayoutVisibility.Always)
                    {
                        h += GetFullHeight(nestedGroup) + nestedGroup.Padding.Bottom;
                    }
                }
            }

            return h;
        }

        private void ИнформацияОПроцедуреЗакупкиViewControl_EnabledChanged(object sender, EventArgs e)
        {
            // Every top-level group with an expand button is collapsed whenever Enabled changes,
            // in either direction. Groups without an expand button keep their state.
            foreach (var viewInfo in layoutControl.Root.Items)
            {
                if (viewInfo is LayoutControlGroup g && g.ExpandButtonVisible)
                    g.Expanded = false;
            }
        }

        private void layoutControlGroupVisibleChanged(object sender, EventArgs e)
        {
            AdjustHeight();
        }

        private void возможностьИзменитьКоличествоLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // If SetUrls has not supplied this link, a click does nothing.
            if (_часть18Статья34фз44ВозможностьИзменитьКоличествоUrl is null)
                return;

            UrlHelper.OpenUrl(_часть18Статья34фз44ВозможностьИзменитьКоличествоUrl.ToString());
        }

        private void возможностьОдностороннегоОтказаLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // As with the other link, a missing URL makes the click a no-op rather than opening
            // anything.
            if (_часть9Статья95фз44ВозможностьОдностороннегоОтказаUrl is null)
                return;

            UrlHelper.OpenUrl(_часть9Статья95фз44ВозможностьОдностороннегоОтказаUrl.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on explicit disposal. The
            // finalizer path goes straight to the base class.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
