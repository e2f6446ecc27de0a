/*
 * Adapts a caller-supplied async function to IKtruServiceWrapper, so FindByCode resolves a КТРУ
 * code through whatever delegate the constructor received.
 */
using System;
using System.Threading.Tasks;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Decree.KtruService
{
    public class KtruServiceWrapper : IKtruServiceWrapper
    {
        private readonly Func<string, Task<IКТРУ?>> getKtruByCode;

        public KtruServiceWrapper(Func<string, Task<IКТРУ?>> getKtruByCode)
        {
            this.getKtruByCode = getKtruByCode;
        }

        public async Task<IКТРУ?> FindByCode(string код)
        {
            return await getKtruByCode(код);
        }
    }
}
