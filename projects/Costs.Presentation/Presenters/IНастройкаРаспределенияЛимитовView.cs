/*
 * Dialog for the СпособРаспределенияЛимитов setting: it reads and writes the chosen method, raises
 * OK, and takes a write-only ShowРекламаЛимитов flag.
 */
using Costs.Domain.Лимиты;
using System;
using System.Windows.Forms;

namespace Costs.Presentation.Presenters
{
    public interface IНастройкаРаспределенияЛимитовView
    {
        СпособРаспределенияЛимитов СпособРаспределенияЛимитов { get; set; }        
        event EventHandler OkClicked;
        bool ShowРекламаЛимитов { set; }
        void ShowView();
        void CloseView();
    }
}
