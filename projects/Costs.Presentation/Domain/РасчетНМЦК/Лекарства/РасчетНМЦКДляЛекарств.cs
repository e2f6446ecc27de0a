using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
    /// <summary>
    /// Расчет НМЦК для лекарственных препаратов
    /// </summary>
    public class РасчетНМЦКДляЛекарств : IРасчетНМЦКДляЛекарства, IVersionedEntity, IEntity, IValidable, IAggregateRoot, IТочностьРасчетаНМЦК, ICopyFactory<РасчетНМЦКДляЛекарств>
    {
        /// <summary>
        /// Точность НМЦК (знаков после запятой)
        /// </summary>
        public int ЗнаковПослеЗапятойВЦене { get; set; } = 11;

        /// <summary>
        /// Вид расчета (первичный, повторный, заявки)
        /// </summary>
        public ВидРасчетаНмцкДляЛП ВидРасчетаДляЛП { get; set; }

        /// <summary>
        /// Порядковый номер аукциона, для которого производится пересчет. Используется для повторных расчетов и для отображения в гриде
        /// </summary>
        public int ПорядокПовторногоРасчета { get; set; }

        /// <summary>
        /// Вид и порядок для грида
        /// </summary>
        public virtual string ВидИПорядокРасчета
        {
            // Any type other than Первичный is shown as repeated, using ПорядокПовторногоРасчета,
            // for example "2-й повторный".
            get
            {
                if (ВидРасчетаДляЛП == ВидРасчетаНмцкДляЛП.Первичный)
                    return "Первичный";
                return string.Format("{0}-й повторный", ПорядокПовторногоРасчета);
            }
        }

        /// <summary>
        /// Название
        /// </summary>
        public virtual string Название { get; set; }

        /// <summary>
        /// Описание
        /// </summary>
        public virtual string Описание { get; set; }

        /// <summary>
        /// Дата расчета
        /// </summary>
        public virtual DateTime? ДатаРасчета { get; set; }

        /// <summary>
        /// Строки с расчетами
        /// </summary>
        public ICollection<СтрокаРасчетаНМЦКДляЛекарств> Строки { get; set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public РасчетНМЦКДляЛекарств()
        {
            Строки = new List<СтрокаРасчетаНМЦКДляЛекарств>();
        }
        
        /// <summary>
        /// Rows with no НМЦК are skipped. With no rows, the sum is 0, not null.
        /// </summary>
        public decimal? СуммаНМЦК { get { return Строки.Where(x => x.НМЦК.HasValue).Sum(x => x.НМЦК); } }

        /// <summary>
        /// Id
        /// </summary>
        public virtual int Id { get; set; }
        /// <summary>
        /// Version
        /// </summary>
        public virtual int Version { get; set; }

        #region IValidable

        /// <summary>
        /// Осуществляет проверку объекта
        /// </summary>
        /// <returns></returns>
        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();
            if (string.IsNullOrWhiteSpace(Название))
            {
                result.AddError("Название обязательно для заполнения");
            }

            return result;
        }
        #endregion

        #region Object override

        /// <summary>
        /// Название
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Название;
        }

        #endregion

        #region ICopyFactory members

        /// <summary>
        /// Создает копию объекта
        /// </summary>
        /// <returns></returns>
        public virtual РасчетНМЦКДляЛекарств CreateCopy()
        {
            // MemberwiseClone copies every field shallowly, so the row collection is replaced
            // below to keep the copy from sharing rows with the original.
            var copy = (РасчетНМЦКДляЛекарств)MemberwiseClone();

            // Id and Version are reset to zero for the new copy.
            copy.Id = 0;
            copy.Version = 0;

            copy.Строки = Строки.Select(x => x.CreateCopy()).ToList();
            // Each copied row is pointed back at the new parent, so it does not stay attached to
            // the source object.
            foreach (var row in copy.Строки)
            {
                row.Parent = copy;
            }

            return copy;
        }
        #endregion
    }
}
