/*
 * Exposes a non-nullable DateTime Дата and a string Текст as data sources.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IПользовательскоеУведомлениеMappingView
    {
        IDataSource<DateTime> Дата { get; }
        IDataSource<string> Текст { get; }
    }
}
