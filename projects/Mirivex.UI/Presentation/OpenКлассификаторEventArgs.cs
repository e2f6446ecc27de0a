/*
 * Carries the КлассификаторTypeEnum and code of an open request as event arguments.
 */
using System;
using Costs.Decree.Dictionary;

namespace Mirivex.Presentation
{
	public class OpenКлассификаторEventArgs : EventArgs
	{
		public КлассификаторTypeEnum КлассификаторType { get; set; }
		public string Code { get; set; }
	}
}
