/*
 * Expense category entity that forms a tree through СтаршаяКатегория and carries an optional OKPD2
 * code. Validate requires a name and rejects cycles by running HasLoop over the Parent link.
 * CompareTo orders categories by Id, and CreateCopy produces a copy through CloneWithoutId.
 */
using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Справочники
{
    [Description("Категория расходов")]
    public class КатегорияРасходов : VersionedEntityImpl, IAggregateRoot, IHierarchyItem, IComparable, IValidable, ICopyFactory<КатегорияРасходов>
    {
        public virtual КатегорияРасходов СтаршаяКатегория { get; set; }
        public virtual string ОКПД2 { get; set; }

        private string наименование;

        public КатегорияРасходов() { }

        /// <summary>
        /// Writes the backing field directly; ОКПД2 and СтаршаяКатегория stay null, so the new
        /// category starts as a root.
        /// </summary>
        public КатегорияРасходов(string наименование)
            : this()
        {
            this.наименование = наименование;
        }

        public override string ToString()
        {
            return Наименование;
        }

        /// <summary>
        /// Title of the category in the reference tree: its name, with its OKPD2 code when one is set.
        /// </summary>
        public static string FormatForTree(КатегорияРасходов категория)
        {
            return string.IsNullOrEmpty(категория.ОКПД2) ? категория.Наименование : $"{категория.Наименование} ({категория.ОКПД2})";
        }

        public virtual КатегорияРасходов CreateCopy()
        {
            return (КатегорияРасходов)this.CloneWithoutId();
        }   

        public virtual string Наименование
        {
            get { return наименование; }
            set { наименование = value; }
        }

        public virtual ValidationResult Validate()
        {
            var res = new ValidationResult();
            if (string.IsNullOrEmpty(Наименование))
            {
                res.AddError("Наименование обязательно должно быть указано");
            }
            // HasLoop is called on this item, whose Parent is СтаршаяКатегория; both errors can be
            // reported together, for example for an unnamed category that is its own parent.
            if (this.HasLoop())
            {
                res.AddError("Категория не может быть старшей для самой себя непосредственно или косвенно");
            }
            return res;
        }

        public virtual IHierarchyItem Parent => СтаршаяКатегория;

        /// <summary>
        /// Anything that is not a category, null included, gives 1, so this category sorts after
        /// it; two categories compare by Id alone.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            var other = obj as КатегорияРасходов;
            if (other == null)
            {
                return 1;
            }
            return Id.CompareTo(other.Id);
        }
    }
}
