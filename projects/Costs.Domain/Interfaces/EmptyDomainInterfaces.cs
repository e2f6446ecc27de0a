using JetBrains.Annotations;
using Mirivex.Domain.Standard_1_2;


namespace Costs.Domain.Interfaces {
}
