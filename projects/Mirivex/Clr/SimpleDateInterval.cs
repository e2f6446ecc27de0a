/*
 * Date range whose ends are each optional; it counts as empty only when both are missing, and a
 * missing end prints as blank in ToString.
 */
namespace Mirivex.Clr
{
    public class SimpleDateInterval
    {
        public SimpleDate? FirstDate { get; set; }

        public SimpleDate? LastDate { get; set; }

        public bool IsEmpty()
        {
            return !FirstDate.HasValue && !LastDate.HasValue;
        }

        public bool IsNotEmpty()
        {
            return !IsEmpty();
        }

        public override string ToString()
        {
            return $"{FirstDate} -- {LastDate}";
        }
    }
}
