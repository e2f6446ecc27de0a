/*
 * Limits applied when dumping objects: 50 items, depth 100 and 512-character strings by default.
 */
namespace Mirivex.Domain
{
		public class DumpSettings
		{
				public DumpSettings()
				{
						MaxItems = 50;
						MaxDepth = 100;
						MaxStringLength = 512;
				}

				/// <summary>
				/// Builds a fresh instance on each access, so changing one result does not affect
				/// later defaults.
				/// </summary>
				public static DumpSettings Default => new DumpSettings();
				public int? MaxItems { get; set; }
				public int? MaxDepth { get; set; }
				public int? MaxStringLength { get; set; }
		}
}
