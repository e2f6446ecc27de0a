/*
 * Shows notifications on a month calendar with a type filter beside it. SetItems groups the items
 * by day into a lookup that both the day-cell painter and UpdateDetails read. Each day cell is
 * colored by the notification types it holds, using a palette that is also passed to the details
 * control and used by the filter list. Picking a date shows that day's items in the details panel.
 * Refresh clicks and date changes are forwarded as events from the inner controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Presentation.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Уведомления
{
    public partial class УведомленияViewControl : XtraUserControl, IУведомленияView, ISynchronizeInvoke
    {
        /// <summary>
        /// One palette instance is used for calendar cells, filter list swatches and the details
        /// control, so each type gets the same color in all three places.
        /// </summary>
        private readonly УведомленияViewControlPalette _palette = УведомленияViewControlPalette.CreateDefault();
        private readonly CheckedComboDataSource<NotificationType> _filterDataSource;
        private readonly РабочийCalendarInstance рабочийКалендарь = new Mirivex.Domain.РабочийCalendarInstance();
        private bool _refreshing;
        /// <summary>
        /// Starts as an empty lookup so cell drawing and UpdateDetails before the first SetItems
        /// find no items instead of hitting null.
        /// </summary>
        private ILookup<DateTime, Уведомление> _filteredItems = Enumerable.Empty<Уведомление>().ToLookup(x => x.KeyDate);

        public УведомленияViewControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it wraps the combo editor created there.
            _filterDataSource = new CheckedComboDataSource<NotificationType>(checkedComboBoxEditТипыУведомлений).ToStringFunction(x => x.GetDescription());
            if (!DesignMode)
            {
                dateNavigator.CustomDrawDayNumberCell += dateNavigator_CustomDrawDayNumberCell;
                dateNavigator.EditValueChanged += (s, a) => UpdateDetails();
                checkedComboBoxEditТипыУведомлений.CustomDisplayText += checkedComboBoxEditТипыУведомлений_CustomDisplayText;
                checkedComboBoxEditТипыУведомлений.DrawListBoxItem += CheckedComboBoxEditТипыУведомленийOnDrawListBoxItem;
            }
            уведомленияDetailsControl.SetPalette(_palette);
        }

        public IDataSource<IList<NotificationType>> Filter { get { return _filterDataSource; } }

        public bool Refreshing
        {
            get { return _refreshing; }
            set
            {
                _refreshing = value;
                layoutControlItemRefresh.Enabled = !value;
                layoutControlItemRefreshProgress.SetVisible(value);
            }
        }

        public IУведомленияDetailsControl DetailsControl { get { return уведомленияDetailsControl; } }

        public void SetItems(IEnumerable<Уведомление> items)
        {
            // Keys by KeyDate.Date, dropping the time of day, so several items on one day share a
            // group and match the calendar's per-day lookups. Invalidate plus Refresh repaints the
            // cells at once with the new colors.
            _filteredItems = items.ToLookup(x => x.KeyDate.Date);
            UpdateDetails();
            dateNavigator.Invalidate();
            dateNavigator.Refresh();
        }

        public void InitFilter(IEnumerable<NotificationType> types)
        {
            _filterDataSource.InitItems(types);
        }

        public event EventHandler RefreshClick
        {
            add { simpleButtonRefresh.Click += value; }
            remove { simpleButtonRefresh.Click -= value; }
        }

        public event EventHandler DateValueChanged
        {
            add { dateNavigator.DateTimeChanged += value; }
            remove { dateNavigator.DateTimeChanged -= value; }
        }

        private void UpdateDetails()
        {
            var date = dateNavigator.EditValue as DateTime?;
            // The details panel and its splitter are hidden when no date is selected or the
            // selected date has no items. Only the visible case updates the caption and contents.
            var hidden = !date.HasValue || !_filteredItems.Contains(date.Value);
            layoutControlItemПодробно.SetVisible(!hidden);
            splitterItem.SetVisible(!hidden);
            if (hidden)
                return;
            // The caption allows HTML, so the date after the bold tag is rendered bold. The month
            // name comes from the current culture.
            layoutControlItemПодробно.Text = String.Format("События на <b>{0:dd MMMM yyyy}", date);
            уведомленияDetailsControl.UpdateDetails(_filteredItems[date.Value], date.Value);
        }

        private void dateNavigator_CustomDrawDayNumberCell(object sender, CustomDrawDayNumberCellEventArgs e)
        {
            var typesForDate = _filteredItems[e.Date.Date].Select(x => x.NotificationType).Distinct().ToList();
            // With zero distinct types the default background stays. With one type the cell gets
            // that type's palette color. With two or more it gets the same fixed horizontal
            // gradient, whichever types they are.
            switch (typesForDate.Count)
            {
                case 0:
                    break;
                case 1:
                    var brush = e.Cache.GetSolidBrush(_palette[typesForDate.First()]);
                    e.Cache.FillRectangle(brush, e.Bounds);
                    break;
                default:
                    var gradientbrush = e.Cache.GetGradientBrush(e.Bounds,
                        _palette.MultiplyTypesGradientStartColor, _palette.MultiplyTypesGradientEndColor,
                        LinearGradientMode.Horizontal);
                    e.Cache.FillRectangle(gradientbrush, e.Bounds);
                    break;
            }

            // Highlight and today's frame are drawn after the type fill, so they sit on top of it.
            if (e.Highlighted)
            {
                var hightlightedbrush = e.Cache.GetSolidBrush(_palette.HighlightedColor);
                e.Cache.FillRectangle(hightlightedbrush, e.Bounds);
            }
            if (e.Today)
            {
                var todaybrush = e.Cache.GetPen(_palette.TodayRectColor);
                e.Cache.DrawRectangle(todaybrush, e.Bounds);
            }

            // The font is created per cell and disposed. Selected days are bold, and the digit
            // color depends on whether the work calendar marks the day as a working day. Handled
            // stops the default painting from drawing the number a second time.
            using (var font = new Font(dateNavigator.CalendarAppearance.DayCell.Font,
                (e.Selected ? FontStyle.Bold : FontStyle.Regular)))
            {
                e.Cache.DrawString(e.Date.Day.ToString(), font,
                    рабочийКалендарь.IsРабочийДень(e.Date) ? _palette.WeekdayForeColor : _palette.HolidayForeColor,
                    e.ContentBounds, new StringFormat { Alignment = StringAlignment.Far });
            }
            e.Handled = true;
        }

        private void checkedComboBoxEditТипыУведомлений_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            var itemsCount = checkedComboBoxEditТипыУведомлений.Properties.Items.Count;
            // Example: 2 of 5 types checked gives "2 из 5". With a single type checked, its
            // description is shown even if that is the only item, because the count of 1 is
            // checked before the all-selected case.
            var typeCount = Filter.IsValid ? Filter.Value.WithEnumerable().Count() : 0;
            if (typeCount == 0)
            {
                e.DisplayText = "(пусто)";
                return;
            }
            if (typeCount == 1)
            {
                var type = Filter.Value[0];
                e.DisplayText = type.GetDescription();
                return;
            }
            if (typeCount == itemsCount)
            {
                e.DisplayText = "все";
                return;
            }
            e.DisplayText = String.Format("{0} из {1}", typeCount, itemsCount);
        }

        private void CheckedComboBoxEditТипыУведомленийOnDrawListBoxItem(object sender, ListBoxDrawItemEventArgs args)
        {
            NotificationType type;
            // Items that don't map to a NotificationType keep the editor's default drawing.
            if (!_filterDataSource.TryGetItemValue(args.Item, out type))
                return;
            args.Cache.FillRectangle(args.Appearance.GetBackBrush(args.Cache), args.Bounds);
            args.Cache.DrawImage(args.State.HasFlag(DrawItemState.Checked) ? Resources.Checked_16x16 : Resources.UnChecked_16x16,
                args.Bounds.Location.X + 2, args.Bounds.Location.Y + 1);
            // The row is laid out left to right: checkbox image at X+2, then a square color swatch
            // of side Height-2 at X+20, then text 3 px after it. For Height 18, the swatch is
            // 16×16 and the text starts at X+39.
            var colorBounds = new Rectangle(args.Bounds.X + 20, args.Bounds.Y + 1, args.Bounds.Height - 2, args.Bounds.Height - 2);
            var colorBrush = args.Cache.GetSolidBrush(_palette[type]);
            args.Cache.FillRectangle(colorBrush, colorBounds);
            var textBounds = new Rectangle(colorBounds.X + colorBounds.Width + 3, args.Bounds.Y + 1,
                args.Bounds.Width - colorBounds.Width - 2, args.Bounds.Height - 1);
            args.Cache.DrawString(string.Format("{0}", args.Item), args.Appearance.Font, args.Appearance.GetForeBrush(args.Cache), textBounds);
            args.Handled = true;
        }
    }
}
