using System.IO;

namespace Mirivex.Clr
{
    /// <summary>
    /// Поток в памяти для больших документов (выгружаемых XML). Пишется и читается как обычный
    /// MemoryStream: после записи позицию возвращают в начало и отдают поток на чтение.
    /// </summary>
    public class MemoryTributary : MemoryStream
    {
    }
}
