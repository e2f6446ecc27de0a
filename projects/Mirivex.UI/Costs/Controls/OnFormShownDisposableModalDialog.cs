using Mirivex.Controls.Config;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Costs.Controls {
    /// <summary>
    /// Компонент, который показывает диалоговое сообщение [только 1 раз] после отображение дочерней формы. Но в дизайнере компонент не работает
    /// </summary>
    public class OnFormShownDisposableModalDialog<T> : Component, IConfigurable
        where T : Form, new() {
        private Form parentForm;
        /// <summary>
        /// Признак того, что на данную форму [хоть раз] перешли и данное диалоговое сообщение было [уже] отображено
        /// </summary>
        private bool modalDialogDismissed;
        private IContainer components;

        /// <summary>
        /// Имя компонента для хранения свойств [события закрытия диалога, например, в файле-конфиг]
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Форма, после загрузки которой [Form.Shown] появится модальное диалоговое окно.
        /// </summary>
        public Form ParentForm {
            get {
                return parentForm;
            }

            // Each assignment adds another Shown handler and never removes the old one; the value
            // must not be null.
            set {
                parentForm = value;
                parentForm.Shown += ParentForm_Shown;
            }
        }

        public OnFormShownDisposableModalDialog() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
        }

        /// <summary>
        /// The flag is set only after the dialog closes, so the dialog is shown once per instance
        /// unless config restores the flag.
        /// </summary>
        private void ParentForm_Shown(object sender, EventArgs e) {
            if (!DesignMode && !modalDialogDismissed) {
                // A new T is created for each showing and disposed when the modal dialog returns.
                using (var newForm = new T()) {
                    newForm.ShowDialog();
                    modalDialogDismissed = true;
                }
            }
        }

        /// <summary>
        /// The setting key is Name plus a suffix, so instances on one form need distinct names; a
        /// value that is not "True" or "False" makes bool.Parse throw.
        /// </summary>
        public void ApplyFromConfig(FormConfig config) {
            var attrName = Name + "_modalDialogDismissed";
            var configAttribute = config.Attributes.FirstOrDefault(a => a.Name == attrName);
            if (configAttribute != null) {
                modalDialogDismissed = bool.Parse(configAttribute.Value);
            }
        }

        /// <summary>
        /// Adds the attribute the first time and overwrites it later, so the config holds one entry
        /// per key.
        /// </summary>
        public void WriteToConfig(FormConfig config) {
            var atrrName = Name + "_modalDialogDismissed";
            var attrValue = modalDialogDismissed.ToString();

            var existingConfigAttribute = config.Attributes.FirstOrDefault(a => a.Name == atrrName);
            if (existingConfigAttribute == null) {
                config.Attributes.Add(new ConfigAttribute(atrrName) { Value = attrValue });
            }
            else {
                existingConfigAttribute.Value = attrValue;
            }
        }
    }
}
