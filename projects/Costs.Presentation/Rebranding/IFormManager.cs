/*
 * Registers presenters, optionally with a caller presenter, and returns a T. It finds presenters
 * by id, tries to activate an existing one by PresenterId, and raises document switching and shown
 * events.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.Rebranding
{
    public interface IFormManager
    {
        T Register<T>(T presenter, IPresenter callerPresenter = null) where T : IPresenter;
        IPresenter FindPresenterById(object presenterId);
        event EventHandler DocumentSwitched;
        event EventHandler UserSwitchesDocument;
        event EventHandler DocumentShown;

        IPresenter TryActivateExistingPresenter(PresenterId presenterId);
    }
}
