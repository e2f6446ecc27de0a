/*
 * Drives a login window. The constructor subscribes to the view's OK and Exit events, and Run
 * shows the view with ShowInTaskbar on. An OK click asks the token service for a token and keeps
 * it in LoadedToken. On success the view closes; on a null token it shows an error and stays open.
 */
using System;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Presentation.View;

namespace Costs.Presentation.Presenters
{
    public class LoginUserPresenter
    {
        private readonly LoginUserView loginUserView;
        private readonly ITokenService tokenService;

        public LoginUserPresenter(LoginUserView loginUserView, ITokenService tokenService)
        {
            this.loginUserView = loginUserView;
            this.tokenService = tokenService;
            this.loginUserView.ExitButtonClicked += loginUserViewExitButtonClicked;
            this.loginUserView.OkButtonClicked += loginUserViewOkButtonClicked;
        }

        private void loginUserViewOkButtonClicked(string login, string password)
        {
            // LoadedToken is overwritten on every attempt, so a failed try sets it back to null
            // even after an earlier value.
            LoadedToken = tokenService.GetToken(login, password);
            if (LoadedToken == null)
            {
                loginUserView.ShowErrorLoginMessage();        
		   }
            else
            {
                loginUserView.Close();
            }
        }

        private void loginUserViewExitButtonClicked(object sender, EventArgs e)
        {
            loginUserView.Close();
        }

        public string LoadedToken { get; private set; }

        public void Run()
        {
            loginUserView.ShowInTaskbar = true;
            loginUserView.ShowModal(false);
	}
    }
}
