/*
 * View for the competitive-procedures calculator. It lists calculator providers as choices behind
 * the bindable СпособРазмещения, shows rows of stage view models and can clear them, and raises
 * events for apply, row change and refresh.
 */
using Mirivex.UICommon;
using System;
using Mirivex.Controls;
using System.Collections.Generic;

namespace Costs.Tools.Калькуляторы
{
    public interface IКонкурентныеПроцедурыView : IView
    {
        event EventHandler ApplyClicked;
        event ObjectHandler<КонкурентныеПроцедурыStageViewModel> СтрокаChanged;
        event EventHandler RefreshClick;

        IDataSource<IКонкурентныеПроцедурыCalculatorProvider> СпособРазмещения { get; }

        void AddСтрока(КонкурентныеПроцедурыStageViewModel строка);
        void FillСпособРазмещения(IList<IКонкурентныеПроцедурыCalculatorProvider> calculators);

        void SetLookupMode(bool lookupMode);
        bool IsLookupMode();
        void ClearList();

        void UpdateRowData();
    }
}
