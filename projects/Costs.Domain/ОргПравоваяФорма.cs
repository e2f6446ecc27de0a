/*
 * Holds one entry of the organizational legal form reference list: a description, a code and a
 * parent code; every entry reports itself as current and displays as its description.
 */
using System.Diagnostics.CodeAnalysis;
using Costs.Decree.Dictionary.Interfaces;
using JetBrains.Annotations;

namespace Costs.Domain
{
    public class ОргПравоваяФорма : IЭлементСправочника
    {
        public ОргПравоваяФорма()
        {

        }

        public ОргПравоваяФорма(string описание, string код, string кодРодителя)
        {
            Описание = описание;
            Код = код;
            КодРодителя = кодРодителя;
        }

        public string Описание { get; set; }

        public string Код { get; set; }

        /// <summary>
        /// The parent code can only be set through the three-argument constructor; the
        /// parameterless one leaves all three values null.
        /// </summary>
        public string КодРодителя { get; private set; }

        public bool Актуален => true;

        public override string ToString()
        {
            return Описание;
        }
    }
}
