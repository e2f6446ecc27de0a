/*
 * Plain carrier of a user id, a raw license key and ИНН/КПП values; ToString prints the id, ИНН
 * and КПП but leaves out the key.
 */
namespace Costs.Licensing
{
    public class LicenseMonitoringInfo
    {
        public string UserId { get; set; }
        public string LicenseBase64Key { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }

        public override string ToString()
        {
            return string.Format("UserId:{0} ИНН:{1} КПП:{2}", UserId, Inn, Kpp);
        }
    }
}
