/*
 * Holds registered configurable objects in order and moves settings between them and one kept
 * FormConfig. WriteConfig has each object write into that config, and ApplyConfig stores a given
 * config and has each object read from it. Because the same instance is reused, attributes that no
 * object writes again keep their earlier values.
 */
using System.Collections.Generic;

namespace Mirivex.Controls.Config
{
    public class ConfigurationRegistry
    {
        private readonly List<IConfigurable> configurableObjects = new List<IConfigurable>();
        private FormConfig config;

        /// <summary>
        /// Регистрация конфигурируемого объекта
        /// </summary>
        public void Register(IConfigurable configurableObject)
        {
            configurableObjects.Add(configurableObject);
        }

        public void Register(IConfigurableContainer container)
        {
            foreach (IConfigurable configurableObject in container.GetConfigurableObjects())
            {
                configurableObjects.Add(configurableObject);
            }
        }

        /// <summary>
        /// Удаление конфигурируемого объекта
        /// </summary>
        public bool Unregister(IConfigurable configurableObject)
        {
            // Removes only the first match, so an object registered twice stays registered once.
            return configurableObjects.Remove(configurableObject);
        }

        /// <summary>
        /// Сохранение настроек
        /// </summary>
        public FormConfig WriteConfig()
        {
            if (config == null)
            {
                config = new FormConfig();
            }
            foreach (IConfigurable configurableObject in configurableObjects)
            {
                configurableObject.WriteToConfig(config);
            }
            return config;
        }

        public void ApplyConfig(FormConfig aConfig)
        {
            config = aConfig;
            // A null config clears the kept one, so the next WriteConfig starts from a new, empty
            // FormConfig.
            if (config == null)
                return;

            foreach (IConfigurable configurableObject in configurableObjects)
            {
                configurableObject.ApplyFromConfig(config);
            }
        }
    }
}
