/*
 * Classifies a license as demo or paid; Unknown is the zero default.
 */
namespace Costs.Licensing;

public enum DemoLicenseType
{
    Unknown,
    Demo,
    Paid,
}
