namespace Costs.Controls.Editors
{
    using System;
    using Mirivex.UICommon;

    /// <summary>Контроллер формы с отображением ошибок валидации и кнопкой сохранения</summary>
    public interface IValidatingView
    {
        /// <summary>Свойство, определяющее состояние кнопки ОК</summary>
        OkSignEnum OkSign { get; set; }

        /// <summary>Свойство, определяющее состояние кнопки ОК</summary>
        bool OkEnabled { get; set; }

        /// <summary>Свойство, определяющее видимость панели с отображением ошибок валидации</summary>
        bool IsErrorPanelShown { get; }

        /// <summary>Свойство, определяющие видимость кнопки "Обновить"</summary>
        bool RefreshButtonVisible { get; set; }

        /// <summary>
        ///     Перегружать обязательно
        ///     Событие при вызове которого будет валидация и если все нки то сохранение происходить согласно кейсу
        /// </summary>
        event EventHandler OkClicked;

        /// <summary>
        ///     Событие при вызове которого будет закрываться форма без сохранения
        /// </summary>
        event EventHandler CancelClicked;

        /// <summary>
        ///     Событие обновления данных и валидации
        /// </summary>
        event EventHandler RevalidateClicked;

        /// <summary>
        ///     Событие очистки окна с ошибками
        /// </summary>
        event EventHandler CloseValidationsClicked;

        /// <summary>Скрыть панель с ошибками</summary>
        void HideErrorsPane();

        /// <summary>Отобразить панель с ошибками</summary>
        void ShowErrorsPane();

        /// <summary>Вывести ошибки</summary>
        /// <param name="errors">ошибки для вывода на форму</param>
        void SetErrors(ErrorsEventArgs errors);

        /// <summary>Очистить панель с ошибками</summary>
        void ClearErrors();
    }
}
