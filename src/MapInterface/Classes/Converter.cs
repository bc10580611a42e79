/*
 * Converts degrees to radians; for example, 180 degrees becomes Math.PI.
 */
using System;

namespace MapInterface.Classes
{
    public class Converter
	{
		public static double DegToRad(double deg)
		{
			return deg * Math.PI / 180.0;
		}
	}
}
