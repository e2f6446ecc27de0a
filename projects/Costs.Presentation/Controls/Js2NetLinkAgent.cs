/*
 * Object called by page JavaScript; SendMessage hands each message synchronously to OnReceive and
 * completes without awaiting anything.
 */
namespace Costs.Presentation.Controls
{
    using System;
    using System.Threading.Tasks;

    class Js2NetLinkAgent
    {
        internal Action<Js2NetMessage> OnReceive { get; set; }

        public async Task SendMessage(Js2NetMessage message)
        {
            OnReceive?.Invoke(message);
        }
    }
}
