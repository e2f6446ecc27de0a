/*
 * Binds the editors of a designer-built panel to data sources exposed through
 * IОснованиеВнесенияИзмененийИзвещенияControl, and decides which tab pages are shown. The reason
 * combo box feeds one enum data source, and three observers over it each tie one top-level page's
 * visibility to one reason value; the tab headers are hidden, so only this wiring decides what the
 * user sees. Inside the prescription page a checkbox drives two nested pages, one directly and one
 * inverted. All wiring happens once in the constructor.
 */
using System;
using System.Linq.Expressions;
using DevExpress.XtraTab;
using Mirivex.Clr.Standard;
using Mirivex.Controls.ControlWrappers;
using DateTimeWrappers = Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Presentation.DataSources;
using Costs.Domain.Изменения;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Controls
{
    public partial class ОснованиеВнесенияИзмененийИзвещенияControl : DevExpress.XtraEditors.XtraUserControl, IОснованиеВнесенияИзмененийИзвещенияControl
    {
        /// <summary>
        /// Kept private because it is read only by the three reason activators built in the
        /// constructor, not by callers.
        /// </summary>
        private IDataSource<ПричинаВнесенияИзменений> причинаВнесенияИзмененийDataSource;

        /// <summary>
        /// Each activator is bound to PageVisible of one top-level page, so reading or observing it
        /// reflects whether that page is shown for the current reason.
        /// </summary>
        public IObservableValueSource<bool> ИзмененияПоРешениюЗаказчикаActivator { get; private set; }
        public IObservableValueSource<bool> ИзмененияПоРешениюСудаActivator { get; private set; }
        public IObservableValueSource<bool> ИзмененияПредписаниюОрганаКонтроляActivator { get; private set; }

        public IDataSource<string> НаименованиеСудебногоОргана { get; private set; }
        public IDataSource<string> НаименованиеДокументаСудебногоРешения { get; private set; }
        public IDataSource<string> НомерДокументаСудебногоРешения { get; private set; }
        /// <summary>
        /// Nullable, unlike the other dates, and the four court-decision sources are built without
        /// the NotNull() wrapper the other sources get.
        /// </summary>
        public IDataSource<DateTime?> ДатаДокументаСудебногоРешения { get; private set; }

        public IObservableValueSource<bool> ПредписанияНетВРеестреActivator { get; private set; }

        public IDataSource<string> НаименованиеКонтролирующегоОргана { get; private set; }
        public IDataSource<AuthorityType> ВидКонтролирующегоОргана { get; private set; }
        public IDataSource<string> НаименованиеДокумента { get; private set; }
        public IDataSource<string> НомерДокумента { get; private set; }
        public IDataSource<DateTime> ДатаДокумента { get; private set; }

        public IObservableValueSource<bool> ПредписаниеЕстьВРеестреActivator { get; private set; }

        /// <summary>
        /// Overwrites the caption of the label beside the reason combo box, which the designer sets
        /// to "Причина изменения:".
        /// </summary>
        public void SetLabelText(string text)
        {
            labelControlПричинаОтмены.Text = text;
        }

        public IDataSource<string> НомерРезультатаКонтроля { get; private set; }
        public IDataSource<string> НомерПредписания { get; private set; }
        public IDataSource<DateTime> ДатаРешения { get; private set; }

        public ОснованиеВнесенияИзмененийИзвещенияControl()
        {
            // Must run first: the wrappers below take the designer-created editors, whose fields
            // are still null before this call.
            InitializeComponent();

            НаименованиеСудебногоОргана = new StringDataSourceEx(наименованиеСудебногоОрганаTextBox);
            НаименованиеДокументаСудебногоРешения = new StringDataSourceEx(наименованиеДокументаСудебногоРешенияTextBox);
            НомерДокументаСудебногоРешения = new StringDataSourceEx(номерДокументаСудебногоРешенияTextBox);
            ДатаДокументаСудебногоРешения = new DateTimeWrappers.DateTimeDataSource(датаДокументаСудебногоРешенияDate);

            НаименованиеКонтролирующегоОргана = new StringDataSourceEx(наименованиеОрганаКонтроляText);
            ВидКонтролирующегоОргана = new EnumDataSource<AuthorityType>(видОрганаКонтроляComboBox).NotNull();
            НаименованиеДокумента = new StringDataSourceEx(наименованиеДокументаText).NotNull();
            НомерДокумента = new StringDataSourceEx(номерДокументаText).NotNull();
            ДатаДокумента = new DateTimeWrappers.DateTimeDataSource(датаДокументаDate).NotNull();
            ДатаРешения = new DateTimeWrappers.DateTimeDataSource(датаПринятияРешенияDate).NotNull();

            НомерРезультатаКонтроля = new StringDataSourceEx(номерРезультатаКонтроляText).NotNull();
            НомерПредписания = new StringDataSourceEx(номерПредписанияTextBox).NotNull();

            // One source shared by all three reason observers, so one combo box change is seen by
            // every one of them.
            причинаВнесенияИзмененийDataSource =
                new EnumDataSource<ПричинаВнесенияИзменений>(reasonTypeComboBox).NotNull();

            // Each observer is given one enum value; example: choosing CourtDecision in the combo
            // box shows the court page through the second observer.
            ИзмененияПоРешениюЗаказчикаActivator =
                new DataSourceValueObserver<ПричинаВнесенияИзменений>(причинаВнесенияИзмененийDataSource, ПричинаВнесенияИзменений.ResponsibleDecicson)
                    .Sync(поРешениюЗаказчикаPage, (XtraTabPage x) => x.PageVisible);

            ИзмененияПоРешениюСудаActivator =
                new DataSourceValueObserver<ПричинаВнесенияИзменений>(причинаВнесенияИзмененийDataSource, ПричинаВнесенияИзменений.CourtDecision)
                    .Sync(поРешениюСудаPage, (XtraTabPage x) => x.PageVisible);

            ИзмененияПредписаниюОрганаКонтроляActivator =
                new DataSourceValueObserver<ПричинаВнесенияИзменений>(причинаВнесенияИзмененийDataSource, ПричинаВнесенияИзменений.AuthorityDecision)
                    .Sync(поПредписаниюPage, (XtraTabPage x) => x.PageVisible);

            // Shows the nested page for a prescription missing from the registry when the checkbox
            // is ticked.
            ПредписанияНетВРеестреActivator =
                new CheckEditDataSource(предписанияНетВреестреCheckBox).Sync(предписанияНетВРеестреPage, (XtraTabPage x) => x.PageVisible);

            // A second wrapper over the same checkbox, inverted, so the registry-record page shows
            // when it is unticked; the two nested pages therefore never share one checkbox state.
            ПредписаниеЕстьВРеестреActivator =
                new CheckEditDataSource(предписанияНетВреестреCheckBox).Invert().Sync(предписаниеПрисутствуетPage, (XtraTabPage x) => x.PageVisible);
        }

        /// <summary>
        /// Each member is tied in the constructor to one top-level page: ResponsibleDecicson to the
        /// customer page, CourtDecision to the court page, AuthorityDecision to the prescription
        /// page.
        /// </summary>
        private enum ПричинаВнесенияИзменений
        {
            [Description("По решению заказчика")]
            ResponsibleDecicson,
            [Description("По решению суда")]
            CourtDecision,
            [Description("Предписание контролирующего органа")]
            AuthorityDecision,
        }
    }
}
