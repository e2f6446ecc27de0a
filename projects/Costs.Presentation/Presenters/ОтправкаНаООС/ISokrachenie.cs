/*
 * Pairs a view and a presenter over lists of СтрокаДляСокращения. The presenter runs the dialog
 * and exposes a СокращениеResult. The view shows the rows, returns result strings and selects one
 * by index.
 */
using System.Collections.Generic;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.ОтправкаНаООС
{
    public interface IСокращениеПользователемView
    {
        bool ShowDialogView(List<СтрокаДляСокращения> несокращенныеСтроки);
        List<СтрокаДляСокращения> GetResultStrings();
        void SetSelectedStringIndex(int index);
    }

    public interface IСокращениеПользователемPresenter
    {
        void RunDialogСократитьСтроки(List<СтрокаДляСокращения> несокращенныеСтроки);
        СокращениеResult Result { get; }
    }
}
