using Mirivex.Clr;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Controls
{
    /// <summary>
    /// Изменяемые глобальные объекты для аналитических таблиц
    /// </summary>
    public static class AnalyticsGridGlobalObjects
    {
        /// <summary>
        /// Позволяет создавать печатаемый документ в приложении. Должен быть реализован в каждом отдельном приложении, в котором используются аналитические таблицы. см. <see cref="IReportCreatorUi"/>
        /// </summary>
        public static System.Func<IReportCreatorUi> ReportCreatorUi { get; set; }

        /// <summary>
        /// Возможность задать объект ведения логов в приложении. Если не задан, то используется объект по умолчанию, в котором все методы пустые.
        /// </summary>
        public static System.Func<ILog> Log { get; set; } = () => new DummyLogger();

        public static System.Func<Mirivex.Excel.Domain.SimpleGenerator.IУпрощенныйОтчетGenerator> CreateУпрощенныйОтчетGenerator { get; set; }
    }
}
