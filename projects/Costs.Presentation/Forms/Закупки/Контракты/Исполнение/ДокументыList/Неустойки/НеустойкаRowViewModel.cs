/*
 * Supplies one row of the execution documents list for a penalty document. Each display column is
 * read on demand from the wrapped penalty entity. CreateCopy builds a new row around a copy of
 * that entity, with the same execution record, stage flag and caption.
 */
using Costs.Domain.Контракты.Исполнение;
using System;
using Costs.Domain.Контракты;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Неустойки
{
    class НеустойкаRowViewModel : ДокументИсполненияRowViewModel
    {
        readonly string _этапCaption;



        Неустойка Неустойка => (Неустойка) Entity;



        public НеустойкаRowViewModel( ИнформацияОбИсполнении информацияОбИсполнении, Неустойка entity, bool многоЭтапов,
            string этапCaption )
            : base( информацияОбИсполнении, entity, многоЭтапов, этапCaption )
        {
            // Kept so that CreateCopy can pass the same caption to the new row.
            _этапCaption = этапCaption;
        }



        public override ДокументИсполненияRowViewModel CreateCopy()
        {
            var entity = (Неустойка) Entity;
            return new НеустойкаRowViewModel( ИнформацияОбИсполнении, Неустойка.CreateCopy(), МногоЭтапов, _этапCaption );
        }



        public override string ТипИсполнения => Неустойка.GetТипДокументаCaption();
        public override string НазваниеДокумента => Неустойка.GetНазваниеДокумента();
        /// <summary>
        /// Null when the penalty has no accrual part.
        /// </summary>
        public override string Примечание => Неустойка.Начисление?.Примечание;
        public override string НомерДокумента => Неустойка.GetНомерДокумента();
        public override DateTime? ДатаДокумента => Неустойка.GetДата();
        public override int КоличествоФайлов => Неустойка.Файлы.Count;
    }
}
