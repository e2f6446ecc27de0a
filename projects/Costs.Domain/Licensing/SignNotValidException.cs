/*
 * A signature failure that keeps the public key and the signed content and appends both to
 * ToString, so logged output shows exactly what was checked. Message itself stays the fixed base
 * text.
 */
using System;

namespace Costs.Licensing
{
    public class SignNotValidException : Exception
    {
        private readonly string publicKey;
        private readonly string signedContent;

        public SignNotValidException(string publicKey, string signedContent)
            : base("Подпись не верна")
        {
            this.publicKey = publicKey;
            this.signedContent = signedContent;
        }

        public override string ToString()
        {
            return base.ToString() + string.Format("\r\nPublicKey:{0}\r\nSignedContent:{1}", publicKey, signedContent);
        }
    }
}
