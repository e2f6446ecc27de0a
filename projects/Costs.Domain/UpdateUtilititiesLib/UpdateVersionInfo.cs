/*
 * Deserialized from the remote version JSON; only the commit hash is read.
 */
namespace Costs.UpdateUtilititiesLib
{
    public class UpdateVersionInfo
    {
        public string CommitHash { get; set; }
    }
}
