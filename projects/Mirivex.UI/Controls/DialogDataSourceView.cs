using DevExpress.XtraEditors;
using Mirivex.Clr;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace Mirivex.Controls
{
    /// <summary>
    /// Простой контрол, отображающий состояние связанного диалога и две кнопки.
    /// Одна – для запуска редактирования, вторая – по умолчанию скрытая.
    /// Предназначен для реализации части сценариев диалогов.
    /// </summary>
    public partial class DialogDataSourceView : XtraUserControl, IDialogDataSourceView
    {
        /// <summary>
        /// Вызывается по нажатию кнопки "Редактировать".
        /// </summary>
        [Browsable(true)]
        public event EventHandler EditClicked = delegate { };

        /// <summary>
        /// Создаёт экземпляр объекта.
        /// </summary>
        public DialogDataSourceView()
        {
            InitializeComponent();

            // The edit event is re-raised with this control as sender rather than the button. It
            // starts with an empty delegate, so raising it needs no null check.
            simpleButtonEdit.Click += (sender, args) => EditClicked(this, args);
        }

        /// <inheritdoc cref="IDialogDataSourceView.Description"/>
        [DefaultValue(null)]
        [Browsable(true), Category("Appearance")]
        public string Description { get => labelControl.Text; set => labelControl.Text = value; }

        /// <summary>
        /// Конфигурирует кнопку в нижней левой части.
        /// </summary>
        /// <param name="caption">Ненулевой заголовок.</param>
        /// <param name="image">Изображение или <see langword="null"/>.</param>
        public void SetupExtraButton1(string caption, Image image = null)
        {
            // The caption is assigned as given; a null image leaves the button with text only.
            simpleButtonExtraButton1.Text = caption;
            simpleButtonExtraButton1.Image = image;
        }

        /// <summary>
        /// Видимость кнопки в нижней левой части.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        public bool ExtraButton1Visible { get => simpleButtonExtraButton1.Visible; set => simpleButtonExtraButton1.Visible = value; }

        /// <summary>
        /// Вызывается по нажатию кнопки в нижней левой части.
        /// </summary>
        public event EventHandler ExtraButton1Clicked
        {
            // Handlers attach straight to the button's Click, so their sender is the button, not
            // this control.
            add => simpleButtonExtraButton1.Click += value;
            remove => simpleButtonExtraButton1.Click -= value;
        }

        /// <summary>
        /// This is reachable only through the interface and hands out the control itself for
        /// hosting.
        /// </summary>
        Control IDialogDataSourceView.GetControl() => this;
    }
}
