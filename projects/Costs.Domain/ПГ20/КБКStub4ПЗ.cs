/*
 * Copies the code, type and expense kind from a КБК and keeps its validation result, adding errors
 * for a null code or an old pre-2016 code type. Two stubs are equal when their code and type
 * match. IsКВР and IsКБК sort valid stubs by whether the code is just the zero-padded expense
 * kind; both are false when any error exists.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ20
{
    public class КБКStub4ПЗ
    {
        public string Код { get; private set; }

        public ТипКБК ТипКБК { get; private set; }

        public string ВидРасхода { get; private set; }

        private ValidationResult validationResult { get; set; }

        public КБКStub4ПЗ(КБК кбк)
        {
            if (кбк != null)
            {
                Код = кбк.Код;
                ТипКБК = кбк.ТипКБК;
                ВидРасхода = кбк.ВидРасхода;
                validationResult = кбк.Validate();
            }
            else 
            {
                // Setting the post-2016 type keeps the old-type check below from adding a second
                // error, so a null input ends with exactly one error.
                ТипКБК = ТипКБК.После2016;
                validationResult = new ValidationResult().AddError("КБК == null");
            }

            if (ТипКБК == ТипКБК.До2016)
                validationResult.AddError("КБК старого типа (до 2016 года)");
        }

        public override string ToString() => Код;

        protected bool Equals(КБКStub4ПЗ other) {
            return string.Equals(Код, other.Код) && ТипКБК == other.ТипКБК;
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means an instance of a subclass never equals an instance of
            // this class.
            if (obj.GetType() != GetType()) return false;

            return Equals((КБКStub4ПЗ) obj);
        }

        public override int GetHashCode()
        {
            unchecked {
                // unchecked lets the multiplication wrap on overflow instead of throwing; the hash
                // uses the same two fields that Equals compares.
                return ((Код != null ? Код.GetHashCode() : 0) * 397) ^ (int) ТипКБК;
            }
        }

        public bool IsValid => !validationResult.HasErrors();

        /// <summary>
        /// Example: ВидРасхода "244" pads to "00000000000000000244", and a code equal to that
        /// counts as КВР. A null ВидРасхода pads to twenty zeros.
        /// </summary>
        public bool IsКВР => IsValid && Код == (ВидРасхода ?? "").PadLeft(20, '0');

        public bool IsКБК => IsValid && Код != (ВидРасхода ?? "").PadLeft(20, '0');
    }
}
