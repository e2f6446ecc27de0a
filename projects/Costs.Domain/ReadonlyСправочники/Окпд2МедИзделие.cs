/*
 * Pairs an ОКПД2 code with its medical-device classification. Equality and hash code both use the
 * two fields together, which keeps them consistent for set or dictionary keys. ToString renders a
 * value such as "X (МедицинскоеИзделие)".
 */
using System;

namespace Costs.Domain.ReadonlyСправочники
{
	public class Окпд2МедИзделие
	{
		public string Окпд2 { get; set; }
		public КлассификацияМедИзделия? КлассификацияМедИзделия { get; set; }

		public override bool Equals(object obj)
		{
			if(obj is not Окпд2МедИзделие other)
			{
				return false;
			}
			return this.Окпд2.Equals(other.Окпд2) && this.КлассификацияМедИзделия.Equals(other.КлассификацияМедИзделия);
		}
		
		public override int GetHashCode()
		{
			return HashCode.Combine(Окпд2, КлассификацияМедИзделия);
		}

		public override string ToString()
		{
			return $"{Окпд2} ({КлассификацияМедИзделия})";
		}
	}
}
