/*
 * Serves as the group key for a grid. ToString builds the group caption. Equals and GetHashCode
 * merge keys that wrap the same record instance. CompareTo orders groups by stage start date, then
 * execution number, then creation date, then caption. The two constructor flags affect only the
 * caption.
 */
using System;
using Costs.Domain.Контракты;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    /// <summary>
    /// Group key of the execution documents grid: the documents of one execution record
    /// (ИнформацияОбИсполнении) fall into one group whose row shows this object's text.
    /// </summary>
    internal class ИИRowViewModel : IComparable<ИИRowViewModel>, IComparable
    {
        /// <summary>
        /// Only when this is true and the caption is non-empty is the stage caption put in front of
        /// the text.
        /// </summary>
        private readonly bool _многоЭтапов;
        private readonly string _этапCaption;

        public ИИRowViewModel(ИнформацияОбИсполнении информацияОбИсполнении, bool многоЭтапов, string этапCaption)
        {
            ИнформацияОбИсполнении = информацияОбИсполнении;
            _многоЭтапов = многоЭтапов;
            _этапCaption = этапCaption;
        }

        public ИнформацияОбИсполнении ИнформацияОбИсполнении { get; set; }

        public override string ToString()
        {
            var и = ИнформацияОбИсполнении;
            if (и == null)
                return "Информация об исполнении";
            // With number 2 and registry number R, on a stage captioned "Этап 1", this gives "Этап
            // 1. Информация об исполнении № 2 (R)".
            string text = "Информация об исполнении";
            if (и.НомерИсполненияВРамкахЭтапа.HasValue)
                text += " № " + и.НомерИсполненияВРамкахЭтапа.Value;
            if (!string.IsNullOrEmpty(и.РеестровыйНомерСведений))
                text += " (" + и.РеестровыйНомерСведений + ")";
            if (и.ДатаСозданияСведений.HasValue)
                text += " от " + и.ДатаСозданияСведений.Value.ToString("dd.MM.yyyy");
            if (_многоЭтапов && !string.IsNullOrEmpty(_этапCaption))
                text = _этапCaption + ". " + text;
            return text;
        }

        /// <summary>Text of the menu item that moves a document into this group.</summary>
        public string GroupMoveTitle() => ToString();

        // one group per execution record, whatever row it was built for
        public override bool Equals(object obj) => obj is ИИRowViewModel other && ReferenceEquals(other.ИнформацияОбИсполнении, ИнформацияОбИсполнении);

        /// <summary>
        /// A null record hashes to 0. This matches Equals, under which two keys with null records
        /// are equal.
        /// </summary>
        public override int GetHashCode() => ИнформацияОбИсполнении == null ? 0 : ИнформацияОбИсполнении.GetHashCode();

        public int CompareTo(ИИRowViewModel other)
        {
            // Every key sorts after null.
            if (other == null) return 1;
            if (Equals(other)) return 0;
            // Nullable.Compare puts a missing value before any present one, so records without a
            // stage start date come first.
            int r = Nullable.Compare(ИнформацияОбИсполнении?.ЭтапStartDate, other.ИнформацияОбИсполнении?.ЭтапStartDate);
            if (r == 0) r = Nullable.Compare(ИнформацияОбИсполнении?.НомерИсполненияВРамкахЭтапа, other.ИнформацияОбИсполнении?.НомерИсполненияВРамкахЭтапа);
            if (r == 0) r = Nullable.Compare(ИнформацияОбИсполнении?.ДатаСозданияСведений, other.ИнформацияОбИсполнении?.ДатаСозданияСведений);
            // The ordinal caption comparison breaks ties between different records. It still
            // returns 0 if their captions are identical.
            return r != 0 ? r : string.CompareOrdinal(ToString(), other.ToString());
        }

        /// <summary>
        /// An object of another type becomes null in the cast, so this key sorts after it.
        /// </summary>
        int IComparable.CompareTo(object obj) => CompareTo(obj as ИИRowViewModel);
    }
}
