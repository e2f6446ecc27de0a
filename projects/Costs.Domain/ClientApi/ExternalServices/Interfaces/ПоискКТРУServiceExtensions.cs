/*
 * Runs IПоискКТРУService lookups on a background task with a time limit, so that a slow or failing
 * search yields a fallback value instead of blocking or throwing. On timeout the caller returns at
 * once, while a detached task keeps waiting on the original task so that its exception is still
 * observed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using System.Threading.Tasks;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    public static class ПоискКТРУServiceExtensions
    {
        /// <summary>
        /// Calls Search with fixed arguments and reports whether the result has any element.
        /// </summary>
        private static bool Any(this IПоискКТРУService @this, string кодОКПД2илиКТРУ)
        {
            return @this.Search(кодОКПД2илиКТРУ, false, false, false, null, 1, 1).Any();
        }

        public static bool AnySafe(this IПоискКТРУService @this, string кодОКПД2илиКТРУ, TimeSpan waitTime, bool @default = false)
        {
            try
            {
                var task = new Task<bool>(()=> Any(@this, кодОКПД2илиКТРУ));
                task.Start();

                if (task.Wait(waitTime))
                {
                    return task.Result;
                }

                Task.Factory.StartNew(()=>
                {
                    try { task.Wait(); } catch { /* ignored */ }
                });

                throw new TimeoutException();
            }
            catch
            {
                return @default;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, on timeout or on any error, so callers must check for
        /// null.
        /// </summary>
        public static IList<КТРУ> FindКТРУByОКПД2(this IПоискКТРУService @this, IEnumerable<string> кодыОКПД2, TimeSpan waitTime)
        {
            try
            {
                var task = new Task<IList<КТРУ>>(()=>@this.FindКТРУByОКПДExact(кодыОКПД2));
                task.Start();

                if (task.Wait(waitTime))
                {
                    return task.Result;
                }

                Task.Factory.StartNew(()=>
                {
                    try { task.Wait(); } catch { /* ignored */ }
                });

                return null;
            }
            catch
            {
                return null;
            }
        }
    }
}
