using System.Runtime.CompilerServices;

// The licence checker (032) reads the licence public key resource of this library.
[assembly: InternalsVisibleTo("Costs.LicenseChecker")]
