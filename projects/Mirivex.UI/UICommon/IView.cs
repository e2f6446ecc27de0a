/*
 * Window contract that combines ISynchronizeInvoke for cross-thread calls, IWin32Window so it can
 * own dialogs, and disposal; it is shown in a tab or modally.
 */
using System.ComponentModel;
using System;
using System.Windows.Forms;


namespace Mirivex.UICommon
{
    public interface IView: ISynchronizeInvoke,  IWin32Window, IDisposable
    {
        bool IsModal { get; }
        void ShowInTab();
        void Close();

        DialogResult ShowModal(bool notDispose = false);
        string Title { get; set; }

        event EventHandler Closed;
        event EventHandler Shown;
        event FormClosingEventHandler FormClosing;
    }
}
