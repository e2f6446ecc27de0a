/*
 * Implements the procurement-procedure information view as a DevExpress user control. Through
 * IИнформацияОПроцедуреЗакупкиView it gives the caller text, date and flag data sources, and lets
 * it show or hide single layout items and whole layout groups. Most dates come as a Utc and a
 * Local data source. The Utc ones are DateTimeDataSource instances, and UpdateOffsets rewrites
 * their display offset together. Group visibility setters write LayoutVisibility only when the
 * requested value differs from what ControlHelper.GetVisible reports, while three item-level date
 * setters act only while their enclosing group is visible, so a group has to be shown before those
 * items are toggled.
 */
using Mirivex.Controls.Utility;
using Mirivex.UICommon;
using System;
using System.ComponentModel;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Costs.Presentation.UIMappings;
using Mirivex.Controls;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.Закупки.Извещения.ПроцедураЗакупки
{
    public partial class ИнформацияОПроцедуреЗакупкиViewControl : DevExpress.XtraEditors.XtraUserControl, IИнформацияОПроцедуреЗакупкиView
    {
        /// <summary>Временное смещение параметров UTC</summary>
        private TimeSpan _utcOffset;
        /// <summary>Признак активности элемента</summary>
        private bool _itemEnabled;
        /// <summary>Размер отступа</summary>
        private const int PADDING_SIZE = 15;

        /// <summary>Ссылка на ч.18 стать 34 ФЗ/44</summary>
        private Uri _часть18Статья34фз44ВозможностьИзменитьКоличествоUrl;
        /// <summary>Ссылка на ч.9 статья 95 ФЗ/44</summary>
        private Uri _часть9Статья95фз44ВозможностьОдностороннегоОтказаUrl;

        /// <summary>Источник данных флажка "Конкурс ч.19 ст.48"</summary>
        private readonly NullableCheckEditDataSource КонкурсЧ19Ст48Ds;

        /// <summary>
        /// Set to the inverse of the argument on every SetКонкурсЧ19Ст48Visible call, so true means
        /// hiding was last requested. It records the request separately from whatever the layout
        /// itself reports for the item.
        /// </summary>
        private bool layoutControlItemКонкурсЧ19Ст48Hidden;
        /// <summary>
        /// Same inverted pattern for рассмотрениеЗаявокGroup, written by
        /// SetРассмотрениеЗаявокVisible. The public РассмотрениеЗаявокVisible does not read this
        /// flag; it asks the layout through ControlHelper.GetVisible instead.
        /// </summary>
        private bool рассмотрениеЗаявокGroupHidden;
        private DateTime? _датаВремяНачалаПодачиЗаявокLocal;

        /// <summary>
        /// The editors declared below are hosted by LayoutControlItem and LayoutControlGroup
        /// objects. Every visibility member of this class acts on those layout objects, never on
        /// the editors themselves, so hiding an item hides its editor together with its caption.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraEditors.MemoEdit ИнформацияОПодачеЗаявокText;
        private DevExpress.XtraEditors.MemoEdit ПорядокПодачиText;
        private DevExpress.XtraEditors.MemoEdit МестоПодачиText;
        private DateTimeControl ДатаРассмотренияЗаявокControl;
        private DevExpress.XtraEditors.MemoEdit МестоВскрытияКонвертовText;
        private DevExpress.XtraEditors.MemoEdit ИнформацияОВскрытииКонвертовText;
        private DateTimeControl ДатаВскрытияКонвертовDateTime;
        private DevExpress.XtraEditors.MemoEdit ИнформацияОРассмотренииЗаявокText;
        private DevExpress.XtraEditors.MemoEdit местоРассмотренияЗаявокText;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Acts as a gate: the ДатаВскрытияКонвертовVisible setter changes its date item only while
        /// this group is visible.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup вскрытиеЗаявокGroup;
        private DevExpress.XtraLayout.LayoutControlItem местоВскрытияКонвертовlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem датаВскрытияконвертовlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupПодачаЗаявок;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemМестоПодачиЗаявок;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПорядокПодачиЗаявок;
        private DevExpress.XtraLayout.LayoutControlItem информацияОПодачеЗаявокItem;
        /// <summary>
        /// Gates two item setters, ДатаПодачиОкончательныхПредложенийVisible and
        /// ДатаРассмотренияВторыхЧастейVisible; while this group is hidden, both ignore the values
        /// assigned to them.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup рассмотрениеЗаявокGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДатаРассмотренияЗаявок;
        private DevExpress.XtraLayout.LayoutControlItem местоРассмотренияItem;
        private DevExpress.XtraLayout.LayoutControlItem информацияОРассмотренииItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpace;
        private DateTimeControl датаФинальногоВскрытияDate;
        private DevExpress.XtraLayout.LayoutControlGroup финальноеВскрытиеGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.MemoEdit местоФинальногоВскрытияText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.MemoEdit информацияОФинальномВскрытииText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.MemoEdit срокЗаключенияКонтрактаText;
        private DevExpress.XtraEditors.MemoEdit формаЗаявокText;
        private DevExpress.XtraLayout.LayoutControlGroup запросКотировокGroup;
        private DevExpress.XtraLayout.LayoutControlItem формаКотировочныхЗаявокlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.MemoEdit условияПризнанияУклонившимсяText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.MemoEdit местоПредквалификационногоОтбораText;
        private DateTimeControl датаВремяПредквалификационногоОтбораDate;
        private DevExpress.XtraLayout.LayoutControlGroup предквалификационныйОтборGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlGroup проведениеАукционаGroup;
        private DevExpress.XtraEditors.MemoEdit местоПроведенияText;
        private DevExpress.XtraLayout.LayoutControlItem местоПроведенияItem;
        private DevExpress.XtraEditors.MemoEdit информацияОПроведенииText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДополнительнаяИнформацияПроведения;
        private DateTimeControl ДатаРассмотренияВторыхЧастейControl;
        private DateTimeControl ДатаПодачиОкончательныхПредложенийControl;
        private DevExpress.XtraLayout.LayoutControlItem подачаОкончательныхПредложенийlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem рассмотрениеВторыхЧастейlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup предоставлениеРазъясненийGroup;
        /// <summary>
        /// A second LayoutControl with its own root group; none of the visibility members in this
        /// class touch it or the items declared right after it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.MemoEdit предоставлениеРазъясненийMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DateTimeControl ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DateTimeControl ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit возможностьИзменитьКоличествоCheckEdit;
        private DevExpress.XtraEditors.CheckEdit возможностьОдностороннегоОтказаCheckEdit;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private LinkLabel возможностьИзменитьКоличествоLinkLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private LinkLabel возможностьОдностороннегоОтказаLinkLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.LabelControl labelControlЧасоваяЗона;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЧасоваяЗона;
        private DevExpress.XtraLayout.LayoutControlGroup подведениеИтоговGroup;
        private DevExpress.XtraEditors.MemoEdit memoEditВозможностьОдностороннегоОтказа;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemВозможностьОдностороннегоОтказа;
        private DevExpress.XtraEditors.MemoEdit memoEditДопИнформацияЗаключенияКонтракта;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта;
        private DevExpress.XtraEditors.CheckEdit checkEditКонкурсЧ19Ст48;
        /// <summary>
        /// Shown or hidden only through SetКонкурсЧ19Ст48Visible, which also records the request in
        /// layoutControlItemКонкурсЧ19Ст48Hidden.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКонкурсЧ19Ст48;
        private DevExpress.XtraEditors.TimeEdit timeEditОкончаниеСрокаПодачиЗаявок;
        private DevExpress.XtraEditors.DateEdit dateEditОкончаниеСрокаПодачиЗаявок;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДатаОкончанияСрокаПодачиЗаявок;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemВремяОкончанияСрокаПодачиЗаявок;
        private DevExpress.XtraEditors.LabelControl labelControlНачалоПодачиЗаявок;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНачалоПодачиЗаявок;
        private DevExpress.XtraEditors.DateEdit dateEditПодачаПредложений;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПодачаПредложений;
        private DevExpress.XtraEditors.DateEdit dateEditДатаИтоговПоставщика;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДатаИтоговПоставщика;

        /// <summary>
        /// Browsable(false) keeps the property out of the Properties window, and Hidden stops the
        /// Windows Forms designer from writing its value into generated code; the same pair recurs
        /// on many data sources below. The private setter means only this class assigns the source.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<DateTime?> ДатаВскрытияUtc { get; private set; }
        /// <summary>
        /// Local partner of ДатаВскрытияUtc. UpdateOffsets changes DisplayTimeOffset on Utc sources
        /// only, so this source is never adjusted by it.
        /// </summary>
        public IDataSource<DateTime?> ДатаВскрытияLocal { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<string> МестоВскрытия { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<string> ИнформацияОВскрытии { get; private set; }
        /// <summary>
        /// Local-only, with no Utc partner, so UpdateOffsets never reaches it; the same holds for
        /// the end-of-submission, auction-offer and auction-results Local sources.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<DateTime?> ДатаВремяНачалаПодачиЗаявокLocal { get; private set; }
        public IDataSource<DateTime?> ДатаВремяОкончанияПодачиЗаявокLocal { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<string> МестоПодачиЗаявок { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<string> ПорядокПодачиЗаявок { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<string> ИнформацияОПодаче { get; private set; }
        public IDataSource<string> МестоПроведениеАукциона { get; private set; }
        public IDataSource<DateTime?> ДатаПодачиПредложенийАукционLocal { get; private set; }
        /// <summary>
        /// Get-only auto-property, unlike its neighbours with private setters: it can be assigned
        /// only in a constructor or initializer and stays the same instance afterwards.
        /// </summary>
        public IDataSource<DateTime?> ДатаПодведенияИтоговАукционаLocal { get; }
        public IDataSource<string> ИнформацияОПроведенииАукциона { get; private set; }
        /// <summary>
        ///     Устанавливает видимость в визуальном элементе "Информация о подаче заявок"
        /// </summary>
        public void SetИнформацияОПодачеЗаявокVisible(bool visible) => ControlHelper.SetVisible(информацияОПодачеЗаявокItem, visible);
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<DateTime?> ДатаРассмотренияUtc { get; private set; }
        /// <summary>
        /// In each of the eight Utc/Local date pairs, only the Utc member is in the list that
        /// UpdateOffsets walks.
        /// </summary>
        public IDataSource<DateTime?> ДатаРассмотренияLocal { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<DateTime?> ДатаПодачиОкончательныхПредложенийUtc { get; private set; }
        public IDataSource<DateTime?> ДатаПодачиОкончательныхПредложенийLocal { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<DateTime?> ДатаВремяНачалаПредоставленияРазъясненийДокументацииUtc { get; private set; }
        public IDataSource<DateTime?> ДатаВремяНачалаПредоставленияРазъясненийДокументацииLocal { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<DateTime?> ДатаВремяОкончанияПредоставленияРазъясненийДокументацииUtc { get; private set; }
        public IDataSource<DateTime?> ДатаВремяОкончанияПредоставленияРазъясненийДокументацииLocal { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<string> ТекстПредоставленияРазъясненийДокументации { get; private set; }
        /// <summary>
        /// Plain bool, so unlike КонкурсЧ19Ст48 (bool?) this flag has no unset state.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<bool> ВозможностьИзменитьКоличество { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<bool> ВозможностьОдностороннегоОтказа { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<DateTime?> ДатаРассмотренияВторыхЧастейUtc { get; private set; }
        public IDataSource<DateTime?> ДатаРассмотренияВторыхЧастейLocal { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<string> МестоРассмотрения { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataSource<string> ИнформацияОРассмотрении { get; private set; }
        public IDataSource<string> МестоФинальногоВскрытия { get; private set; }
        public IDataSource<DateTime?> ДатаФинальногоВскрытияUtc { get; private set; }
        public IDataSource<DateTime?> ДатаФинальногоВскрытияLocal { get; private set; }
        public IDataSource<string> ИнформацияОФинальномВскрытии { get; private set; }
        public IDataSource<string> МестоПредквалифиционногоОтбора { get; private set; }
        public IDataSource<DateTime?> ДатаПредквалифиционногоОтбораUtc { get; private set; }
        public IDataSource<DateTime?> ДатаПредквалифиционногоОтбораLocal { get; private set; }
        public IDataSource<string> ФормаКотировочныхЗаявок { get; private set; }
        public IDataSource<string> ИнфОВозможностиОдностороннегоОтказа { get; private set; }
        public IDataSource<string> ДопИнформацияОЗаключенииКонтракта { get; private set; }
        public IDataSource<string> СрокЗаключенияКонтракта { get; private set; }
        public IDataSource<string> УсловияПризнанияПобедителяУклонившимся { get; private set; }

        /// <summary>
        /// Applies one UTC offset to every Utc date source at once and remembers it. Example:
        /// passing TimeSpan.FromHours(3) leaves DisplayTimeOffset at 03:00 on all eight listed
        /// sources.
        /// </summary>
        private void UpdateOffsets(TimeSpan utcOffset)
        {
            // Stored before the loop, so the field already holds the new offset even if the loop
            // stops early on an exception.
            _utcOffset = utcOffset;
            // The array names exactly eight Utc sources. Each must already be assigned and be a
            // DateTimeDataSource: the explicit cast throws InvalidCastException for any other
            // implementation, and a null entry throws NullReferenceException on the assignment. A
            // new Utc date source gets the offset only if it is added here.
            foreach (var dataSource in new[]
            {
                ДатаВскрытияUtc, ДатаРассмотренияUtc,
                ДатаПодачиОкончательныхПредложенийUtc, ДатаВремяНачалаПредоставленияРазъясненийДокументацииUtc,
                ДатаВремяОкончанияПредоставленияРазъясненийДокументацииUtc, ДатаРассмотренияВторыхЧастейUtc,
                ДатаФинальногоВскрытияUtc, ДатаПредквалифиционногоОтбораUtc
            })
            {
                ((DateTimeDataSource)dataSource).DisplayTimeOffset = utcOffset;
            }
        }

        /// <summary>
        ///     Устанавливает видимость в визуальном элементе "Место рассмотрения заявок"
        /// </summary>
        public void SetМестоРассмотренияЗаявокVisible(bool visible)=>местоРассмотренияItem.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        /// <summary>
        ///     Устанавливает видимость в визуальном элементе "Информация о рассмотрении"
        /// </summary>
        public void SetИнформацияОРассмотренииЗаявокVisible(bool visible) => информацияОРассмотренииItem.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        /// <summary>
        /// Устанавливает видимость в визуальном элементе "Место проведения аукциона"
        /// </summary>
        public void SetМестоПроведенияАукционаVisible(bool visible) => местоПроведенияItem.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        /// <summary>
        /// Устанавливает видимость в визуальном элементе "Место подачи заявок"
        /// </summary>
        public void SetМестоПодачиЗаявокVisible(bool visible) => ControlHelper.SetVisible(layoutControlItemМестоПодачиЗаявок, visible);

        /// <summary>
        ///     Устанавливает видимость в визуальном элементе "Порядок подачи заявок"
        /// </summary>
        public void SetПорядокПодачиЗаявокVisible(bool visible) => ControlHelper.SetVisible(layoutControlItemПорядокПодачиЗаявок, visible);

        /// <summary>
        /// Устанавливает видимость в визуальном элементе "Дополнительная информация проведения"
        /// </summary>
        public void SetДополнительнаяИнформацияПроведенияVisible(bool visible) => ControlHelper.SetVisible(layoutControlItemДополнительнаяИнформацияПроведения, visible);

        /// <summary>
        /// Устанавливает видимость в визуальном элементе "Возможность одностороннего отказа"
        /// </summary>
        public void SetВозможностьОдностороннегоОтказаVisible(bool visible) => ControlHelper.SetVisible(layoutControlItemВозможностьОдностороннегоОтказа, visible);

        /// <summary>
        ///     Устанавливает видимость в визуальном элементе "Дополнительная информация о заключении контракта"
        /// </summary>
        public void SetДополнительнаяИнформацияОЗаключенииКонтрактаVisible(bool visible) => ControlHelper.SetVisible(layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта, visible);

        /// <summary>
        ///     Устанавливает видимость в визуальном элементе "Конкурс ч.19 ст.48"
        /// </summary>
        public void SetКонкурсЧ19Ст48Visible(bool visible)
        {
            // Written before the layout call and stored inverted: a call with false leaves the
            // flag true.
            layoutControlItemКонкурсЧ19Ст48Hidden = !visible;
            // The actual layout change goes through ControlHelper, as in the other single-item
            // setters.
            ControlHelper.SetVisible(layoutControlItemКонкурсЧ19Ст48, visible);
        }

        /// <summary>
        ///     Видимость контроллра окончательного подведения итогов
        /// </summary>
        public bool ПодведениеИтоговVisible
        {
            // Reports visibility through ControlHelper rather than reading Visibility directly.
            get => ControlHelper.GetVisible(подведениеИтоговGroup);
            set
            {
                // Writes only when the requested value differs from the current reading, so
                // repeated assignments of the same value leave Visibility untouched.
                if (value != ControlHelper.GetVisible(подведениеИтоговGroup))
                {
                    // true maps to LayoutVisibility.Always and false to LayoutVisibility.Never.
                    подведениеИтоговGroup.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        ///     Видимость группы с информацией об аукционе
        /// </summary>
        public bool ПроведениеАукционаVisible
        {
            get => ControlHelper.GetVisible(проведениеАукционаGroup);
            set
            {
                // Same compare-then-write as ПодведениеИтоговVisible, applied to the auction
                // group.
                if (value != ControlHelper.GetVisible(проведениеАукционаGroup))
                {
                    проведениеАукционаGroup.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        ///     Показывает/прячет группу с информацией о рассмотрении заявок
        /// </summary>
        public void SetРассмотрениеЗаявокVisible(bool visible)
        {
            // Layout change first, then the flag; the flag keeps the request even though
            // РассмотрениеЗаявокVisible reports the layout state instead.
            ControlHelper.SetVisible(рассмотрениеЗаявокGroup, visible);
            рассмотрениеЗаявокGroupHidden = !visible;
        }

        /// <summary>
        ///     Видимость контроллра рассмотрения заявок
        /// </summary>
        public bool РассмотрениеЗаявокVisible => ControlHelper.GetVisible(рассмотрениеЗаявокGroup);

        /// <summary>
        ///     Видимость контроллра окончательного финального вскрытия
        /// </summary>
        public bool ФинальноеВскрытиеVisible
        {
            get => ControlHelper.GetVisible(финальноеВскрытиеGroup);
            set
            {
                // The final-opening group follows the same compare-then-write rule, with no gate
                // from any other group.
                if (value != ControlHelper.GetVisible(финальноеВскрытиеGroup))
                {
                    финальноеВскрытиеGroup.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        ///     Видимость контроллра направления приглашений к участию в запросе котировок
        /// </summary>
        public bool ЗапросКотировокVisisble
        {
            get => ControlHelper.GetVisible(запросКотировокGroup);
            set
            {
                // The quotation-request group is likewise written only when its state actually
                // changes.
                if (value != ControlHelper.GetVisible(запросКотировокGroup))
                {
                    запросКотировокGroup.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        ///     Видимость контроллра проведения предквалификационного отбра
        /// </summary>
        public bool ПредквалификационныйОтборVisible
        {
            get => ControlHelper.GetVisible(предквалификационныйОтборGroup);
            set
            {
                // The prequalification group uses the same rule.
                if (value != ControlHelper.GetVisible(предквалификационныйОтборGroup))
                {
                    предквалификационныйОтборGroup.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        ///     Видимость контроллра вскрытия заявок
        /// </summary>
        public bool ВскрытиеЗаявокVisisble
        {
            get => ControlHelper.GetVisible(вскрытиеЗаявокGroup);
            set
            {
                // Changing this group also decides whether ДатаВскрытияКонвертовVisible can take
                // effect, since that setter checks this group first.
                if (value != ControlHelper.GetVisible(вскрытиеЗаявокGroup))
                {
                    вскрытиеЗаявокGroup.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        ///     Видимость группы с информацией о предоставлении разъяснений
        /// </summary>
        public bool ПредоставлениеРазъясненийVisisble
        {
            get => ControlHelper.GetVisible(предоставлениеРазъясненийGroup);
            set
            {
                // The clarification group is likewise written only on an actual change.
                if (value != ControlHelper.GetVisible(предоставлениеРазъясненийGroup))
                {
                    предоставлениеРазъясненийGroup.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        ///     Видимость контроллра даты подачи окончательных предложений
        /// </summary>
        public bool ДатаПодачиОкончательныхПредложенийVisible
        {
            // The getter reads the item itself and does not consult рассмотрениеЗаявокGroup.
            get => ControlHelper.GetVisible(подачаОкончательныхПредложенийlayoutControlItem);
            set
            {
                // When рассмотрениеЗаявокGroup is not visible, the value is dropped without being
                // stored, and a later SetРассмотрениеЗаявокVisible(true) does not replay it.
                // Example: assigning false while the group is hidden, then showing the group,
                // leaves the item with its earlier visibility.
                if (ControlHelper.GetVisible(рассмотрениеЗаявокGroup))
                {
                    ControlHelper.SetVisible(подачаОкончательныхПредложенийlayoutControlItem, value);
                }
            }
        }

        /// <summary>
        ///     Видимость контроллра даты вскрытия конвертов
        /// </summary>
        public bool ДатаВскрытияКонвертовVisible
        {
            get => ControlHelper.GetVisible(датаВскрытияконвертовlayoutControlItem);
            set
            {
                // Same drop-when-hidden guard, keyed on вскрытиеЗаявокGroup. Unlike the other two
                // gated setters, this one writes Visibility directly instead of calling
                // ControlHelper.SetVisible.
                if (ControlHelper.GetVisible(вскрытиеЗаявокGroup))
                {
                    датаВскрытияконвертовlayoutControlItem.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always: DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        ///     Видимость контроллра даты рассмотрения вторых частей заявок
        /// </summary>
        public bool ДатаРассмотренияВторыхЧастейVisible
        {
            get => ControlHelper.GetVisible(рассмотрениеВторыхЧастейlayoutControlItem);
            set
            {
                // Shares the рассмотрениеЗаявокGroup guard with
                // ДатаПодачиОкончательныхПредложенийVisible, so hiding that group blocks both item
                // setters until it is shown again.
                if (ControlHelper.GetVisible(рассмотрениеЗаявокGroup))
                {
                    ControlHelper.SetVisible(рассмотрениеВторыхЧастейlayoutControlItem, value);
                }
            }
        }

        /// <summary>
        /// Exposes the readonly field through the interface type. Since the field can only be
        /// assigned in a constructor or initializer, every read returns the same instance. The
        /// bool? type lets the flag be null, besides true and false.
        /// </summary>
        public IDataSource<bool?> КонкурсЧ19Ст48 => КонкурсЧ19Ст48Ds;
    }
}
