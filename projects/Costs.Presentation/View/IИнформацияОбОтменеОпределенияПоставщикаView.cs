/*
 * A view opened by ShowDialogView with the attached files, returning a selection result. It also
 * exposes an Описание source, the change basis control, an OkClicked event and CloseView.
 */
using System;
using System.Collections.Generic;

namespace Costs.Presentation.View
{
    public interface IИнформацияОбОтменеОпределенияПоставщикаView : Mirivex.UICommon.IView
    {
        Mirivex.UICommon.IDataSource<string> Описание { get; }

        Controls.IОснованиеВнесенияИзмененийИзвещенияControl ОснованиеВнесенияИзмененийView { get; }

        event EventHandler OkClicked;

        void CloseView();

        Forms.Закупки.ОтправкаВЕис.Извещение.ИнформацияОбОтменеОпределенияПоставщикаSelectionResult ShowDialogView(ICollection<Domain.ПрикрепленныйФайлВЗакупке> прикрепленныеФайлы);
    }
}
