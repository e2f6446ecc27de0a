using System.Runtime.CompilerServices;

// The licence checker (032) reads the licence public key resource of this library.
[assembly: InternalsVisibleTo("Costs.LicenseChecker")]
// The API server (060 Guard, 065 UtilityController) reads it too.
[assembly: InternalsVisibleTo("Costs.Server")]
