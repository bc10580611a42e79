/*
 * Carries a pairing attempt's outcome flag together with a message describing it.
 */
using System;

namespace MapInterface.Classes
{
    public class PairingReturnInfo
	{
		public bool Success { get; set; }
		public String Message { get; set; }
	}
}
