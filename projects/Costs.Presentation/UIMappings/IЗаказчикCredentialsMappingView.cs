/*
 * Binds two parallel credential triples for one ЗаказчикId, each made of a login, a password and a
 * certificate thumbprint. One triple is suffixed 44Fz and the other 223Fz, and the suffixes are
 * the only thing that tells them apart.
 */
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IЗаказчикCredentialsMappingView
    {
        IDataSource<int> ЗаказчикId { get; }
        IDataSource<string> Login44Fz { get; }
        IDataSource<string> Password44Fz { get; }
        IDataSource<string> CertificateThumbprint44Fz { get; }
        IDataSource<string> Login223Fz { get; }
        IDataSource<string> Password223Fz { get; }
        IDataSource<string> CertificateThumbprint223Fz { get; }
    }
}
