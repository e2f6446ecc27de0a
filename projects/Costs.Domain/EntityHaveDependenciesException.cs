using System;
using System.Text;
using Mirivex.Domain;

namespace Costs.Domain
{
    /// <summary>
    /// Исключние указывающее, что удаляемая сущность имеет зависимости
    /// </summary>
    public class EntityHaveDependenciesException : Exception
    {        
        /// <summary>
        /// Подготовить EntityHaveDependenciesException
        /// </summary>
        /// <param name="dependenciesInfo"></param>
        public EntityHaveDependenciesException(DependenciesInfo dependenciesInfo)
            : this(PrepareDependenciesInfoString(dependenciesInfo))
        { 
        }


        /// <summary>
        /// Подготовить EntityHaveDependenciesException с указанием конкретного сообщения
        /// </summary>
        /// <param name="message"></param>
        public EntityHaveDependenciesException(string message)
            : base(message)
        {
        }


        /// <summary>
        /// Подготовить строку с информацией о зависимостях
        /// </summary>
        /// <param name="dependenciesInfo"></param>
        /// <returns></returns>
        static string PrepareDependenciesInfoString(DependenciesInfo dependenciesInfo)
        {
            // A non-null UndefinedDependenciesMessage is returned as is, and
            // EntityTypeDependencies is not read.
            if (dependenciesInfo.UndefinedDependenciesMessage != null)
                return dependenciesInfo.UndefinedDependenciesMessage;

            var builder = new StringBuilder();
            builder.AppendLine("На удаляемую сущность ссылаются следующие сущности:");
            foreach (var dependence in dependenciesInfo.EntityTypeDependencies)
            {
                // Types with no referring rows are left out, so only actual referrers are listed.
                if(dependence.Count == 0)
                    continue;
                
                // SomeFirstRows may be shorter than Count. With 10 sample rows and 37 references
                // the header reads "показаны 10 из 37".
                builder.AppendFormat("\n\n{0} показаны {1} из {2}:", dependence.EntityType, dependence.SomeFirstRows.Count, dependence.Count);

                foreach (var entity in dependence.SomeFirstRows)
                    builder.AppendFormat("\n\t{0} (id:{1})", entity, entity.Id);
            }
            return builder.ToString();
        }
    }
}
