/*
 * Holds fixed names for the cost service, its MySQL service, the company and the product.
 */
namespace ApplicationsConstants
{
	public static class CostsServicesNames
	{
		public const string CostsServiceName = "Mirivex CostsService";
		public const string MySQLServiceName = "MySQLMirivex";
		public const string CompanyName = "Solteno";
		public const string ЭкономЭкспертДоговорыName = "Эконом Эксперт. Договоры";
	}
}
