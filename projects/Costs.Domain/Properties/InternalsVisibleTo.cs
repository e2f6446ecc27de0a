using System.Runtime.CompilerServices;

// The licence checker (Costs.LicenseChecker) reads the licence public key resource of this library.
[assembly: InternalsVisibleTo("Costs.LicenseChecker")]
// The API server (Guard, UtilityController) reads it too.
[assembly: InternalsVisibleTo("Costs.Server")]
