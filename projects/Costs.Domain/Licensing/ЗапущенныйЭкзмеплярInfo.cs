/*
 * Adds a Guid Id to a running-instance record. Equality and hashing use only Id and require the
 * same runtime type, so two infos with equal Ids match regardless of user, machine or session
 * fields.
 */
using System;

namespace Costs.Licensing
{
    public class ЗапущенныйЭкзмеплярInfo : ЗапущенныйЭкзмеплярRecord
    {
        public Guid Id { get; set; }

        protected bool Equals(ЗапущенныйЭкзмеплярInfo other)
        {
            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ЗапущенныйЭкзмеплярInfo)obj);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
