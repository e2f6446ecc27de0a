/*
 * Holds a Guid passed at construction and settable later through Guid.
 */
using System;

namespace Mirivex.Controls.Perspectives
{
	public class PresenterIdPostfix
	{
		public PresenterIdPostfix(Guid guid)
		{
			Guid = guid;
		}
		public Guid Guid { get;set; }

	}
}
