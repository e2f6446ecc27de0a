/*
 * Provides a base editor dialog with an OK/Cancel strip docked along the bottom, whose clicks, and
 * the Escape key, are passed on as the OkClicked and CancelClicked events. When shown, the dialog
 * focuses the top-left selectable control. AutoShowDialog wraps any control in a fresh instance
 * that closes with OK or Cancel on those events. The remaining public methods show modal message
 * boxes owned by this form and report the user's choice. Subclasses can clear the protected flag
 * to skip the unsaved-changes confirmation. InitializeComponent runs first in the constructor,
 * because everything else relies on okCancelControl already being created and wired.
 */
using DevExpress.LookAndFeel;
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
    public class EditorAggView : XtraForm
    {
        IContainer components = null;
        PanelControl buttonPanel;
        OkCancelControl okCancelControl;

        /// <summary>
        /// Event for OK button.
        /// </summary>
        public event EventHandler OkClicked;

        /// <summary>
        /// Event for Cancel button.
        /// </summary>
        public event EventHandler CancelClicked;

        /// <summary>
        /// When false, ПодтвердитьВыходБезИзменений returns true without asking, so callers proceed
        /// as if the user had confirmed leaving without saving.
        /// </summary>
        protected bool ПредупреждатьОпотереВведенныхДанных = true;

        protected EditorAggView()
        {
            // The button strip and its event wiring must exist before the form is positioned or
            // shown.
            InitializeComponent();

            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        #region Диалоги

        public void CloseDialog(DialogResult dialogResult)
        {
            // DialogResult is set before Close so that ShowDialog returns this value to the
            // caller.
            DialogResult = dialogResult;
            Close();
        }

        /// <summary>
        /// Является общим методом для диалогов комментариев, смозданных с помощью дизайнера.
        /// </summary>
        /// <param name="control">Контрол, который находится внутри(содержит) в форму</param>
        /// <param name="title">Заголовок диалога</param>
        /// <param name="size">Размер диалога</param>
        /// <returns></returns>
        public static DialogResult AutoShowDialog(Control control, string title, Size size)
        {
            // Disposing the form after ShowDialog returns also disposes its child controls,
            // including the control passed in, because it becomes a child below.
            using (var dialog = new EditorAggView())
            {
                // control необходимо сделать дочерним контролом(вложить) в диалоговое окно.
                control.Parent = dialog;
                // Docking lays out controls from the back of the z-order to the front. The control
                // is brought to the front so it is docked last and fills only the space left above
                // the bottom-docked buttonPanel.
                control.BringToFront();
                control.Dock = DockStyle.Fill;
                dialog.Text = title;
                dialog.Size = size;

                // This handler runs before OnOk, because окButton_Click raises the event first, so
                // the dialog is already closing when OnOk is called.
                dialog.OkClicked += (sender, args) =>
                {
                    dialog.DialogResult = DialogResult.OK;
                    dialog.Close();
                };

                dialog.CancelClicked += (sender, args) =>
                {
                    dialog.DialogResult = DialogResult.Cancel;
                    dialog.Close();
                };
                // Closing the window through its title bar also returns DialogResult.Cancel, even
                // if neither handler runs.
                return dialog.ShowDialog();
            }
        }

        /// <summary>
        /// With a description, "Invoice 12" and entity "Invoice" give "Invoice 12 (Invoice)".
        /// Without one, the shortened entity name is followed by the mode's description in lower
        /// case.
        /// </summary>
        private string GetTitle(string entityName, EditorMode editorMode, string openedEntityDescription)
        {
            if (openedEntityDescription != null)
            {
                return string.Format("{0} ({1})",
                    ShortNameForTitle(openedEntityDescription), entityName);
            }
            return string.Format("{0} ({1})",
                ShortNameForTitle(entityName), editorMode.GetDescription().ToLower());
        }

        string ShortNameForTitle(string longName)
        {
            // A 55-character name becomes its first 40 characters plus "...", 43 in all. A name of
            // exactly 40 characters is kept whole.
            if (longName.Length > 40)
            {
                return longName.Substring(0, 40) + "...";
            }
            return longName;
        }
        #endregion

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus is moved in OnShown because the controls must be visible to accept it. The
            // designer is skipped so it never changes focus.
            if (DesignMode)
                return;
            SetFocus2FirstControl();
        }

        /// <summary>
        /// Finds the minimum under Cmp in one linear scan. On a tie the earlier control in the list
        /// is kept, because only a strictly greater comparison replaces it. With no selectable
        /// control nothing is focused.
        /// </summary>
        protected virtual void SetFocus2FirstControl()
        {
            var controls = GetActiveControls();
            var comparison = new Cmp();
            var first = controls.FirstOrDefault();
            if (first == null)
                return;
            foreach (var control in controls)
            {
                if (comparison.Compare(first, control) > 0)
                    first = control;
            }
            first.Select();
            first.Focus();
        }

        List<Control> GetActiveControls()
        {
            return GetActiveControls(this);
        }

        /// <summary>
        /// Collects the direct selectable, enabled children first, then recurses into every child,
        /// including containers that cannot be selected themselves.
        /// </summary>
        List<Control> GetActiveControls(Control control)
        {
            var list = new List<Control>();
            foreach (Control c in control.Controls)
                if (c.CanSelect && c.Enabled)
                    list.Add(c);
            foreach (Control c in control.Controls)
                list.AddRange(GetActiveControls(c));
            return list;
        }

        protected virtual string EntityName { get { return null; } }

        protected virtual void OnOk()
        {
        }

        private void окButton_Click(object sender, EventArgs e)
        {
            // Subscribers are notified before the subclass hook OnOk runs.
            if (OkClicked != null)
                OkClicked(sender, e);
            OnOk();
        }

        private void отменитьButton_Click(object sender, EventArgs e)
        {
            // Cancel only raises the event, so with no subscriber the form stays open.
            if (CancelClicked != null)
                CancelClicked(sender, e);
        }

        public void InformAboutErrors()
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(
                this,
                "Исправьте ошибки и попробуйте снова",
                "Обнаружены ошибки",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The default button is Cancel, so pressing Enter does not dismiss the warnings. The
        /// method returns true only for OK.
        /// </summary>
        public bool IsContinueBecauseWarnings(string caption = "Предупреждения")
        {
            return DialogResult.OK == DevExpress.XtraEditors.XtraMessageBox.Show(
                this,
                "Вы хотите проигнорировать предупреждения и продолжить?",
                caption,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button2);
        }

        public void ShowInfo(string infoMessgae)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(
                this,
                infoMessgae,
                "Информация",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        public void ИнформироватьОЗанятостиСущностиДругимПользователем()
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(
                this,
                "Сущность была изменена из другого места. Рекомендуется отменить и повторно провести редактирование.",
                "Сохранение невозможно",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        public void ИнформироватьОТомЧтоСущностьУдалена()
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(
                this,
                "Сущность была удалена из другого места.");
        }

        public bool ПодтвердитьВыходБезИзменений(string customText = null)
        {
            if (!ПредупреждатьОпотереВведенныхДанных)
                return true;
            // Returns true only when the user presses OK. A non-null customText replaces the
            // default message.
            return DevExpress.XtraEditors.XtraMessageBox.Show(
                this,
                customText ?? "Вами были внесены изменения. Нажмите 'OK' чтобы выйти без сохранения изменений.",
                "Отмена изменений",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Запускает/прерывает режим ожидания окончания операции пользователем.
        /// </summary>
        /// <param name="waiting">True - начать ожидание, false - закончить</param>
        public void SetWaitMode(bool waiting)
        {
            Cursor = waiting ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// Сравнивает контролы по их положению на форме (сверху вниз, слева направо)
        /// </summary>
        private class Cmp : IComparer<Control>
        {
            /// <summary>
            /// Orders controls top to bottom, then left to right. For example, (10,50) and (200,50)
            /// share Y, and the smaller X gives -1.
            /// </summary>
            public int Compare(Control a, Control b)
            {
                var la = GetLocation(a);
                var lb = GetLocation(b);

                if (la.Y < lb.Y)
                    return -1;
                if (la.Y > lb.Y)
                    return 1;

                if (la.X < lb.X)
                    return -1;
                if (la.X > lb.X)
                    return 1;
                return 0;
            }

            /// <summary>
            /// Adds each ancestor's Location up to the top-level form. A box at (5,8) in a panel at
            /// (0,30) on a form at (100,100) gives (105,138). The form's offset is the same for all
            /// its controls, so the ordering is unchanged.
            /// </summary>
            private Point GetLocation(Control b)
            {
                var result = b.Location;
                Control bb;
                while ((bb = b.Parent) != null)
                {
                    result.Offset(bb.Location);
                    b = bb;
                }
                return result;
            }
        }

        #region Настройки
        private void EditorView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before the focused control does. Escape raises
            // CancelClicked and marks the key handled so the control does not process it as well.
            if (e.KeyCode == Keys.Escape)
            {   
                if (CancelClicked != null)
                    CancelClicked(sender, e);
                e.Handled = true;
            }
            else 
                e.Handled = false;
        }

        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Only managed components are released here, and only when called from Dispose
                // rather than from the finalizer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 45-pixel panel docked at the bottom, holding the OK/Cancel control
        /// docked right. TabIndex 999 keeps the panel after the content controls in the tab order.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditorAggView));
            this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
            this.okCancelControl = new Mirivex.Controls.OkCancelControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonPanel.Controls.Add(this.okCancelControl);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 221);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(292, 45);
            this.buttonPanel.TabIndex = 999;
            // 
            // okCancelControl
            // 
            this.okCancelControl.AutoSize = true;
            this.okCancelControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.okCancelControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.okCancelControl.Location = new System.Drawing.Point(77, 0);
            this.okCancelControl.MinimumSize = new System.Drawing.Size(215, 42);
            this.okCancelControl.Name = "okCancelControl";
            this.okCancelControl.OkButtonEnabled = true;
            this.okCancelControl.Size = new System.Drawing.Size(215, 45);
            this.okCancelControl.TabIndex = 0;
            this.okCancelControl.OkClicked +=
                new System.EventHandler(this.окButton_Click);
            this.okCancelControl.CancelClicked +=
                new System.EventHandler(this.отменитьButton_Click);
            // 
            // EditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.buttonPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "EditorAggView";
            this.Text = "EditorView";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditorView_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
