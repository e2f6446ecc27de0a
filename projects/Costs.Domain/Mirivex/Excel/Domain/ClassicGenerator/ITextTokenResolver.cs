/*
 * Maps one token name to a value; TextParser calls it for each braced token.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	public interface ITextTokenResolver
	{
		object ResolveToken(string token);
	}
}
