/*
 * Holds a connection attempt's outcome as a success flag plus message.
 */
using System;

namespace MapInterface.Classes
{
    public class ConnectReturnInfo
    {
        public bool Success { get; set; }
        public String Message { get; set; }
    }
}
