/*
 * Defines the tree rows shown by the dependency view and the key that identifies each row.
 * DepRecordKey compares and hashes on Category, Id and ClassName only. DepRecord compares and
 * hashes on its Id key alone, so separately built records for the same category or entity are
 * equal and Distinct can drop the duplicates.
 */
using System;

namespace Mirivex.Controls {
    public class DepRecordKey {
        public string Category { get; set; }
        public int? Id { get; set; }
        public string ClassName { get; set; }

        // Ignored in the hash/compare functions.
        public string FriendlyClassName { get; set; }

        protected bool Equals(DepRecordKey other) {
            // Id is a nullable int, so two keys with a null Id match each other but do not match a
            // key whose Id is 0.
            return string.Equals(Category, other.Category) && Id == other.Id && string.Equals(ClassName, other.ClassName);
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj.GetType() == GetType() && Equals((DepRecordKey)obj);
        }

        public override int GetHashCode() {
            unchecked {
                var hashCode = Category != null ? Category.GetHashCode() : 0;
                // A null Id hashes to 0, the same as Id = 0, which is fine because Equals still
                // tells them apart.
                hashCode = (hashCode * 397) ^ Id.GetHashCode();
                hashCode = (hashCode * 397) ^ (ClassName != null ? ClassName.GetHashCode() : 0);
                return hashCode;
            }
        }
    }

    public class DepRecord {
        public string Name { get; set; }
        public DepRecordKey Id { get; set; }
        public DepRecordKey ParentId { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() {
            return Name;
        }

        protected bool Equals(DepRecord other) {
            // This is the static object.Equals, so two records with null keys are equal. Name,
            // ParentId and ImageIndex play no part in equality.
            return Equals(Id, other.Id);
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj.GetType() == GetType() && Equals((DepRecord)obj);
        }

        public override int GetHashCode() {
            if (Id == null) return 0;
            return Id.GetHashCode();
        }
    }
}
