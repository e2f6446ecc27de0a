/*
 * Pairs two code strings; ToString prints Ktru, then " : ", then Okpd.
 */
namespace Costs.ClientApi.Interfaces
{
    public class OkpdKtruRelation
    {
        public string Okpd { get; set; }
        public string Ktru { get; set; }
        

        public override string ToString()
        {
            return  Ktru + " : " + Okpd;
        }
    }
}
