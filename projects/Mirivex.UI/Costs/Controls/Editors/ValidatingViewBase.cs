/*
 * A modal editing form whose layout is built in code: InitializeComponent creates a main content
 * panel, an errors panel that starts hidden, and a bottom strip that holds the OK/Cancel control.
 * The constructor then turns the child controls' clicks into the form's own signals. OK and Cancel
 * go to FireOkClicked and FireCancelClicked, and the two errors-header buttons raise
 * RevalidateClicked and CloseValidationsClicked. SetErrors only fills the list; showing or hiding
 * the panel is a separate call, so the caller decides when it appears.
 */
namespace Costs.Controls.Editors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Costs.Domain.СообщенияВалидации;
    using DevExpress.XtraEditors;
    using Mirivex.Clr.Standard;
    using Mirivex.UICommon;

    /// <summary>
    /// Модальная форма редактирования с панелью ошибок валидации и кнопками ОК/Отмена.
    /// Наследники кладут своё содержимое в <see cref="panelControlMainContent"/>, а дополнительные
    /// элементы нижней строки — в <see cref="panelControlExtraBottom"/> (слева от кнопок).
    /// </summary>
    public class ValidatingViewBase : EditorViewBase, IEditorViewOk, IValidatingView
    {
        /// <summary>
        /// Docked Fill, so it takes whatever space the bottom strip and the errors panel leave.
        /// </summary>
        protected PanelControl panelControlMainContent;
        /// <summary>
        /// Fills the part of the bottom strip to the left of the OK/Cancel control.
        /// </summary>
        protected PanelControl panelControlExtraBottom;

        private PanelControl panelControlBottom;
        private OkSaveCancel okSaveCancel;
        private PanelControl panelControlErrors;
        private LabelControl labelControlErrorsTitle;
        private SimpleButton simpleButtonRevalidate;
        private SimpleButton simpleButtonCloseErrors;
        private ListBox listBoxErrors;

        public ValidatingViewBase()
        {
            // The handlers are wired after InitializeComponent because the controls it creates are
            // null until then.
            InitializeComponent();
            okSaveCancel.OkClicked += (a, b) => FireOkClicked();
            okSaveCancel.CancelClicked += (a, b) => FireCancelClicked();
            // With no subscriber a click does nothing.
            simpleButtonRevalidate.Click += (a, b) => RevalidateClicked?.Invoke(this, EventArgs.Empty);
            simpleButtonCloseErrors.Click += (a, b) => CloseValidationsClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Панель ошибок и кнопка ОК этой формы</summary>
        public IValidatingView ValidatingView => this;

        /// <summary>Надпись на кнопке ОК</summary>
        public string OkText
        {
            get { return okSaveCancel.OkText; }
            set { okSaveCancel.OkText = value; }
        }

        public OkSignEnum OkSign
        {
            get { return okSaveCancel.OkSign; }
            set { okSaveCancel.OkSign = value; }
        }

        public bool OkEnabled
        {
            get { return okSaveCancel.OKEnabled; }
            set { okSaveCancel.OKEnabled = value; }
        }

        /// <summary>
        /// WinForms reports Visible as false while any parent is hidden, so this reads false before
        /// the form is shown, even after ShowErrorsPane.
        /// </summary>
        public bool IsErrorPanelShown => panelControlErrors.Visible;

        public bool RefreshButtonVisible
        {
            get { return simpleButtonRevalidate.Visible; }
            set { simpleButtonRevalidate.Visible = value; }
        }

        public event EventHandler RevalidateClicked;

        public event EventHandler CloseValidationsClicked;

        public void HideErrorsPane()
        {
            panelControlErrors.Visible = false;
        }

        public void ShowErrorsPane()
        {
            panelControlErrors.Visible = true;
        }

        /// <summary>Ошибки выводятся первыми, затем предупреждения</summary>
        public void SetErrors(ErrorsEventArgs errors)
        {
            // A null argument, null Results, null entries or entries with null Items give no lines
            // and no exception.
            var items = new List<ValidationResult.ValidationResultItem>();
            if (errors?.ValidationResults?.Results != null)
            {
                items.AddRange(errors.ValidationResults.Results.Where(x => x?.Items != null).SelectMany(x => x.Items));
            }
            // OrderBy is stable, so errors and non-errors each keep their original order. For
            // example, [warning W1, error E1, warning W2] shows as E1, W1, W2.
            var lines = items
                .OrderBy(x => x.ErrorType == ValidationResult.ErrorType.Error ? 0 : 1)
                .Select(x => x.Message)
                .ToList();
            // Entity failures are appended after the sorted lines without sorting. Entity "Order
            // 5" with the message "No date" gives "Order 5: No date".
            if (errors?.FailsResult != null)
            {
                foreach (var entityResult in errors.FailsResult.EntitiesValidationResults)
                {
                    foreach (var item in entityResult.ValidationResult?.Items ?? new List<ValidationResult.ValidationResultItem>())
                    {
                        lines.Add(entityResult.Entity + ": " + item.Message);
                    }
                }
            }
            // A null or empty title falls back to the default heading.
            labelControlErrorsTitle.Text = string.IsNullOrEmpty(errors?.Title) ? "Ошибки и предупреждения" : errors.Title;
            listBoxErrors.BeginUpdate();
            listBoxErrors.Items.Clear();
            foreach (var line in lines)
            {
                // A null message is added as an empty string because a list box does not accept
                // null items.
                listBoxErrors.Items.Add(line ?? "");
            }
            listBoxErrors.EndUpdate();
        }

        public void ClearErrors()
        {
            // The title and the panel's visibility stay as they are.
            listBoxErrors.Items.Clear();
        }

        /// <summary>
        /// Docking runs from the last-added control to the first. The bottom strip, added last,
        /// claims the bottom edge first, the errors panel docks just above it, and the main content
        /// fills the rest. In the strip, okSaveCancel takes the right edge and the extra panel
        /// fills what is left. In the errors header, Close sits at the far right with Refresh to
        /// its left. The list fills the space under the header.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControlMainContent = new PanelControl();
            this.panelControlExtraBottom = new PanelControl();
            this.panelControlBottom = new PanelControl();
            this.okSaveCancel = new OkSaveCancel();
            this.panelControlErrors = new PanelControl();
            this.labelControlErrorsTitle = new LabelControl();
            this.simpleButtonRevalidate = new SimpleButton();
            this.simpleButtonCloseErrors = new SimpleButton();
            this.listBoxErrors = new ListBox();
            this.SuspendLayout();
            // 
            // panelControlMainContent
            // 
            this.panelControlMainContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlMainContent.Dock = DockStyle.Fill;
            this.panelControlMainContent.Name = "panelControlMainContent";
            // 
            // panelControlExtraBottom
            // 
            this.panelControlExtraBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlExtraBottom.Dock = DockStyle.Fill;
            this.panelControlExtraBottom.Name = "panelControlExtraBottom";
            // 
            // okSaveCancel
            // 
            this.okSaveCancel.Dock = DockStyle.Right;
            this.okSaveCancel.Name = "okSaveCancel";
            // 
            // panelControlBottom
            // 
            this.panelControlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlBottom.Controls.Add(this.panelControlExtraBottom);
            this.panelControlBottom.Controls.Add(this.okSaveCancel);
            this.panelControlBottom.Dock = DockStyle.Bottom;
            this.panelControlBottom.Height = 64;
            this.panelControlBottom.Name = "panelControlBottom";
            // 
            // simpleButtonRevalidate
            // 
            this.simpleButtonRevalidate.Dock = DockStyle.Right;
            this.simpleButtonRevalidate.Name = "simpleButtonRevalidate";
            this.simpleButtonRevalidate.Text = "Обновить";
            this.simpleButtonRevalidate.Visible = false;
            // 
            // simpleButtonCloseErrors
            // 
            this.simpleButtonCloseErrors.Dock = DockStyle.Right;
            this.simpleButtonCloseErrors.Name = "simpleButtonCloseErrors";
            this.simpleButtonCloseErrors.Text = "Закрыть";
            // 
            // labelControlErrorsTitle
            // 
            this.labelControlErrorsTitle.Dock = DockStyle.Fill;
            this.labelControlErrorsTitle.Name = "labelControlErrorsTitle";
            this.labelControlErrorsTitle.Text = "Ошибки и предупреждения";
            // 
            // listBoxErrors
            // 
            this.listBoxErrors.Dock = DockStyle.Fill;
            this.listBoxErrors.HorizontalScrollbar = true;
            this.listBoxErrors.Name = "listBoxErrors";
            // 
            // panelControlErrors
            // 
            var errorsHeader = new Panel { Dock = DockStyle.Top, Height = 26 };
            errorsHeader.Controls.Add(this.labelControlErrorsTitle);
            errorsHeader.Controls.Add(this.simpleButtonRevalidate);
            errorsHeader.Controls.Add(this.simpleButtonCloseErrors);
            this.panelControlErrors.Controls.Add(this.listBoxErrors);
            this.panelControlErrors.Controls.Add(errorsHeader);
            this.panelControlErrors.Dock = DockStyle.Bottom;
            this.panelControlErrors.Height = 150;
            this.panelControlErrors.Name = "panelControlErrors";
            this.panelControlErrors.Visible = false;
            // 
            // ValidatingViewBase
            // 
            this.Controls.Add(this.panelControlMainContent);
            this.Controls.Add(this.panelControlErrors);
            this.Controls.Add(this.panelControlBottom);
            this.KeyPreview = true;
            this.Name = "ValidatingViewBase";
            this.ResumeLayout(false);
        }
    }
}
