/*
 * Declares a presenter and its view for checking specifications for OKPD2 compatibility. The
 * presenter can run on its own or on a given list of specifications, either modal or not. The view
 * raises the report and calculation events, exposes the specifications and a flag as data sources,
 * and shows the check results.
 */
using Costs.Domain;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.СовместимостьОКПД2
{
    public interface IСовместимостьОКПД2Presenter
    {
        void Run();
        /// <summary>
        /// isModal selects whether the view is run as a modal window.
        /// </summary>
        void Run(List<СпецификацияПозицииНацРежим> спецификации, bool isModal);
    }

    public interface IСовместимостьОКПД2View : IView, ISynchronizeInvoke, IWin32Window
    {
        event Action СформироватьОтчетClicked;
        event EventHandler Load;
        event EventHandler РассчитатьНмцкClicked;

        void SetModal(bool isModal);
        void SetРасчетНмцкEnabled(bool enabled);
        void SetРасчетНмцкЗаголовокКнопки(string caption);

        IDataSource<IList<СпецификацияПозицииНацРежим>> Спецификации { get; }
        IDataSource<bool> ПоНацПроекту { get; }
        void SetРезультатыПроверки(List<СпецификацияПозицииНацРежим> result);

        void SetПереченьПостановленийToolTip(IEnumerable<string> переченьПостановлений);
    }
}
