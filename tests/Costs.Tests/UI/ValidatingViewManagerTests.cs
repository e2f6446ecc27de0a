/*
 * Tests the editor validation flow with stubs. ValidatingViewManager runs over a recording
 * IValidatingView and a debouncer that fires at once. MappedEditViewEditor runs over a form whose
 * ShowModal clicks OK itself. The first test follows a save that returns a warning, is confirmed,
 * and then gets an error. The second follows OK with an empty required field, a revalidation once
 * the field is filled, and a second OK that closes.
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
        /// <summary>
        /// Keeps whatever the manager sets, so the test can read the OK sign, the OK state, the
        /// error pane and the errors afterwards. ClickOk raises OkClicked as the button would.
        /// </summary>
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
        /// Subscribe keeps the action and ignores the delay, and SendEvent runs it at once, so any
        /// debounced revalidation happens synchronously inside the call that triggers it.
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

        // a plain editor form: OK is clicked as soon as it is shown, and it reports how it was closed
        private sealed class EditorForm : System.Windows.Forms.Form, IEditorViewOk
        {
            public System.Windows.Forms.DialogResult Result { get; private set; }
            public bool ErrorsReported { get; private set; }
            public event EventHandler OkClicked;
            public event EventHandler CancelClicked { add { } remove { } }
            /// <summary>
            /// Only records the result; the form itself is never closed.
            /// </summary>
            public void CloseDialog(System.Windows.Forms.DialogResult dialogResult) => Result = dialogResult;
            public bool OkEnabled { get; set; }
            public void ShowEditor(EditorMode editorMode) { }
            /// <summary>
            /// Answers true, as a user who agrees to continue despite warnings.
            /// </summary>
            public bool IsContinueBecauseWarnings(string caption = "Предупреждения") => true;
            public void InformAboutErrors() => ErrorsReported = true;
            public bool IsModal => true;
            public void ShowInTab() { }
            /// <summary>
            /// Raises OkClicked synchronously and then returns whatever CloseDialog recorded, or
            /// None when it was never called.
            /// </summary>
            public System.Windows.Forms.DialogResult ShowModal(bool notDispose = false) { OkClicked?.Invoke(this, EventArgs.Empty); return Result; }
            public string Title { get => Text; set => Text = value; }
        }

        /// <summary>
        /// A mapper that binds nothing and always reports its data source as valid, so only the
        /// save delegate decides the outcome.
        /// </summary>
        private sealed class Mapper : global::Mirivex.Presentation.Mapping.IUIMapper
        {
            public event EventHandler DataSourceValueChanged { add { } remove { } }
            public event EventHandler DataSourceValueSet { add { } remove { } }
            public void FillDataSource(object obj) { }
            public void FillObject(object obj) { }
            public void ShowUserValidationResult() { }
            public bool IsDataSourceValid => true;
            public global::Mirivex.Presentation.Mapping.IUIMapper SetVisibility(IDataSource dataSource, Func<bool> isVisible, object valueWhenHidden) => this;
        }

        [Fact]
        public void Warnings_confirmed_but_the_save_refused_keeps_the_editor_open()
        {
            // The editor depends on GlobalFormObjects.SyncContext, so one is created only when no
            // earlier code has set it.
            GlobalFormObjects.SyncContext = GlobalFormObjects.SyncContext ?? new System.Windows.Forms.WindowsFormsSynchronizationContext(); // the main window sets it on load
            using (var view = new EditorForm())
            {
                // the first save stops at a warning; confirmed, the save is refused by the server
                var editor = new MappedEditViewEditor<Card>(view, new Mapper(), null,
                    (model, ignoreWarnings, dryRun) => ignoreWarnings
                        ? new ValidationResult().AddError("Запись изменена другим пользователем")
                        : new ValidationResult().AddWarning("Наименование совпадает с другой записью"));

                var saved = editor.Edit(new Card { Наименование = "Бумага офисная" }, EditorMode.Edit);

                Assert.Null(saved);
                // The dialog must not have been closed with OK.
                Assert.NotEqual(System.Windows.Forms.DialogResult.OK, view.Result);
                Assert.True(view.ErrorsReported);
            }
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

            // The model builder fails on the empty name, so the OK click must open the error pane,
            // show the Error sign and disable OK without raising CloseRequest.
            view.ClickOk();

            Assert.True(view.IsErrorPanelShown);
            Assert.Equal(OkSignEnum.Error, view.OkSign);
            Assert.False(view.OkEnabled);
            Assert.NotNull(view.Errors?.ValidationResults);
            Assert.Equal(0, closed);

            // editing revalidates while the pane is open; once filled, OK closes the card
            card.Наименование = "Бумага офисная";
            // DataChanged revalidates through the debouncer stub, so the sign and the OK state are
            // already updated on the next line.
            manager.DataChanged();
            Assert.Equal(OkSignEnum.OK, view.OkSign);
            Assert.True(view.OkEnabled);
            view.ClickOk();
            Assert.Equal(1, closed);
        }
    }
}
