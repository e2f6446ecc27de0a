namespace Costs.Controls.Editors
{
    using System;
    using Costs.Controls.Utilities;
    using Costs.Domain.СообщенияВалидации;
    using Mirivex.Clr.Standard;
    using Mirivex.UICommon;

    /// <inheritdoc />
    public class ValidatingViewManager<T>
        where T : class
    {
        /// <summary>Делегат формирующий и валидирующий объект <typeparamref name="T"/> для передачи в функцию сохранения <see cref="_commit"/></summary>
        public delegate T PrepareCommit(ValidationResult vr);

        private readonly IValidatingView _validatingView;
        private readonly PrepareCommit _prepareCommit;
        private readonly CommitHandler<T> _commit;
        private readonly IWinformsDebouncer _debouncer;

        /// <summary>Если ОК</summary>
        public event EventHandler CloseRequest;

        /// <summary>Если отмена</summary>
        public event EventHandler CancelRequest;

        /// <summary>
        /// </summary>
        /// <param name="validatingView">
        /// Вьюшка с отображением ошибок
        /// </param>
        /// <param name="prepareCommit">Делегат формирующий и валидирующий объект <typeparamref name="T"/> для передачи в <paramref name="commit"/></param>
        /// <param name="commit">
        /// Обработчик кнопки сохранить. Если установить <paramref name="commit"/> в null то формирующий обработчик будет внутренним в классе <see cref="ValidatingViewManager{T}"/>
        /// </param>
        /// <param name="debouncer">Таймер задержки перед оповещением подписчиков. Нужен для для возм проверки и получения корректного текущего состояния валидации используемых контролов</param>
        /// <param name="refreshButtonVisible">Флаг видимости кнопки уточнить</param>
        public ValidatingViewManager(IValidatingView validatingView, PrepareCommit prepareCommit, CommitHandler<T> commit, IWinformsDebouncer debouncer, bool refreshButtonVisible = false)
        {
            _validatingView = validatingView;
            _debouncer = debouncer;
            validatingView.RefreshButtonVisible = refreshButtonVisible;

            // The returned subscription is not kept, so it lives as long as the debouncer.
            _debouncer.Subscribe(
                e => Revalidate(),
                TimeSpan.FromMilliseconds(100));

            _validatingView.OkClicked += (a, b) => ValidatingViewOkClicked();

            _validatingView.RevalidateClicked += (a, b) => Revalidate();

            // Closing the pane also resets OkSign to OK, so a pending warning confirmation is
            // dropped.
            _validatingView.CloseValidationsClicked += (a, b) =>
            {
                // очищаем таб портлет с ошибками и закрываем его
                OnNoErrors();
                _validatingView.HideErrorsPane();
            };

            _validatingView.CancelClicked += (a, b) =>
            {
                // Resetting before raising CancelRequest leaves the view in the no-errors state if
                // the form is reused.
                OnNoErrors();
                CancelRequest.InvokeHandler(null, null);
            };

            _prepareCommit = prepareCommit;
            _commit = commit;
        }

        /// <summary>Метод, оповещающий ValidatingViewManager о том, что в форме где ведется валидация,
        /// произошли изменения. При вызове этого метода менеджер посылает себе сообщение через debouncer,
        /// а debouncer по открытию таб-панели с ошибками
        /// обновляет текст ошибок и состояние кнопки ОК
        /// (полезно для подсветки даже тех полей, на которые пользователь еще не попадал, но они не заполнены).</summary>
        public void DataChanged()
        {
            // Edits are revalidated only while the error pane is open; with it hidden, nothing is
            // re-checked until OK is pressed.
            if (!_validatingView.IsErrorPanelShown)
            {
                return;
            }

            // Bursts of edits collapse into one Revalidate about 100 ms after the last one, so a
            // prepare and channel check does not run per keystroke.
            _debouncer.SendEvent(EventArgs.Empty);
        }

        /// <summary>Изменить состояние нижней формы: отобразить предупреждения</summary>
        public void OnWarnings(ValidationResult vr)
        {
            _validatingView.SetErrors(new ErrorsEventArgs { ValidationResults = new CostsValidationResults(vr) });
            _validatingView.ShowErrorsPane();
            _validatingView.OkSign = OkSignEnum.Warning;
            // OK stays enabled for warnings so the user can give the second confirmation.
            _validatingView.OkEnabled = true;
        }

        /// <summary>Изменить состояние нижней формы: отобразить ошибки</summary>
        public void OnErrors(ValidationResult vr)
        {
            // A null result leaves the pane and the OK state unchanged.
            if (vr == null)
            {
                return;
            }

            // Here the pane is shown before errors are set, while OnWarnings sets them first; both
            // end with the same visible state.
            _validatingView.ShowErrorsPane();
            _validatingView.SetErrors(new ErrorsEventArgs { ValidationResults = new CostsValidationResults(vr) });
            _validatingView.OkSign = OkSignEnum.Error;
            _validatingView.OkEnabled = false;
        }

        /// <summary>Изменить состояние нижней формы: ошибок нет</summary>
        public void OnNoErrors()
        {
            _validatingView.ClearErrors();
            _validatingView.OkSign = OkSignEnum.OK;
            _validatingView.OkEnabled = true;
        }

        /// <summary>Повторно провалидировать объект и обновить состояние нижней формы</summary>
        private void Revalidate()
        {
            // создаем объект валидации с вкладки
            var vr = new ValidationResult();
            // A null object means preparation failed, and vr is expected to carry the errors
            // explaining why; the commit handler is then never called.
            var objectForSave = _prepareCommit(vr);
            if (objectForSave == null)
            {
                OnErrors(vr);
                return;
            }

            if (_commit != null)
            {
                // тут запишем ошибки и предупреждения валидации с канала
                vr.AddFromAnotherValidationResult(_commit(objectForSave, false, true));
            }

            if (vr.HasErrors())
            {
                OnErrors(vr);
            }
            else if (vr.HasWarnings())
            {
                OnWarnings(vr);
            }
            else
            {
                OnNoErrors();
            }
        }

        /// <summary>
        /// OK runs a two-step protocol: the first click that yields only warnings shows them and
        /// sets OkSign to Warning; a second click while OkSign is still Warning commits with the
        /// force flag. Any revalidation that changes OkSign resets this, so the user must confirm
        /// the current warnings, not stale ones.
        /// </summary>
        private void ValidatingViewOkClicked()
        {
            // 1. Создать объект и провалидировать
            // Контрол OkClicked вызывается только по кнопку ОК
            var vr = new ValidationResult();
            var objectForSave = _prepareCommit(vr);
            if (objectForSave == null)
            {
                OnErrors(vr);
                return;
            }

            if (_commit != null)
            {
                // 2. Сохранить в БД
                // Результат c канала
                var woWarnHaveError = vr.HasWarnings();
                // The third commit argument is true when local preparation already produced
                // warnings; Revalidate always passes true here, so the channel is asked for its
                // checks without saving.
                vr.AddFromAnotherValidationResult(_commit(objectForSave, false, woWarnHaveError));
            }

            if (!vr.HasErrorsOrWarnings())
            {
                // 4. Выбранный документ сохранится в БД и мы выйдем из документа
                CloseRequest.InvokeHandler(null, null);
            }
            else if (vr.HasErrors())
            {
                OnErrors(vr);
            }
            else if (_validatingView.OkSign != OkSignEnum.Warning)
            {
                OnWarnings(vr);
            }
            else
            {
                // With _commit null this branch closes without any save call, because
                // validationResult stays null.
                var validationResult = _commit?.Invoke(objectForSave, true, false);
                // Only errors block the forced save; warnings returned by it are ignored and the
                // form closes.
                if (validationResult?.HasErrors() == true)
                {
                    OnErrors(validationResult);
                }
                else
                {
                    CloseRequest.InvokeHandler(null, null);
                }
            }
        }
    }
}
