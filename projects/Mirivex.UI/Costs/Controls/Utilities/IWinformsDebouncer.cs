namespace Costs.Controls.Utilities
{
    using System;

    /// <summary>Дебоунсер событий для Winforms-проектов</summary>
    public interface IWinformsDebouncer
    {
        /// <summary>Применить дебоунсинг к ЛЮБОМУ сообщению</summary>
        void SendEvent(EventArgs args);

        /// <summary>Подписаться на события с учетом задержки перед выполнением действия</summary>
        /// <param name="action">Действие, выполняемое по окончании отсчета задержки</param>
        /// <param name="delay">Величина задержки</param>
        IDisposable Subscribe(Action<EventArgs> action, TimeSpan delay);
    }
}
