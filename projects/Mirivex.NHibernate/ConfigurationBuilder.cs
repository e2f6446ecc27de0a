/*
 * Gathers NHibernate settings and Fluent NHibernate steps for one NHibernate Configuration and
 * turns them into a finished Configuration. The indexer, ConnectionString and Extend change the
 * wrapped Configuration at once. ExtendFluent and ConfigureMapping only queue steps, and Build
 * replays them in the order they were added. Build then adds the conventions from the assembly
 * that holds EnumConvention and unwraps a Fluent configuration error to its inner cause.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate.Cfg;
using NHibernate.Dialect;

namespace Mirivex.NHibernate
{
    public class ConfigurationBuilder
    {
        private Configuration configuration;
        /// <summary>
        /// Deferred Fluent steps; none of them run until Build.
        /// </summary>
        private readonly List<Action<FluentConfiguration>> actions;

        public ConfigurationBuilder(Configuration configuration)
        {
            this.configuration = configuration;
            actions = new List<Action<FluentConfiguration>>();
        }

        public string this[string key]
        {
            get { return configuration.Properties[key]; }
            set
            {
                // Assigning null removes the key instead of storing a null value.
                if (value == null)
                    configuration.Properties.Remove(key);
                else
                    configuration.Properties[key] = value;
            }
        }

        public string ConnectionString
        {
            get
            {
                return configuration.Properties[global::NHibernate.Cfg.Environment.ConnectionString];
            }
            set
            {
                configuration.Properties[global::NHibernate.Cfg.Environment.ConnectionString] = value;
            }
        }

        public string FluentMappingAssembly
        {
            get { return "Costs.NH"; }
        }

        public ConfigurationBuilder ConfigureMapping(Assembly mappingAssembly)
        {
            ExtendFluent(fluentConfiguration => fluentConfiguration.Mappings(m => m.FluentMappings.AddFromAssembly(mappingAssembly)));
            return this;
        }

        public ConfigurationBuilder ExtendFluent(Action<FluentConfiguration> action)
        {
            actions.Add(action);
            return this;
        }

        public ConfigurationBuilder Extend(Action<Configuration> action)
        {
            // Runs immediately on the wrapped Configuration, unlike ExtendFluent, which waits for
            // Build.
            action(configuration);
            return this;
        }

        public Configuration Build()
        {
            try
            {
                var config = FluentNHibernate.Cfg.Fluently
                    .Configure(configuration);
                // Queued steps run in registration order, so a later step sees what earlier steps
                // set up.
                foreach (var action in actions)
                    action(config);
                // Conventions are added after the queued mapping steps, taken from every
                // convention class in the assembly that holds EnumConvention.
                config.Mappings(
                     m => m.FluentMappings
                        .Conventions.AddFromAssemblyOf<FluentNHConventions.EnumConvention>()
                );
                return config.BuildConfiguration();
            }
            catch (FluentConfigurationException e)
            {
                // Rethrows the inner exception so callers see the underlying error; with no inner
                // exception the original is rethrown.
                if (e.InnerException != null)
                    throw e.InnerException;
                throw;
            }
        }

        public bool ConfigureMapping()
        {
            string fluentMappingAssembly = FluentMappingAssembly;
            // Returns false without loading anything when the name is null or empty. Otherwise it
            // loads the assembly by name and queues its fluent mappings.
            if (string.IsNullOrEmpty(fluentMappingAssembly))
                return false;
            ConfigureMapping(Assembly.Load(fluentMappingAssembly));
            return true;
        }
    }
}
