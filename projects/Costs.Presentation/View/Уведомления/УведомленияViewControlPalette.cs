using System.Collections.Generic;
using System.Drawing;
using Costs.Domain.Контракты;

namespace Costs.Presentation.View.Уведомления
{
    /// <summary>
    /// The colours of the notifications calendar: days with notifications of one type take its colour, days with
    /// several types get a gradient, the selected day is shaded, today is framed, and working days and days off differ
    /// in their text colour. Each notification type has its own marker colour (the shade for a type given none).
    /// </summary>
    public class УведомленияViewControlPalette
    {
        private readonly Dictionary<NotificationType, Color> typeColors = new Dictionary<NotificationType, Color>();

        public Color this[NotificationType type]
        {
            get => typeColors.TryGetValue(type, out var color) ? color : HighlightedColor;
            set => typeColors[type] = value;
        }

        public Color HighlightedColor { get; set; }
        public Color MultiplyTypesGradientStartColor { get; set; }
        public Color MultiplyTypesGradientEndColor { get; set; }
        public Color TodayRectColor { get; set; }
        public Color WeekdayForeColor { get; set; }
        public Color HolidayForeColor { get; set; }

        public static УведомленияViewControlPalette CreateDefault()
        {
            var palette = new УведомленияViewControlPalette
            {
                HighlightedColor = Color.FromArgb(40, Color.Gray),
                MultiplyTypesGradientStartColor = Color.FromArgb(255, 224, 178),
                MultiplyTypesGradientEndColor = Color.FromArgb(187, 222, 251),
                TodayRectColor = Color.OrangeRed,
                WeekdayForeColor = Color.Black,
                HolidayForeColor = Color.Red
            };
            palette[NotificationType.Пользовательское] = Color.FromArgb(255, 224, 178);
            palette[NotificationType.РазместитьИзвещение] = Color.FromArgb(187, 222, 251);
            palette[NotificationType.ОкончаниеЛицензии] = Color.FromArgb(255, 205, 210);
            palette[NotificationType.СрокЗавершенияКонтракта] = Color.FromArgb(200, 230, 201);
            palette[NotificationType.ЭтапПроведения] = Color.FromArgb(225, 190, 231);
            palette[NotificationType.СрокОтчетности] = Color.FromArgb(255, 249, 196);
            palette[NotificationType.Информационное] = Color.FromArgb(207, 216, 220);
            return palette;
        }
    }
}
