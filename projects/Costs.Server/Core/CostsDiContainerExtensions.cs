/*
 * Generic shortcuts over ICostsDiContainer that turn type arguments into the Type-based
 * RegisterSingleton and RegisterType calls; each only forwards, so lifetimes and resolution follow
 * whatever the container does.
 */
namespace Costs.Server.Core
{
    public static class CostsDiContainerExtensions
    {
        public static void RegisterSingleton<T1, T2>(this ICostsDiContainer container)
        {
            container.RegisterSingleton(typeof(T1), typeof(T2));
        }

        public static void RegisterType<T1, T2>(this ICostsDiContainer container)
        {
            container.RegisterType(typeof(T1), typeof(T2));
        }

        public static void RegisterType<T>(this ICostsDiContainer container)
        {
            container.RegisterType(typeof(T));
        }

        public static void RegisterSingleton<T>(this ICostsDiContainer container)
        {
            container.RegisterSingleton(typeof(T));
        }
    }
}
