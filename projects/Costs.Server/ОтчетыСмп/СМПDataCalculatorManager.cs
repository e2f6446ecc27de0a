using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.Server.ОтчетыСмп
{
    // Менеджер калькуляторов для отчета по СМП
    public class СМПDataCalculatorManager
    {
        /// <summary>
        /// Добавляет калькулятор на основе переданного типа
        /// </summary>
        /// <typeparam name="T">Тип СМПDataCalculator</typeparam>
        public void AddCalculator<T>() where T : СМПDataCalculator
        {
            string name;

            name = typeof(T).Name;

            // The first registration for a type name wins; registering the same type again keeps
            // the existing factory.
            if (!_factories.ContainsKey(name))
            {
                // Activator needs a public constructor taking (Заказчик, int, IList<Закупка>) in
                // that order, otherwise creation fails at call time, not at registration.
                _factories[name] = (заказчик, год, закупки) =>
                                 (СМПDataCalculator)Activator.CreateInstance(typeof(T), заказчик, год, закупки);
            }
        }

        /// <summary>
        /// Возвращает калькулятор по имени
        /// </summary>
        /// <param name="calculatorName">Имя калькулятора. Имя совпадает с именем типа калькулятора</param>
        public СМПDataCalculator GetСМПDataCalculatorByName(string calculatorName,
                                                            Заказчик заказчик,
                                                            int год,
                                                            IList<Закупка> закупкиДляАнализа)
        {
            // An unregistered name throws KeyNotFoundException; names are the bare type names, so
            // two types with the same Name in different namespaces collide.
            return _factories[calculatorName](заказчик, год, закупкиДляАнализа);
        }

        private readonly Dictionary<string, Func<Заказчик, int, IList<Закупка>, СМПDataCalculator>> _factories =
            new Dictionary<string, Func<Заказчик, int, IList<Закупка>, СМПDataCalculator>>();
    }
}
