/*
 * Settings types: a login delegate taking login and password, the settings view's two tabs, and a
 * view that extends IНастройки with OK and Load events, OkEnabled, ShowView and CloseView.
 */
using Costs.Controls;
using Costs.Infrastructure.Настройки;
using Mirivex.Presentation;
using System;

namespace Costs.Presentation.Presenters
{
    public delegate void UserLoginHandler(string login, string password);

    public enum НастройкиViewTab
    {
        ОбщиеНастройки,
        Сеть
    }

    public interface IНастройкиView : Costs.Настройки.IНастройки
    {
        event EventHandler OkClicked;
        event EventHandler Load;
        bool OkEnabled { get; set; }

        void ShowView();
        void CloseView();
    }
}
