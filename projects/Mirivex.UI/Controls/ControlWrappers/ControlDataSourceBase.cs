/*
 * Base for data sources bound to one or more WinForms controls, adding error-icon display and
 * visibility gating on top of DataSourceBase. The constructor hooks Validating on each control, so
 * leaving a control calls ShowUserValidationResult. That method reads ValueState and
 * ValueStateWarning from the subclass and sets an error or warning on every control. A visibility
 * callback, when set, makes hidden sources skip error display, and subclasses also use it to
 * report a default value. ResetToDefault delegates to the subclass's ResetControl and then clears
 * the icons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
    /// <summary>
    /// Базовый класс для загонки в DataSource любого контрола
    /// Во всех запихнутых в DataSource контролах будет отображатся ошибка валидации.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class ControlDataSourceBase<T> : DataSourceBase<T>, IDisposable, IEnableDataSource
    {
        private readonly IList<Control> controls;

        public bool Enabled {
          // Only the first control in the list is read or set.
          get { return controls?.FirstOrDefault()?.Enabled ?? true; }
          set
          {
            var control = controls?.FirstOrDefault();
            if (control != null) control.Enabled = value;
          }
        }

        /// <summary>
        /// Если true то ошибки будут отображется программой как неврожденные предупреждения
        /// </summary>
        public bool DisplayValidationErrorsAsWarnings = false;

        private readonly IErrorProvider errorProvider;
        protected Func<bool> isVisible;

        public void SetVisibilityInfo(Func<bool> isVisible)
        {
            this.isVisible = isVisible;
        }

        public void AddVisibilityInfo(Func<bool> isVisible)
        {
            var previous = this.isVisible;
            // Combines with logical AND: if either callback reports hidden, the source counts as
            // hidden; e.g. true from one and false from the other gives false.
            this.isVisible = previous == null ? isVisible : () => previous() && isVisible();
        }

        public bool? GetVisibilityInfo()
        {
            // Null means no callback was registered.
            return this.isVisible?.Invoke();
        }

        /// <summary>
        /// Код, который устанавливает контролу значение по-умолчанию.
        /// </summary>
        public abstract void ResetControl();

        protected ControlDataSourceBase(Control control, IErrorProvider errorProvider = null) : 
          this(new List<Control>{ control }, errorProvider)
        {
        }

        protected ControlDataSourceBase(IList<Control> controls, IErrorProvider errorProvider = null)
        {
            if (controls == null)
                throw new ArgumentNullException("controls");

            if (!controls.Any())
                throw new ArgumentException("controls list is empty");

            this.controls = controls;

            // Without an explicit provider, one is created for the first control and shared by all
            // of them.
            this.errorProvider = errorProvider ?? ErrorProviderFactory.Create(controls.First());

            foreach (var control in controls)
            {
                control.Validating += control_Validating;
                // Icons sit to the left of each control.
                this.errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
            }
        }

        public override void ResetToDefault()
        {
            ResetControl();
            foreach (var control in controls)
            {
                errorProvider.SetError(control, null, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
            }
        }

        private void control_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ShowUserValidationResult();  
        }

        public override void ShowUserValidationResult()
        {
          // A hidden source returns before touching the icons, so any error shown earlier stays on
          // screen.
          if (this.isVisible?.Invoke() == false)
          {
            return;
          }

          var valueState = ValueState;
          var valueWarning = ValueStateWarning;
            foreach (var control in controls)
            {
              DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType;
              string message;
                // Priority per control: disabled clears, then error, then warning, then clear. By
                // default ValueStateWarning equals ValueState, so only subclasses that override it
                // produce warnings.
                if (!control.Enabled)
                {
                    message = null;
                    errorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                }
                else if (!valueState.IsValid)
                {
                    message = valueState.ErrorMessage;
                    errorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                }
                else if (!valueWarning.IsValid)
                {
                    message = valueWarning.ErrorMessage;
                    errorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                }
                else
                {
                    message = null;
                    errorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                }

                errorProvider.SetError(control, message, errorType);                
            }

            if (!valueState.IsValid  || !valueWarning.IsValid)
            {
                // ControlHelper.OpenTabsContainsControl is called with the first control only when
                // there is an error or warning.
                ControlHelper.OpenTabsContainsControl(controls.First());
            }
        }


        public void SetError(bool critical, string errorText)
        {
            // Sets the text on every control directly, bypassing ValueState; critical maps to
            // Critical, otherwise Warning. It stays until ClearError, ResetToDefault or the next
            // ShowUserValidationResult replaces it.
            var errorType = critical
                ? DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical
                : DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;

            foreach (var control in controls)
            {
                errorProvider.SetError(control, errorText, errorType);
            }
        }

        public void ClearError()
        {
            foreach (var control in controls)
            {
                errorProvider.SetError(control, null, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
            }
        }

        private DevExpress.XtraEditors.DXErrorProvider.ErrorType GetErrorType()
        {
            if (DisplayValidationErrorsAsWarnings)
                return DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            return DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
        }

        public virtual void Dispose()
        {
            // Only the error provider is released; the Validating handlers stay attached.
            errorProvider.Dispose();
        }
    }
}
