/*
 * Builds a JSON Schema text for a given type with Newtonsoft.Json.Schema. Enums are written as
 * strings, every type is inlined instead of referenced, and date types are tagged with format
 * "date" by FormatSchemaProvider.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Schema.Generation;

namespace Costs.Decree.Models
{
    public class DecreeInfoDataGenerator
    {
        public static string GenerateFor(Type type)
        {
            // SchemaReferenceHandling.None repeats a type's schema at each use instead of sharing
            // a definition. Required.Default leaves properties optional unless attributes say
            // otherwise.
            var generatorParams = new JSchemaGenerator()
            {
                GenerationProviders =
                {
                    new StringEnumGenerationProvider(),
                    new FormatSchemaProvider(),
                },
                SchemaReferenceHandling = SchemaReferenceHandling.None,
                DefaultRequired = Required.Default,
            };
            var schema = generatorParams
                .Generate(type);

            // Uses the short type name, without the namespace, as the schema title.
            schema.Title = type.Name;
            return schema.ToString();
        }
    }

    public class FormatSchemaProvider : JSchemaGenerationProvider
    {
        /// <summary>
        /// Non-nullable date types keep the requirement from the context, while nullable ones
        /// always use Required.Default. Returning null lets the generator build every other type as
        /// usual.
        /// </summary>
        public override JSchema GetSchema(JSchemaTypeGenerationContext context)
        {
            if (context.ObjectType == typeof(DateTime) || context.ObjectType == typeof(DateTimeOffset))
            {
                return CreateSchemaWithFormat(context.ObjectType, context.Required, "date");
            }

            if (context.ObjectType == typeof(DateTime?) || context.ObjectType == typeof(DateTimeOffset?))
            {
                return CreateSchemaWithFormat(context.ObjectType, Required.Default, "date");
            }

            // no format
            return null;
        }

        private JSchema CreateSchemaWithFormat(Type type, Required required, string format)
        {
            // The second argument makes the schema accept null unless the value is required as
            // Always, so a DateTime? property allows null.
            JSchema schema = new JSchemaGenerator().Generate(type, required != Required.Always);
            schema.Format = format;
            return schema;
        }
    }
}
