/*
 * Turns a License into a signed text key and back. GetBase64Key serializes the license to XML
 * through LicenseInfoToXmlConverter, signs the UTF-8 bytes with an RSA private key given as XML,
 * and joins the base64 payload and base64 signature with a colon. GetLicenseInfo splits that
 * string, checks the signature with the matching public key, and only then rebuilds the License
 * from the XML. Malformed keys and bad signatures both surface as LicenseNotFoundException.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Costs.Licensing;

namespace Costs.Licensing
{
    public class Base64KeyLicenser
    {
        public License GetLicenseInfo(string base64Key, string publicKey)
        {
            var splittedKey = base64Key.Split(':');
            // A key with no colon or with more than one splits into a count other than 2 and is
            // rejected.
            if (splittedKey.Length != 2)
            {
                throw new LicenseNotFoundException("Лицензия не валидна");
            }

            byte[] license;
            byte[] signature;
            try
            {
                license = Convert.FromBase64String(splittedKey[0]);
                signature = Convert.FromBase64String(splittedKey[1]);
            }
            catch (FormatException)
            {
                throw new LicenseNotFoundException("Лицензия не валидна");
            }

            using (var rsaCryptoServiceProvider = new RSACryptoServiceProvider())
            {
                rsaCryptoServiceProvider.FromXmlString(publicKey);
                // The check runs on the raw payload bytes, so the XML below is parsed only after
                // the signature has matched.
                if (!rsaCryptoServiceProvider.VerifyData(license, new SHA1CryptoServiceProvider(), signature))
                {
                    throw new LicenseNotFoundException("Подпись не валидна");
                }
            }
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(Encoding.UTF8.GetString(license));
            return new LicenseInfoToXmlConverter().ToLicenseInfo(xmlDocument);
        }

        public string GetBase64Key(License license, string privateKey)
        {
            XmlDocument doc = new LicenseInfoToXmlConverter().ToXml(license);
            byte[] lic = Encoding.UTF8.GetBytes(doc.InnerXml);
            using (var rsaCryptoServiceProvider = new RSACryptoServiceProvider())
            {
                rsaCryptoServiceProvider.FromXmlString(privateKey);
                byte[] signature = rsaCryptoServiceProvider.SignData(lic, new SHA1CryptoServiceProvider());
                // The base64 alphabet contains no colon, so the single colon splits cleanly back
                // into the two parts in GetLicenseInfo.
                return Convert.ToBase64String(lic) + ":" + Convert.ToBase64String(signature);
            }
        }
    }
}
