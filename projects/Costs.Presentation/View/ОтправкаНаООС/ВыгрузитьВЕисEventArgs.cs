using System;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    /// <summary>
    /// EventArgs для события возникающего при изменении текущего действия выполняемого на представлении
    /// выгрузки в ЕИС.
    /// </summary>
    public class ВыгрузитьВЕисActionChangedEventArgs : ВыгрузитьВЕисEventArgs
    {
        #region Конструкторы.

        /// <summary>
        /// Public-конструктор.
        /// </summary>
        /// <param name="prevAction">Предыдущее значение действия.</param>
        /// <param name="action">Значение действия.</param>
        public ВыгрузитьВЕисActionChangedEventArgs(Costs.Presentation.Licensing.ВыгрузитьВЕисAction prevAction, Costs.Presentation.Licensing.ВыгрузитьВЕисAction action)
            : base(action)
        {
            // The base constructor has already stored the new action. Only the previous value is
            // kept here, so subscribers can compare the two without tracking state themselves. It
            // is fixed for the life of the event data.
            this.PrevAction = prevAction;
        }

        #endregion Конструкторы.

        #region Свойства.

        /// <summary>
        /// Предыдущее значение действия.
        /// </summary>
        public Costs.Presentation.Licensing.ВыгрузитьВЕисAction PrevAction { get; private set; }

        #endregion Свойства.
    }

    /// <summary>
    /// EventArgs для событий связанных с выгрузкой в ЕИС.
    /// </summary>
    public class ВыгрузитьВЕисEventArgs : EventArgs
    {
        #region Конструкторы.

        /// <summary>
        /// Public-конструктор.
        /// </summary>
        /// <param name="action">Выполняемое действие.</param>
        public ВыгрузитьВЕисEventArgs(Costs.Presentation.Licensing.ВыгрузитьВЕисAction action)
        {
            // Action has a private setter, so it never changes after construction.
            // SelectedИнформацияОбИсполнении is settable by anyone and stays null until a sender
            // or handler assigns it.
            this.Action = action;
        }

        #endregion Конструкторы.

        #region Свойства.

        /// <summary>
        /// Выполняемое действие на представлении.
        /// </summary>
        public Costs.Presentation.Licensing.ВыгрузитьВЕисAction Action { get; private set; }

        /// <summary>
        /// Выбранная информация об исполнении.
        /// </summary>
        public Costs.Domain.Контракты.ИнформацияОбИсполнении SelectedИнформацияОбИсполнении { get; set; }

        #endregion Свойства.
    }
}
