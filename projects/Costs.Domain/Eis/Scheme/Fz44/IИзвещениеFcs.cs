namespace Costs.Eis.Scheme.Fz44 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IИзвещениеFcs {
        string regNum { get; }
        zfcs_responsibleRoleType responsibleRole { get; }
        System.Collections.Generic.IEnumerable<string> CustomerRegnums { get; }
    }
}
