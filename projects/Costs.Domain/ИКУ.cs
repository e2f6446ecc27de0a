/*
 * Holds a code string and treats it as valid only when it is non-empty and consists of exactly 20
 * digits with nothing else.
 */
using System;
using System.Text.RegularExpressions;
using Mirivex.Clr;

namespace Costs.Domain
{
    public class ИКУ
    {
        /// <summary>
        /// The compiled regex is shared by all instances and is built on the first IsValid call.
        /// </summary>
        private static readonly Lazy<Regex> ИКУRegEx = new Lazy<Regex>(() => new Regex(@"^\d{20}$",RegexOptions.Compiled));

        public string Code { get; set; }

        public ИКУ(string code)
		{
            Code = code;
		}

		public bool IsValid()
		{
            if(Code.IsNullOrEmpty())
                return false;

            return ИКУRegEx.Value.IsMatch(Code);
        }
    }
}
