/*
 * Creates limit-item transformers from module settings. Each call to
 * CreateЭлементЛимитаTransformer builds a new ЭлементЛимитаTransformer with the settings'
 * СпособРаспределенияЛимитов.
 */
using Costs.Domain.Лимиты;
using Costs.Infrastructure.Настройки;

namespace Costs.Presentation.Forms.ЛимитыРасходов
{
    public class НастройкиЭлементЛимитаTransformerProvider : IЭлементЛимитаTransformerProvider
    {
        private IModuleSettings moduleSettings;

        public НастройкиЭлементЛимитаTransformerProvider(IModuleSettings moduleSettings)
        {
            this.moduleSettings = moduleSettings;
        }

        public IЭлементЛимитаTransformer CreateЭлементЛимитаTransformer()
        {
            // The setting is read on every call rather than once in the constructor.
            return new ЭлементЛимитаTransformer(moduleSettings.СпособРаспределенияЛимитов);
        }
    }
}
