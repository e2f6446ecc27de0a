namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    /// <summary>
    /// The register's XML namespaces that the generators write elements in (the same URIs that
    /// XmlConstructor maps to prefixes).
    /// </summary>
    public static class Namespaces
    {
        public const string Types = "http://zakupki.gov.ru/oos/types/1";
        public const string Common = "http://zakupki.gov.ru/oos/common/1";
        public const string Base = "http://zakupki.gov.ru/oos/base/1";
    }
}
