/*
 * Organizational unit entity arranged as a tree through ГлавноеПодразделение, which Parent exposes
 * for the HasLoop check in Validate. ToString turns a null name into an empty string.
 */
using System;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr.Standard;
using Mirivex.Skp.Standard;

namespace Costs.Domain.Справочники
{
    [Description("Подразделение")]
    public class Подразделение : VersionedEntityImpl, IAggregateRoot, IHierarchyItem, IComparable, IValidable, ICopyFactory<Подразделение>
    {
        public Подразделение() { }

        /// <summary>
        /// Sets the backing fields directly; passing null as главноеПодразделение makes a top-level
        /// unit.
        /// </summary>
        public Подразделение(string название, Подразделение главноеПодразделение)
            : this()
        {
            _главноеПодразделение = главноеПодразделение;
            _название = название;
        }

        private string _название;
        private Подразделение _главноеПодразделение;

        public virtual Подразделение ГлавноеПодразделение
        {
            get { return _главноеПодразделение; }
            set { _главноеПодразделение = value; }
        }

        public virtual string Название
        {
            get { return _название; }
            set { _название = value; }
        }

        public override string ToString()
        {
            return Название ?? string.Empty;
        }

        public virtual Подразделение CreateCopy()
        {
            return (Подразделение)this.CloneWithoutId();
        }

        public virtual ValidationResult Validate()
        {
            var res = new ValidationResult();
            // Validation consists of this one check, so a unit with no name still passes.
            if (this.HasLoop())
            {
                res.AddError("Подразделение не может быть своим предком");
            }
            return res;
        }

        /// <summary>
        /// Orders units by Id; null or any object that is not a unit gives 1, placing this unit
        /// after it.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            var other = obj as Подразделение;
            if (other == null)
            {
                return 1;
            }
            return Id.CompareTo(other.Id);
        }

        public virtual IHierarchyItem Parent => ГлавноеПодразделение;
    }
}
