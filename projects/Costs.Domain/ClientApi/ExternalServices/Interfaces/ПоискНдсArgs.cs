/*
 * Input arguments for a ПоискНдс lookup: a product name and an Okpd code.
 */
using System;
using Mirivex.Clr;
using static System.String;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    public class ПоискНдсArgs
    {
        public string ProductName { get; set; }
        public string Okpd { get; set; }
    }
}
