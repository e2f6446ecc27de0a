/*
 * Year and заказчик filter: it exposes both values, can hide the заказчик selector behind a
 * default заказчик, enable or lock the year, set a nullable year, and build a year source with an
 * optional default.
 */
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    public interface IГодЗаказчикFilter
    {
        IFormFilter<int> Год { get; }
        IDataSource<Заказчик> Заказчик { get; }
        void SetЗаказчикVisible();
        void SetЗаказчикHidden(Заказчик defaultЗаказчик);
        void SetГодEnabled(bool enabled);
        void SetГод(int? год);
        IDataSource<int> CreateГодDataSource(int? defaultValue);
    }
}
