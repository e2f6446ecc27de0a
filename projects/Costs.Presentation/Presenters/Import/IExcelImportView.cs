/*
 * Declares the Excel import dialog. It reports file and template actions as events and exposes the
 * file path, the start row and the row count as data sources. It also says whether reading should
 * continue to the end of the file.
 */
using Mirivex.UICommon;
using System;
using System.Windows.Forms;

namespace Costs.Presentation.Presenters.Import
{
    public interface IExcelImportView : IView
    {
        event EventHandler BrowseClicked;

        event EventHandler ShowTempalteClicked;
        event EventHandler UseTempalteClicked;
        event EventHandler FileNotSelect;

        IDataSource<string> FilePath { get; }
        IDataSource<int> StartRow { get; }
        IDataSource<int> RowCount { get; }

        bool ToEndFile { get; }

        DialogResult ShowDialog();
    }
}
