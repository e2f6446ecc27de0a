/*
 * Turns an X509Certificate2 into a plain object through the static FromX509Certificate and renders
 * it as one Russian-language line in ToString. Because the properties are settable, it can also be
 * filled field by field.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Costs.Infrastructure.ИнтеграцияООС.Upload
{
    /// <summary>
    /// Описание сертификата из хранилища (для выбора и показа пользователю): отпечаток, владелец,
    /// издатель и срок действия. Передаётся сервером клиенту вместо самого сертификата.
    /// </summary>
    public class CertificateReference
    {
        public string Thumbprint { get; set; }

        public string Subject { get; set; }

        public string Issuer { get; set; }

        public DateTime NotBefore { get; set; }

        public DateTime NotAfter { get; set; }

        public static CertificateReference FromX509Certificate(X509Certificate2 certificate)
        {
            // A null certificate throws at once, before any property of it is read.
            if (certificate == null) throw new ArgumentNullException(nameof(certificate));

            // Subject and Issuer keep only the simple name. The second GetNameInfo argument
            // chooses the issuer's name instead of the subject's.
            return new CertificateReference
            {
                Thumbprint = certificate.Thumbprint,
                Subject = certificate.GetNameInfo(X509NameType.SimpleName, false),
                Issuer = certificate.GetNameInfo(X509NameType.SimpleName, true),
                NotBefore = certificate.NotBefore,
                NotAfter = certificate.NotAfter
            };
        }

        public override string ToString()
        {
            // Each date prints as a two-digit day and month with a four-digit year, and the time
            // of day is dropped.
            return $"{Subject}, выдан {Issuer}, действует с {NotBefore:dd.MM.yyyy} по {NotAfter:dd.MM.yyyy}";
        }
    }
}
