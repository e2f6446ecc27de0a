using System.Collections.Generic;
using JetBrains.Annotations;
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.Server.ОтчетыСмп
{
    // Калькулятор данных по СМП
    // Здесь вся бизнес-логика расчета показателей по отчету СМП

    // До 31 марта 2025
    public class СМПDataCalculatorДо2025 : СМПDataCalculator
    {
    #region Public

        #region Ctor
        /// <summary>
        /// Calculator for reports up to 31 March 2025: it applies no exclusions on top of the base
        /// selection.
        /// </summary>
        public СМПDataCalculatorДо2025([NotNull] Заказчик заказчик, int год, IList<Закупка> закупкиДляАнализа)
            : base(заказчик, год, закупкиДляАнализа)
        { }
        #endregion
        #endregion

    #region Protected
        protected override IEnumerable<Закупка> ЗакупкиУСМПInternal()
        {
            // Returns the base selection unchanged.
            return ЗакупкиУСМП();
        }
    #endregion
    }
}
