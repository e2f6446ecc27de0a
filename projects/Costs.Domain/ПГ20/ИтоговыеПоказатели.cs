/*
 * Holds summary financial support figures for purchases, split into the current, first and second
 * planned years and the years after them.
 */
using Mirivex.Clr.Standard;
using System;

namespace Costs.Domain.ПГ20
{

public class ИтоговыеПоказатели 
{
    private ФинансовоеОбеспечениеЗакупки _итогоДляОсуществленияЗакупок;
    /// <summary>
    /// The getter creates an empty ФинансовоеОбеспечениеЗакупки on first read, so reads never
    /// return null. Setting null makes the next read create a fresh instance.
    /// </summary>
    public virtual ФинансовоеОбеспечениеЗакупки ИтогоДляОсуществленияЗакупок
    {
        get
        {
            if (_итогоДляОсуществленияЗакупок == null) 
                _итогоДляОсуществленияЗакупок = new ФинансовоеОбеспечениеЗакупки();
            return _итогоДляОсуществленияЗакупок;
        }
        set { _итогоДляОсуществленияЗакупок = value; }
    }

    public ИтоговыеПоказатели()
    {
    }
}


public class ФинансовоеОбеспечениеЗакупки 
{
    public virtual Decimal? СуммаНаТекущийПлановыйГод { get; set; }
    public virtual Decimal? СуммаНаПервыйПлановыйГод { get; set; }
    public virtual Decimal? СуммаНаВторойПлановыйГод { get; set; }
    public virtual Decimal? СуммаНаПоследующиеГоды { get; set; }

    public ФинансовоеОбеспечениеЗакупки()
    {
    }
}
}
