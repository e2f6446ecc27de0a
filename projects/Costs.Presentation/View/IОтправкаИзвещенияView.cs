/*
 * A dialog opened with all files and a changes flag, returning a bool. It exposes a number, a
 * description and the change basis control, accepts extra files through AddFileItem, and returns
 * the checked files from GetSelectedFiles.
 */
using System;
using System.Collections.Generic;

namespace Costs.Presentation.View
{
    public interface IОтправкаИзвещенияView
    {
        Mirivex.UICommon.IDataSource<int> Number { get; }
        
        Mirivex.UICommon.IDataSource<string> Описание { get; }

        Controls.IОснованиеВнесенияИзмененийИзвещенияControl ОснованиеВнесенияИзмененийView { get; }

        bool ShowDialogView(IEnumerable<Domain.ПрикрепленныйФайлВЗакупке> allFiles, bool changes);
        ICollection<Domain.ПрикрепленныйФайлВЗакупке> GetSelectedFiles();

        event EventHandler OnAddFile;
        /// <summary>
        /// OkClicked is a plain Action, unlike OnAddFile, so its handlers receive no sender or
        /// arguments.
        /// </summary>
        event Action OkClicked;

        void AddFileItem(Domain.ПрикрепленныйФайлВЗакупке file);
        void CloseDialogView();
    }
}
