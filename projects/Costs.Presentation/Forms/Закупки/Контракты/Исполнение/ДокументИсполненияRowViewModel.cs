/*
 * Base row for the grid of contract execution documents. It holds the execution record, the
 * document entity, the stage mode and the stage caption. Its display columns are virtual and
 * default to null, zero or empty until a subclass overrides them. The execution record and the
 * nested ИИRowViewModel are kept in step through the internal setter. Subclasses supply the type
 * and name texts and the copy used when a row serves as the base for a new one.
 */
using System;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using DevExpress.Utils.Serializing;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    internal abstract class ДокументИсполненияRowViewModel : ICopyFactory<ДокументИсполненияRowViewModel>
    {
        private ИнформацияОбИсполнении _информацияОбИсполнении;
        private readonly string _этапCaption;
        private IEntity _entity;

        public abstract string ТипИсполнения { get; }
        public abstract string НазваниеДокумента { get; }
        public abstract ДокументИсполненияRowViewModel CreateCopy();

        /// <summary>
        /// The execution record and the entity are both required, and null for either throws
        /// ArgumentNullException. A missing SID becomes an empty string, so SIDstring is not null
        /// after construction.
        /// </summary>
        public ДокументИсполненияRowViewModel(ИнформацияОбИсполнении информацияОбИсполнении, IEntity entity, bool многоЭтапов, string этапCaption, long? SID = null)
        {
            Entity = entity ?? throw new ArgumentNullException(nameof(entity));
            _информацияОбИсполнении = информацияОбИсполнении ?? throw new ArgumentNullException(nameof(информацияОбИсполнении));
            ИнформацияОбИсполненииRowModel = new ИИRowViewModel(информацияОбИсполнении, многоЭтапов, этапCaption);
            МногоЭтапов = многоЭтапов;
            _этапCaption = этапCaption;
            SIDstring = SID.HasValue ? SID.ToString() : "";
        }

        public virtual DateTime? ДатаДокумента { get; }
        public virtual string НомерДокумента { get; }
        public virtual string Примечание { get; }
        public virtual int КоличествоФайлов { get; }

        public string ЭтапCaption => _этапCaption;
        public virtual DateTime? ДатаПодписания { get; }

        public virtual String ДокументыОбОплатеЗаПоставку { get; }
        public virtual Decimal? ОплаченоНаСумму { get; }
        public virtual Decimal? ПоставленоНаСумму { get; }
        public virtual Decimal? СуммаКСписанию { get; }

        public DateTime? ДатаПубликацииВЕис => ИнформацияОбИсполнении.ДатаПубликацииСведений;

        public virtual string ИсточникФинансирования { get; }
        public virtual String Статья { get; }
        public virtual String КБК { get; }
            
        public virtual String ОбъемыПоставленногоТовараСтрокой { get; }

        public IEntity Entity
        {
            get => _entity;
            // The entity stays required after construction too: assigning null throws.
            set => _entity = value ?? throw new ArgumentNullException();
        }

        public bool МногоЭтапов { get; set; }
        public string SIDstring { get; set; }

        public ИнформацияОбИсполнении ИнформацияОбИсполнении
        {
            get => _информацияОбИсполнении;
            // Setting a new record also updates the nested row model, so both refer to the same
            // record.
            internal set
            {
                _информацияОбИсполнении = value;
                ИнформацияОбИсполненииRowModel.ИнформацияОбИсполнении = value;
            }
        }

        public ИИRowViewModel ИнформацияОбИсполненииRowModel { get; internal set; }

        /// <summary>
        /// With a date, the title is the type, the quoted name and the date as two-digit day,
        /// two-digit month and four-digit year separated by dots. Without a date, the name is not
        /// quoted.
        /// </summary>
        public string GetTitle()
        {
            
            if (ДатаДокумента != null)
                return $"{ТипИсполнения} \"{НазваниеДокумента}\" от {ДатаДокумента:dd.MM.yyyy}";
            else
            {
                return $"{ТипИсполнения} {НазваниеДокумента}";
            }
        }

        internal string GetGroupMoveTitle()
        {
            return ИнформацияОбИсполненииRowModel.GroupMoveTitle();
        }

        /// <summary>
        /// Joins the entity's runtime type name and its Id, so Id 42 on a type X gives X_42 and
        /// entities of different types with equal Ids stay distinct.
        /// </summary>
        public string Id => $@"{(Entity).GetType().Name}_{Entity.Id}";
    }
}
