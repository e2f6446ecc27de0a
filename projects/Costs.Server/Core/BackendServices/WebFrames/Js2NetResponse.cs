/*
 * Holds topic, JSON message and guid strings.
 */
using System;

namespace Costs.Server.Core.BackendServices.WebFrames
{
    public class Js2NetResponse
    {
        /// <summary>
        /// One shared mutable instance, so setting its properties changes it for every reader.
        /// </summary>
        public static readonly Js2NetResponse Empty = new Js2NetResponse();

        public String topic { get; set; }
        public String messageJson { get; set; }
        public String guid { get; set; }
    }
}
