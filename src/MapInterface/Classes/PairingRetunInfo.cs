using System;

namespace MapInterface.Classes
{
    public class PairingRetunInfo
	{
		public bool Success { get; set; }
		public String Message { get; set; }
	}
}
