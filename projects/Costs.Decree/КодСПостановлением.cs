using Costs.Decree.Dictionary.Interfaces;
using System;
using System.Collections.Generic;
using static Costs.Decree.Dictionary.КлассификаторStandard;
using static Costs.Decree.Постановления.КодОкпд2;

namespace Costs.Decree
{
    /// <summary>
    /// A classifier code paired with an optional validity period; null bounds leave that side open.
    /// </summary>
    public class КодПостановленияСДатойДействия
    {
        public Постановления.КодОкпд2 Код { get; set; }
        public DateTimeOffset? From { get; set; }
        public DateTimeOffset? To { get; set; }
    }
    public class КодСПостановлением
    {
        #region Поля и свойства

        /// <summary>
        /// Условный код постановления.
        /// </summary>
        public КодПостановления УсловныйКод { get; set; }

        /// <summary>
        /// Имя постановления (например: ПП656)
        /// </summary>
        public string ИмяПостановления { get; set; }

        /// <summary>
        /// Описание постановления. Например: 
        /// «О приостановлении до 1 января 2023 г. действия отдельных положений некоторых актов Правительства Российской Федерации»
        /// </summary>
        public string Комментарий { get; set; }

        /// <summary>
        /// Дата, по которую действует постановление.
        /// </summary>
        public DateTimeOffset? ДействуетПо { get; set; }

        /// <summary>
        /// Дата, с которой действует постановление.
        /// </summary>
        public DateTimeOffset? ДействуетС { get; set; }

        /// <summary>
        /// Значение, которое показывает что данное постановление действует.
        /// </summary>
        public bool Актуален { get; set; }

        /// <summary>
        /// Идентификатор постановления.
        /// </summary>
        public Guid Guid { get; set; }

        #endregion

        /// <summary>Конструктор</summary>
        /// <param name="ИмяПостановления">ПП719</param>
        /// <param name="УсловныйКод">Условный код постановления</param>
        /// <param name="Комментарий">О приостановлении до 1 января 2023 г. действия отдельных положений некоторых актов Правительства Российской Федерации</param>
        public КодСПостановлением(
            string ИмяПостановления,
            КодПостановления УсловныйКод,
            string Комментарий = "")
        {
            // Validity dates, the current flag and the Guid are not set here and keep their
            // defaults until assigned.
            this.ИмяПостановления = ИмяПостановления;
            this.УсловныйКод = УсловныйКод;
            this.Комментарий = Комментарий;
        }
    }
}
