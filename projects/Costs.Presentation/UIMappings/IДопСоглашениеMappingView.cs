/*
 * Binds Номер, a decimal Сумма, Описание and a non-nullable ДатаЗаключения, plus a nullable
 * ПричинаИзмененияУсловийКонтракта that may be left unset.
 */
using System;
using Costs.Domain.Закупки;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IДопСоглашениеMappingView
    {
        IDataSource<string> Номер { get; }
        IDataSource<decimal> Сумма { get; }
        IDataSource<string> Описание { get; }
        IDataSource<DateTime> ДатаЗаключения { get; }       
        IDataSource<ПричинаИзмененияУсловийКонтракта?> ПричинаИзмененияКонтракта { get; }
    }
}
