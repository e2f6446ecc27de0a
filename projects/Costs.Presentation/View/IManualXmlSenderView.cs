/*
 * Extends that mapping into a disposable modal dialog with an ОтправитьClick event and an Exit
 * that takes a DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Costs.Presentation.View
{
    public interface IManualXmlSenderView : IManualXmlSenderMappingView, IDisposable
    {
        event EventHandler ОтправитьClick;

        void Exit(DialogResult dialogResult);

        DialogResult ShowDialog();
    }
}
