/*
 * Declares a control with three observable bool activators that switch between kinds of change
 * basis, and data sources holding the details for each kind. The court group uses a nullable
 * DateTime. The controlling-body group uses non-nullable DateTime fields, so those always carry
 * some date. A second pair of activators splits the controlling-body case into one field set for a
 * prescription absent from the register and one for a prescription present in it.
 */
using System;

namespace Costs.Presentation.View.Controls
{
    public interface IОснованиеВнесенияИзмененийИзвещенияControl
    {
        Mirivex.UICommon.IObservableValueSource<bool> ИзмененияПоРешениюЗаказчикаActivator { get; }
        Mirivex.UICommon.IObservableValueSource<bool> ИзмененияПоРешениюСудаActivator { get; }
        Mirivex.UICommon.IObservableValueSource<bool> ИзмененияПредписаниюОрганаКонтроляActivator { get; }

        //Решение суда

        Mirivex.UICommon.IDataSource<string> НаименованиеСудебногоОргана { get; }
        Mirivex.UICommon.IDataSource<string> НаименованиеДокументаСудебногоРешения { get; }
        Mirivex.UICommon.IDataSource<string> НомерДокументаСудебногоРешения { get; }
        Mirivex.UICommon.IDataSource<DateTime?> ДатаДокументаСудебногоРешения { get; }

        // Решение контролирующего органа

        Mirivex.UICommon.IObservableValueSource<bool> ПредписанияНетВРеестреActivator { get; }

        Mirivex.UICommon.IDataSource<string> НаименованиеКонтролирующегоОргана { get; }
        Mirivex.UICommon.IDataSource<Domain.Изменения.AuthorityType> ВидКонтролирующегоОргана { get; }
        Mirivex.UICommon.IDataSource<string> НаименованиеДокумента { get; }
        Mirivex.UICommon.IDataSource<string> НомерДокумента { get; }
        Mirivex.UICommon.IDataSource<DateTime> ДатаДокумента { get; }

        Mirivex.UICommon.IObservableValueSource<bool> ПредписаниеЕстьВРеестреActivator { get; }

        Mirivex.UICommon.IDataSource<string> НомерРезультатаКонтроля { get; }
        Mirivex.UICommon.IDataSource<string> НомерПредписания { get; }
        Mirivex.UICommon.IDataSource<DateTime> ДатаРешения { get; }
    }
}
