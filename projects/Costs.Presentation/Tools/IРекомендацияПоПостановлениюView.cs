/*
 * View that shows one РекомендацияПоПостановлению, raises LinkClicked for links, and can hide its
 * data when empty.
 */
using System;
using Mirivex.UICommon;
using Costs.Decree.Models;

namespace Costs.Tools
{
    public interface IРекомендацияПоПостановлениюView : IView
    {
        event EventHandler<LinkEventArgs> LinkClicked;

        void SetData(РекомендацияПоПостановлению рекомендация);

        void HideDataIfEmpty();
    }
}
