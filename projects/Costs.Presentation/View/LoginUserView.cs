using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Controls;

namespace Costs.Presentation.View
{
    /// <summary>
    /// The sign-in dialog shown at start when the server asks for a user: login (the last one used is filled in),
    /// password, "Войти" and "Выход". The presenter checks the pair and closes the dialog on success.
    /// </summary>
    public class LoginUserView : BaseView
    {
        private readonly TextEdit loginEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit passwordEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly LabelControl errorLabel = new LabelControl { Dock = DockStyle.Top, Visible = false };
        private readonly SimpleButton okButton = new SimpleButton { Text = "Войти", Width = 100 };
        private readonly SimpleButton exitButton = new SimpleButton { Text = "Выход", Width = 100 };

        /// <summary>Raised with the typed login and password when the user presses "Войти".</summary>
        public event Action<string, string> OkButtonClicked;

        public event EventHandler ExitButtonClicked;

        public LoginUserView(string lastLogin)
        {
            Name = "LoginUserView";
            Text = "Вход в программу";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 170);
            NotResizeFromConfig = true;

            passwordEdit.Properties.PasswordChar = '*';
            loginEdit.Text = lastLogin ?? "";

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            buttons.Controls.Add(exitButton);
            buttons.Controls.Add(okButton);

            Controls.Add(errorLabel);
            Controls.Add(passwordEdit);
            Controls.Add(new LabelControl { Text = "Пароль", Dock = DockStyle.Top });
            Controls.Add(loginEdit);
            Controls.Add(new LabelControl { Text = "Пользователь", Dock = DockStyle.Top });
            Controls.Add(buttons);

            AcceptButton = okButton;
            okButton.Click += (s, e) => OkButtonClicked?.Invoke(loginEdit.Text, passwordEdit.Text);
            exitButton.Click += (s, e) => ExitButtonClicked?.Invoke(this, EventArgs.Empty);
            Shown += (s, e) => (string.IsNullOrEmpty(loginEdit.Text) ? loginEdit : passwordEdit).Focus();
        }

        /// <summary>Tells the user the pair was not accepted and clears the password for another try.</summary>
        public void ShowErrorLoginMessage()
        {
            errorLabel.Text = "Неверное имя пользователя или пароль";
            errorLabel.ForeColor = Color.Red;
            errorLabel.Visible = true;
            passwordEdit.Text = "";
            passwordEdit.Focus();
        }
    }
}
