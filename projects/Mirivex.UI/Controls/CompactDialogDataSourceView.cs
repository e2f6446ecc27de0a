using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mirivex.Controls;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace Mirivex.Controls
{
    /// <summary>
    /// Представление <see cref="IDialogDataSourceView"/>, состоит из полей надписи и
    /// кнопки "Изменить…" для отображения набора поля, если включена возможность множественного выбора
    /// </summary>
    public partial class CompactDialogDataSourceView : DevExpress.XtraEditors.XtraUserControl, IDialogDataSourceView
    {
        /// <summary>
        /// The no-op initial handler allows EditClicked to be raised without a null check.
        /// </summary>
        [Browsable(true)]
        public event System.EventHandler EditClicked = (a, b) => { };

        /// <summary>
        /// Конструктор
        /// </summary>
        public CompactDialogDataSourceView()
        {
            InitializeComponent();
            simpleButtonEdit.Click += (sender, args) => EditClicked(this, args);
        }

        /// <summary>
        /// Текст в поле
        /// </summary>
        [Browsable(true), Category("Appearance"), DefaultValue(null)]
        public string Description
        {
            get { return labelControl.Text; }
            set { labelControl.Text = value; }
        }

        /// <summary>
        /// Настраивает дополнительную кнопку
        /// </summary>
        /// <param name="caption">Заголовок</param>
        /// <param name="image">Изображение</param>
        public void SetupExtraButton1(string caption, Image image = null)
        {
            simpleButtonExtraButton1.Text = caption;
            simpleButtonExtraButton1.Image = image;
        }

        /// <summary>
        /// Видимость дополнительной кнопки
        /// </summary>
        [Browsable(true), DefaultValue(false)]
        public bool ExtraButton1Visible
        {
            get { return simpleButtonExtraButton1.Visible; }
            set { simpleButtonExtraButton1.Visible = value; }
        }

        /// <summary>
        /// Нажатие на дополнительную кнопку
        /// </summary>
        public event EventHandler ExtraButton1Clicked
        {
            // Subscribers are attached straight to the inner button, so the sender is the button,
            // not this control.
            add { simpleButtonExtraButton1.Click += value; }
            remove { simpleButtonExtraButton1.Click -= value; }
        }

        /// <summary>
        /// Exposes this control to code that works with IDialogDataSourceView.
        /// </summary>
        Control IDialogDataSourceView.GetControl() => this;
    }
}
