using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraScheduler;
using Mirivex.Domain;

namespace Mirivex.Controls
{
    /// <summary>
    /// Класс, который перерисовывает выходные(отображаются красным), сегодняшний день(обводится прямоугольником), выделенный день (делается затемнение). Работает со специальными контролами - ДатоВводящими контролами
    /// </summary>
    public class CustomDateControlDrawer: IDisposable
    {
        /// <summary>
        /// Строитель, с помощью которого легче всего создавать объекты типа <see cref="CustomDateControlDrawer"/>
        /// </summary>
        public class CustomDateControlDrawerBuilder
        {
            private Color _holidayForeColor = Color.OrangeRed;
            private Color _weekdayForeColor = Color.Black;
            private Color _holidayInactiveForeColor = Color.FromArgb(255, 198, 176);
            private Color _weekdayInactiveForeColor = Color.FromArgb(210, 210, 210);
            private Color _todayRectColor = Color.Black;
            private Color _highlightedColor = Color.FromArgb(40, Color.Gray);
            private Font _font;

            /// <summary>
            /// Цвет выходного дня 
            /// </summary>
            public CustomDateControlDrawerBuilder HolidayForeColor(Color color)
            {
                this._holidayForeColor = color;
                return this;
            }

            /// <summary>
            /// Цвет обращения у текущего дня
            /// </summary>
            public CustomDateControlDrawerBuilder TodayBoundsColor(Color color)
            {
                this._todayRectColor = color;
                return this;
            }

            /// <summary>
            /// Цвет рабочего дня
            /// </summary>
            public CustomDateControlDrawerBuilder WeekdayForeColor(Color color)
            {
                this._weekdayForeColor = color;
                return this;
            }

            /// <summary>
            /// Цвет затемнения выбранных дат
            /// </summary>
            public CustomDateControlDrawerBuilder HighlightedColor(Color color)
            {
                this._highlightedColor = color;
                return this;
            }

            /// <summary>
            /// Шрифт для рисования
            /// </summary>
            public CustomDateControlDrawerBuilder Font(Font font)
            {
                this._font = font;
                return this;
            }

            /// <summary>
            /// Метод, который создает объект типа <see cref="CustomDateControlDrawer"/>
            /// </summary>
            public CustomDateControlDrawer Build()
            {
                return new CustomDateControlDrawer()
                {
                    _highlightedColor = this._highlightedColor,
                    _holidayForeColor = this._holidayForeColor,
                    _todayRectColor = this._todayRectColor,
                    _weekdayForeColor = this._weekdayForeColor,
                    _weekdayInactiveForeColor = this._weekdayInactiveForeColor,
                    _holidayInactiveForeColor = this._holidayInactiveForeColor,
                    _font = this._font
                };
            }
        }

        /// <summary>
        /// Gives DateEdit, RepositoryItemDateEdit and DateNavigator one common draw event. Dispose
        /// detaches the adapter from the control.
        /// </summary>
        private interface IDrawableAdapter: IDisposable
        {
            event CustomDrawDayNumberCellEventHandler DrawItem;
        }

        private class DateEditDrawAdapter : IDrawableAdapter
        {
            private readonly DateEdit _dateEdit;

            public event CustomDrawDayNumberCellEventHandler DrawItem;

            public DateEditDrawAdapter(DateEdit dateEdit)
            {
                this._dateEdit = dateEdit;
                this._dateEdit.DrawItem += this.OnDateEdit_DrawItem;
            }

            private void OnDateEdit_DrawItem(object sender, CustomDrawDayNumberCellEventArgs e)
            {
                this.DrawItem?.Invoke(this, e);
            }
            public void Dispose()
            {
                this._dateEdit.DrawItem -= this.OnDateEdit_DrawItem;
            }
        }

        private class RepositoryItemDateEditDrawAdapter: IDrawableAdapter
        {
            private readonly RepositoryItemDateEdit _dateEdit;

            public event CustomDrawDayNumberCellEventHandler DrawItem;

            public RepositoryItemDateEditDrawAdapter(RepositoryItemDateEdit dateEdit)
            {
                this._dateEdit = dateEdit;
                this._dateEdit.DrawItem += this.OnDateEdit_DrawItem;
            }

            private void OnDateEdit_DrawItem(object sender, CustomDrawDayNumberCellEventArgs e)
            {
                this.DrawItem?.Invoke(this, e);
            }
            
            public void Dispose()
            {
                this._dateEdit.DrawItem -= this.OnDateEdit_DrawItem;
            }
        }

        private class DateNavigatorDrawAdapter : IDrawableAdapter
        {
            private readonly DateNavigator _dateEdit;

            public event CustomDrawDayNumberCellEventHandler DrawItem;

            public DateNavigatorDrawAdapter(DateNavigator dateEdit)
            {
                this._dateEdit = dateEdit;
                // DateNavigator exposes CustomDrawDayNumberCell rather than DrawItem, but the
                // event arguments are the same type.
                this._dateEdit.CustomDrawDayNumberCell+= this.OnDateEdit_CustomDrawDayNumberCell;
            }

            private void OnDateEdit_CustomDrawDayNumberCell(object sender, CustomDrawDayNumberCellEventArgs e)
            {
                this.DrawItem?.Invoke(this, e);
            }
            
            public void Dispose()
            {
                this._dateEdit.CustomDrawDayNumberCell-= this.OnDateEdit_CustomDrawDayNumberCell;
            }
        }

        /// <summary>
        /// Keyed by the control instance. Adding the same control twice throws from Dictionary.Add,
        /// after the adapter has already been created and subscribed.
        /// </summary>
        private readonly Dictionary<object, IDrawableAdapter> _dateControlToAdapter = new Dictionary<Object, IDrawableAdapter>();

        /// <summary>
        /// Decides whether a day is drawn in the working-day colour or the holiday colour.
        /// </summary>
        private readonly РабочийCalendarInstance рабочийКалендарь = new РабочийCalendarInstance();

        /// <summary>
        /// Set only through the builder. If no font is given it stays null, and month cells are
        /// then drawn with the system default font.
        /// </summary>
        private Font _font;
        private Color _holidayForeColor;
        private Color _holidayInactiveForeColor;
        private Color _weekdayInactiveForeColor;
        private Color _weekdayForeColor;
        private Color _todayRectColor;
        private Color _highlightedColor;

        private CustomDateControlDrawer()
        {
        }

        /// <summary>
        /// Метод, который создает и загружает в себя объект типа <see cref="CustomDateControlDrawerBuilder"/>
        /// </summary>
        /// <returns></returns>
        public static CustomDateControlDrawerBuilder With()
        {
            return new CustomDateControlDrawerBuilder();
        }

        /// <summary>
        /// Метод, который подписывает переданный ДатоВводящий контрол (их можно получить через функцию <see cref="GetAllDateEdit"/>) на то, чтобы данный класс его перерисовывал
        /// </summary>
        /// <param name="dateEdit">Контрол, который будет перерисовываться</param>
        public void AddDateControl(DateEdit dateEdit)
        {
            // The adapter subscribes to the control in its constructor, so the control is hooked
            // before it goes into the map.
            var adapter = new DateEditDrawAdapter(dateEdit);
            Subscribe(adapter);
            this._dateControlToAdapter.Add(dateEdit, adapter);
        }
        
        /// <summary>
        /// Метод, который подписывает переданный ДатоВводящий контрол (их можно получить через функцию <see cref="GetAllDateEdit"/>) на то, чтобы данный класс его перерисовывал
        /// </summary>
        /// <param name="dateEdit">Контрол, который будет перерисовываться</param>
        /// <returns></returns>
        public void AddDateControl(RepositoryItemDateEdit dateEdit)
        {
            var adapter = new RepositoryItemDateEditDrawAdapter(dateEdit);
            Subscribe(adapter);
            this._dateControlToAdapter.Add(dateEdit, adapter);
        }
        
        /// <summary>
        /// Метод, который подписывает переданный ДатоВводящий контрол (их можно получить через функцию <see cref="GetAllDateEdit"/>) на то, чтобы данный класс его перерисовывал
        /// </summary>
        /// <param name="dateEdit">Контрол, который будет перерисовываться</param>
        /// <returns></returns>
        public void AddDateControl(DateNavigator dateEdit)
        {
            var adapter = new DateNavigatorDrawAdapter(dateEdit);
            Subscribe(adapter);
            this._dateControlToAdapter.Add(dateEdit, adapter);
        }

        /// <summary>
        /// Метод, который отписывает переданный ДатоВводящий контрол (их можно получить через функцию <see cref="GetAllDateEdit"/>). То есть класс больше не будет рисовать переданный контрол.
        /// </summary>
        public void RemoveDateControl(DateEdit dateEdit)
        {
            RemoveAdapterByDateControl(dateEdit);
        }

        /// <summary>
        /// Метод, который отписывает переданный ДатоВводящий контрол (их можно получить через функцию <see cref="GetAllDateEdit"/>). То есть класс больше не будет рисовать переданный контрол.
        /// </summary>
        public void RemoveDateControl(RepositoryItemDateEdit dateEdit)
        {
            RemoveAdapterByDateControl(dateEdit);
        }

        /// <summary>
        /// Метод, который отписывает переданный ДатоВводящий контрол (их можно получить через функцию <see cref="GetAllDateEdit"/>). То есть класс больше не будет рисовать переданный контрол.
        /// </summary>
        public void RemoveDateControl(DateNavigator dateEdit)
        {
            RemoveAdapterByDateControl(dateEdit);
        }

        /// <summary>
        /// Метод, который отписывает все Переданные ДатоВводящие контролы. То есть вся функциональность данного класса перестает действовать.
        /// </summary>
        public void ClearControls()
        {
            // Unhooks every adapter from both this drawer and its control before the map is
            // cleared.
            foreach (KeyValuePair<object, IDrawableAdapter> pair in this._dateControlToAdapter)
            {
                ClearDrawableDateControl(pair.Value);
            }

            this._dateControlToAdapter.Clear();
        }

        /// <summary>
        /// Disposing only unhooks the controls. The drawer can take new controls afterwards.
        /// </summary>
        public void Dispose()
        {
            this.ClearControls();
        }

        private void RemoveAdapterByDateControl(object dateEdit)
        {
            IDrawableAdapter adapter;
            // Removing a control that was never added does nothing.
            if (!this._dateControlToAdapter.TryGetValue(dateEdit, out adapter))
                return;
            this.ClearDrawableDateControl(adapter);
            this._dateControlToAdapter.Remove(dateEdit);
        }

        private void Subscribe(IDrawableAdapter dateControl)
        {
            dateControl.DrawItem += this.DrawItem;
        }

        /// <summary>
        /// Highlight fill and today frame are drawn in every calendar view. Day numbers are drawn
        /// only in the month view, where the event is marked handled so the default drawing does
        /// not paint over them.
        /// </summary>
        private void DrawItem(object sender, CustomDrawDayNumberCellEventArgs e)
        {
            if (e.Highlighted)
            {
                Brush highlightedBrush = e.Cache.GetSolidBrush(this._highlightedColor);
                e.Cache.FillRectangle(highlightedBrush, e.Bounds);
            }

            if (e.Today)
            {
                Pen todayRectPen = e.Cache.GetPen(this._todayRectColor);
                e.Cache.DrawRectangle(todayRectPen, e.Bounds);
            }

            if (e.View == DateEditCalendarViewType.MonthInfo)
            {
                // Selected days are drawn bold. A temporary font is created for each cell and
                // disposed after drawing.
                using (Font font = new Font(this._font ?? SystemFonts.DefaultFont, e.Selected ? FontStyle.Bold : FontStyle.Regular))
                {
                    bool isРабочийDay = this.рабочийКалендарь.IsРабочийДень(e.Date);
                    Color color;
                    if (e.Inactive)
                    {
                        // Inactive days from neighbouring months use the paler colours, but still
                        // tell working days from holidays.
                        color = isРабочийDay ? this._weekdayInactiveForeColor : this._holidayInactiveForeColor;
                    }
                    else
                    {
                        color = isРабочийDay ? this._weekdayForeColor : this._holidayForeColor;
                    }
                    // Day numbers are right-aligned inside the content bounds.
                    e.Cache.DrawString(e.Date.Day.ToString(), font, color, e.ContentBounds, new StringFormat() { Alignment = StringAlignment.Far });
                }

                e.Handled = true;
            }
        }

        private void ClearDrawableDateControl(IDrawableAdapter drawableDateControl)
        {
            drawableDateControl.DrawItem -= this.DrawItem;
            drawableDateControl.Dispose();
        }
    }
}
