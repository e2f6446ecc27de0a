/*
 * Binds a delivery document's type, an optional signing date and a collection of
 * ОбъемПоставленногоТовараLight rows, each through an IDataSource.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.View
{
    public interface IДокументОПоставкеLightMappingView
    {
        IDataSource<Domain.ReadonlyСправочники.ТипДокументаИсполненияКонтракта> ТипДокумента { get; }

        IDataSource<DateTime?> ДатаПодписанияПоставки { get; }

        IDataSource<ICollection<ОбъемПоставленногоТовараLight>> ОбъемПоставленногоТовара { get; }
    }
}
