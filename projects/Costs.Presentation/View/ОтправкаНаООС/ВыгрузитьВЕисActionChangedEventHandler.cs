/*
 * An event signature taking a sender and ВыгрузитьВЕисActionChangedEventArgs.
 */
using System;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    public delegate void ВыгрузитьВЕисActionChangedEventHandler(Object sender, ВыгрузитьВЕисActionChangedEventArgs args);
}
