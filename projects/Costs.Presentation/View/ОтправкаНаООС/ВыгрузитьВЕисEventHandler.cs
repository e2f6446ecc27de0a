/*
 * An event signature taking a sender and ВыгрузитьВЕисEventArgs.
 */
using System;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    public delegate void ВыгрузитьВЕисEventHandler(Object sender, ВыгрузитьВЕисEventArgs args);
}
