/*
 * Tests ValidatingViewManager against a stub view and a synchronous debouncer. Pressing OK with a
 * blank name should show the error pane, set the OK sign to Error and disable OK without closing.
 * After the name is filled and DataChanged is called, OK should be enabled again, and a second
 * press should raise CloseRequest. The manager receives a builder that reports the blank name and
 * a save delegate that counts real saves.
 */
using System;
using Costs.Controls;
using Costs.Controls.Editors;
using Costs.Controls.Utilities;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;
using Xunit;

namespace Costs.Tests.UI
{
    public class ValidatingViewManagerTests
    {
        private sealed class View : IValidatingView
        {
            public OkSignEnum OkSign { get; set; }
            public bool OkEnabled { get; set; } = true;
            public bool IsErrorPanelShown { get; private set; }
            public bool RefreshButtonVisible { get; set; }
            public ErrorsEventArgs Errors { get; private set; }
            public event EventHandler OkClicked;
            public event EventHandler CancelClicked;
            public event EventHandler RevalidateClicked;
            public event EventHandler CloseValidationsClicked;
            public void HideErrorsPane() => IsErrorPanelShown = false;
            public void ShowErrorsPane() => IsErrorPanelShown = true;
            public void SetErrors(ErrorsEventArgs errors) => Errors = errors;
            public void ClearErrors() => Errors = null;
            public void ClickOk() => OkClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Keeps only the last subscribed action and runs it at once from SendEvent, so debounced
        /// work happens synchronously in the test. Subscribe returns null instead of a disposable.
        /// </summary>
        private sealed class Debouncer : IWinformsDebouncer
        {
            private Action<EventArgs> action;
            public void SendEvent(EventArgs args) => action?.Invoke(args);
            public IDisposable Subscribe(Action<EventArgs> action, TimeSpan delay) { this.action = action; return null; }
        }

        private sealed class Card
        {
            public string Наименование { get; set; }
        }

        [Fact]
        public void OkWithEmptyRequiredField_ShowsErrorAndBlocksOk_FilledFieldCloses()
        {
            var card = new Card();
            var view = new View();
            var saved = 0;
            var manager = new ValidatingViewManager<Card>(view,
                vr =>
                {
                    // For a blank name the builder records an error against Наименование at index
                    // 0 and returns null instead of the card.
                    if (string.IsNullOrWhiteSpace(card.Наименование))
                    {
                        vr.AddError(0, nameof(Card.Наименование), "Не заполнено поле «Наименование»");
                        return null;
                    }
                    return card;
                },
                (model, ignoreWarnings, dryRun) => { if (!dryRun) saved++; return new ValidationResult(); },
                new Debouncer());
            var closed = 0;
            manager.CloseRequest += (s, e) => closed++;

            view.ClickOk();

            Assert.True(view.IsErrorPanelShown);
            Assert.Equal(OkSignEnum.Error, view.OkSign);
            Assert.False(view.OkEnabled);
            Assert.NotNull(view.Errors?.ValidationResults);
            // The error keeps the card open.
            Assert.Equal(0, closed);

            // editing revalidates while the pane is open; once filled, OK closes the card
            card.Наименование = "Бумага офисная";
            manager.DataChanged();
            // The OK sign and button recover from DataChanged alone, with no further click.
            Assert.Equal(OkSignEnum.OK, view.OkSign);
            Assert.True(view.OkEnabled);
            view.ClickOk();
            Assert.Equal(1, closed);
        }
    }
}
