/*
 * Numbered, named and versioned group element whose scalar fields are fixed at construction.
 * Includes and Excludes start empty, and callers fill them through the returned lists.
 */
namespace Costs.Domain.ReadonlyСправочники
{
    using System.Collections.Generic;

    public class OrderGroupElement
	{
		public int Version { get; private set; }
		public int Number { get; private set; }
		public string Name { get; private set; }
		public List<string> Includes { get; private set; }
		public List<string> Excludes { get; private set; }

		public OrderGroupElement(int number, string name, int version)
		{
			Number = number;
			Name = name;
			Version = version;
			Includes = new List<string>();
			Excludes = new List<string>();
		}
	}
}
