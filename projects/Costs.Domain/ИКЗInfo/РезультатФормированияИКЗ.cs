/*
 * Wraps a generated ИКЗ string together with its ValidationResult. Whenever the result has errors,
 * ToString and the implicit string conversion both give an empty string. The equality operators
 * compare the raw ИКЗ, either with another result or with a plain string. The extension methods
 * rewrite fixed segments of the ИКЗ in place and return the same instance. They do nothing when
 * there are errors.
 */
using System;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ИКЗInfo
{
    public class РезультатФормированияИКЗ
    {
        public string ИКЗ { get; set; }
        public ValidationResult РезультатВалидации { get; private set; }

        public РезультатФормированияИКЗ(string икз, ValidationResult errors)
        {
            // A null errors argument is replaced with a new ValidationResult. Since the setter is
            // private, РезультатВалидации is never null after construction.
            if (errors == null)
            {
                errors = new ValidationResult();
            }

            ИКЗ = икз;
            РезультатВалидации = errors;
        }

        public РезультатФормированияИКЗ() : this(null, null)
        {
        }

        public РезультатФормированияИКЗ(string икз) : this(икз, null)
        {
        }

        public РезультатФормированияИКЗ(ValidationResult errors) : this(null, errors)
        {
        }

        public override string ToString()
        {
            if (РезультатВалидации.HasErrors())
            {
                return string.Empty;
            }

            return ИКЗ;
        }

        public static implicit operator string(РезультатФормированияИКЗ икз)
        {
            return икз.ToString();
        }

        public static bool operator ==(РезультатФормированияИКЗ left, РезультатФормированияИКЗ right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }
            if (left is null || right is null)
            {
                return false;
            }

            // Validation results are compared by their ToString text, and the ИКЗ strings are
            // compared by value.
            return ((Object) left.РезультатВалидации).ToString() == ((Object) right.РезультатВалидации).ToString()            
                && left.ИКЗ == right.ИКЗ;
        }

        public static bool operator ==(РезультатФормированияИКЗ икз, string икзString)
        {
            // The cast selects the result-to-result overload. Without it, comparing with null
            // would be ambiguous against the string overload.
            if (икз == (РезультатФормированияИКЗ) null)
            {
                return false;
            }

            // The raw ИКЗ is compared, so validation errors are ignored here, unlike in ToString.
            return икз.ИКЗ == икзString;
        }

        public static bool operator !=(РезультатФормированияИКЗ икз, string икзString)
        {
            return !(икз == икзString);
        }

        public static bool operator ==(string икзString, РезультатФормированияИКЗ икз)
        {
            return икз == икзString;
        }

        public static bool operator !=(string икзString, РезультатФормированияИКЗ икз)
        {
            return !(икз == икзString);
        }

        public static bool operator !=(РезультатФормированияИКЗ left, РезультатФормированияИКЗ right)
        {
            return !(left == right);
        }
    }

    public static class РезультатФормированияИКЗExtentions
    {
        public static РезультатФормированияИКЗ WithoutTenderPlanNumber(this РезультатФормированияИКЗ self)
        {
            if (self.РезультатВалидации.HasErrors()) return self;

            // Zeros replace the three characters at offset 26, which hold the purchase number in
            // the ИКЗППГ20 layout.
            self.ИКЗ = self.ИКЗ.Remove(26, 3).Insert(26, '0'.Repeat(3));

            return self;
        }

        public static РезультатФормированияИКЗ WithoutYear(this РезультатФормированияИКЗ self)
        {
            if (self.РезультатВалидации.HasErrors()) return self;

            // Zeros replace the two year digits at the start.
            self.ИКЗ = self.ИКЗ.Remove(0, 2).Insert(0, '0'.Repeat(2));

            return self;
        }

        public static РезультатФормированияИКЗ WithSubsequentYear(this РезультатФормированияИКЗ self)
        {
            if (self.РезультатВалидации.HasErrors()) return self;

            try
            {
                // The two-digit year goes up by one, so "21…" becomes "22…". If parsing fails, the
                // exception is swallowed and ИКЗ is left as it was.
                var year = int.Parse(self.ИКЗ.Substring(0, 2)) + 1;
                self.ИКЗ = self.ИКЗ.Remove(0, 2).Insert(0, year.ToString());
            }
            catch (Exception)
            {                
            }

            return self;
        }
    }
}
