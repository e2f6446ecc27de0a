namespace Costs.Decree.Dictionary
{
    /// <summary>
    /// Причина изменения сведений о лекарственном препарате в контракте (справочник ЕИС).
    /// </summary>
    public class ПричинаИзмененияЛП : ЭлементКлассификатора
    {
        public ПричинаИзмененияЛП()
        {
        }

        public ПричинаИзмененияЛП(string код, string описание, bool mustSpecifyCommentOrRequestNumber)
            : base(код, описание)
        {
            MustSpecifyCommentOrRequestNumber = mustSpecifyCommentOrRequestNumber;
        }

        /// <summary>
        /// The EIS export then needs a comment or a request number with the reason.
        /// </summary>
        public bool MustSpecifyCommentOrRequestNumber { get; set; }

        /// <summary>
        /// The reasons that need a comment are those where another medicine is supplied, so the
        /// EIS export then names the medicine it replaces (drugRef) too.
        /// </summary>
        public bool MustSpecifyDrugRef => MustSpecifyCommentOrRequestNumber;
    }
}
