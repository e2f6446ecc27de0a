/*
 * Applies a chain of string transformations in the order they were added, each one taking the
 * previous one's output.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Controls.GroupList
{
	public class SmartStringMaker : ISmartStringMaker
	{
		readonly IList<Func<string, string>> _transformations;
		public SmartStringMaker()
		{
			_transformations = new List<Func<string, string>>();
		}
		
		public void Add(Func<string, string> transformation)
		{
			// Null transformations are dropped. With none added, MakeSmart returns the input
			// unchanged.
			if (transformation == null)
				return;
			_transformations.Add(transformation);
		}

		public string MakeSmart(string value)
		{
			return _transformations.Aggregate(value, (current, transformation) => transformation(current));
		}
	}
}
