using System;

namespace Mirivex.Domain
{
    /// <summary>
    /// Gives the entity type behind a runtime type (e.g. behind a generated proxy type); see
    /// <see cref="OriginalTypeProviderGallery"/>.
    /// </summary>
    public delegate Type OriginalTypeProvider(Type type);
}
