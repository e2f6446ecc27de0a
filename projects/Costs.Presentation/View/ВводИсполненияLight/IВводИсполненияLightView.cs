/*
 * Declares the execution entry view. It extends the execution document mapping, is an
 * IWin32Window, and implements ISynchronizeInvoke so calls can be marshalled onto its thread. It
 * holds sub-views for payment and delivery fields and a list of ИсполнениеИзФайла entries that can
 * be read by index, by selection or all at once. It also provides visibility switches for its
 * panels, a document preview, validation display and a modal dialog. UI actions return as events,
 * including file picking through SelectFilesEventHandler and grid row focus through a DevExpress
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.View.ВводИсполненияLight
{
    public interface IВводИсполненияLightView : IДокументОбИсполненииLightMappingView, ISynchronizeInvoke, IWin32Window
    {
        #region Свойства

        Mirivex.UICommon.IDataSource<Domain.Закупки.Закупка> Закупка { get; }

        #endregion Свойства

        #region Свойства представления

        IДокументОбОплатеLightEditView ОплатаMappingView { get; }

        IДокументОПоставкеLightMappingView ПоставкаMappingView { get; }

        /// <summary>
        /// GetSelectedИсполнение takes a режимБезФайла flag as an argument, while SetРежимБезФайла
        /// sets the view's mode separately.
        /// </summary>
        ИсполнениеИзФайла GetSelectedИсполнение(bool режимБезФайла);
        ИсполнениеИзФайла GetИсполнение(int index);
        List<ИсполнениеИзФайла> GetВсеИсполнения();
        /// <summary>
        /// Entries marked for deletion are fetched through their own method, apart from
        /// GetВсеИсполнения.
        /// </summary>
        List<ИсполнениеИзФайла> GetВсеОтмеченныеДляУдаленияИсполнения();
        void SelectИсполнение(ИсполнениеИзФайла исполнение);

        /// <summary>
        /// Отображает или убирает панель о том что идет распознавание
        /// </summary>
        void ShowИдетРаспознавание(bool идет);

        void SetСвойстваОплатыVisible(bool visible);

        void SetСвойстваПоставкиVisible(bool visible);

        void SetКонтрактVisible(bool visible);

        void SetДокументVisible(bool visible);

        void SetУказатьПолнуюПоставкуVisible(bool visible);

        void SetSendToEisEnabled(bool enabled);

        void SetРежимБезФайла(bool безФайла);

        void ResetСпособРасчетаНДС();

        /// <summary>
        /// Отображает в вью првеью документа
        /// </summary>
        Boolean Preview(string fileName);

        Image GetPreviewScreenshot();

        void RefreshGrid();

        /// <summary>
        /// Validation is drawn on the form from a ValidationResult and can be hidden again.
        /// IsContinueBecauseWarnings returns a bool for the case where only warnings are present.
        /// </summary>
        void ShowValidationOnForm(ValidationResult validation);
        void HideValidationOnForm();
        void ShowValidationPanel();
        Boolean IsContinueBecauseWarnings();

        #endregion Свойства представления

        #region IMapping

        // Если хотя бы несколько Полей форм ссылается на одно Объекст - отдавать IDataSource<Объект>
        // Если Форма == Объект, то IDataSource<>

        #endregion IMapping

        #region Доступ к визуальным компонентам

        ТипДокументаОбИсполнении? SelectedТипИсполнения { get; set; }

        DialogResult ShowDialog();

        /// <summary>
        /// Close takes a DialogResult, pairing with the modal ShowDialog above it.
        /// </summary>
        void Close(DialogResult dialogResult);

        #endregion Доступ к визуальным компонентам

        #region Открытые контейнеры в свойствах (new Stack)

        #endregion Открытые контейнеры в свойствах (new Stack)

        #region Методы без аргументов, которые можно вызвать из const подсистемы

        #endregion Методы без аргументов, которые можно вызвать из const подсистемы

        #region События методов UI

        event EventHandler Load;

        event EventHandler OkClick;

        event System.ComponentModel.CancelEventHandler CloseClick;

        event EventHandler SendToEisClick;

        event EventHandler ScanPageClick;

        event SelectFilesEventHandler AddFileFromDisk;

        event DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler SelectionChanged;

        event EventHandler SelectedRowТипИсполненияChanged;

        event EventHandler DeleteFromTableClicked;

        event EventHandler DeleteSeveralFromTableClicked;

        event EventHandler NeedRefresh;
        event EventHandler ПолнаяПоставкаClick;

        #endregion События методов UI
    }

    /// <summary>
    /// The delegate behind AddFileFromDisk, with SelectFilesEventArgs as its payload.
    /// </summary>
    public delegate void SelectFilesEventHandler(object sender, SelectFilesEventArgs e);
}
