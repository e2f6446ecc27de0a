/*
 * Exception carrying no message or data; only its type signals the failure.
 */
using System;
namespace Costs.Domain.Характеристики
{
    public class ParseКоличествоException : Exception
    {
        public ParseКоличествоException()
        { }
    }
}
