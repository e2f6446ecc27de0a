/*
 * Typed shorthand for GetService, casting the resolver's result to T.
 */
using System.Web.Http.Dependencies;

namespace Costs.Server
{
	public static class WebApiExtensions
	{
		public static T GetService<T>(this IDependencyResolver resolver)
		{
			return (T)resolver.GetService(typeof(T));
		}
	}
}
