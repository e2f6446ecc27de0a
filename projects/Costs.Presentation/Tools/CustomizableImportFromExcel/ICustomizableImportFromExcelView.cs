/*
 * Contract for the window of the configurable Excel import. Setup hands it the parsed range, the
 * property list, the guess rules and the fixed columns. It raises events as the user picks a file,
 * changes bindings, validates, focuses a record or changes the selection. It returns typed records
 * from its grid: the valid ones, the selected ones, the focused one or all of them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Windows.Forms;
using Mirivex.UICommon;
using Costs.Tools.CustomizableImportFromExcel;
using System.Runtime.CompilerServices;
using Mirivex.CustomizableImportFromExcel;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// IWin32Window lets the view serve as the owner window for other dialogs.
    /// </summary>
    public interface ICustomizableImportFromExcelView : IWin32Window
    {
        event EventHandler<ObjectEventArgs<string>> FileChosen;

        event EventHandler ЗагрузитьClick;

        event EventHandler<UpdateValidationInfoEventArgs> OnValidate;

        event EventHandler FocusedRecordChanged;

        event EventHandler<BindingChangedEventArgs> BindingChanged;

        event EventHandler SelectionChanged;

        event EventHandler DownloadExampleClick;

        DialogResult ShowDialog();

        void Close(DialogResult dialogResult);

        void SetTitle(string title);

        void SetFileName(string fileName);

        void SetЗагрузитьButtonEnabled(bool enabled);

        void Setup(RangeData rangeData, PropertyInfoList infoList, IBindingSettingsGuessRules guessRules, FixedColumns fixedColumns);

        void InvalidateGrid();

        void InvalidateRecord(int recordIndex);

        void Select<T>(Action<RecordActionEventArgs<T>> action) where T : new();

        IList<T> GetValidData<T>() where T : new();
        
        IList<T> GetSelectedData<T>() where T : new();

        IList<T> GetAllData<T>() where T : new();

        T GetFocusedRecord<T>() where T : new();

        /// <summary>
        /// The expression picks a property of T, so callers name it without a string.
        /// </summary>
        bool IsPropertyBinded<T, TProp>(Expression<Func<T, TProp>> member) where T : new();

        bool DownloadExampleVisible { get; set; }
    }
}
