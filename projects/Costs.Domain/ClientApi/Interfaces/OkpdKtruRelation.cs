/*
 * Pairs an Okpd code with a Ktru code and an Actual flag.
 */
namespace Costs.ClientApi.Interfaces
{
    public class OkpdKtruRelation
    {
        public string Okpd { get; set; }
        public string Ktru { get; set; }
        public bool Actual { get; set; }

        /// <summary>
        /// Prints the pair in the form "Ktru : Okpd Actual:True".
        /// </summary>
        public override string ToString()
        {
            return $"{Ktru} : {Okpd} Actual:{Actual}";
        }
    }
}
