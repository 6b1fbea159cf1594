/*
 * Static guard helpers that throw ArgumentNullException for a null argument. ForNullItem instead
 * reports a null element as ArgumentException, while a null array still raises
 * ArgumentNullException.
 */
using System;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Summary description for Throw.
	/// </summary>
	public class Throw
	{
		public static void ForNull(Object x)
		{
			if(x == null)
				throw new ArgumentNullException();
		}

		public static void ForNullItem(Array array)
		{
			// Called outside the try block, so a null array surfaces as ArgumentNullException
			// rather than ArgumentException.
			ForNull(array);
			try
			{
				foreach (Object o in array)
				{
					ForNull(o);
				}
			}
			catch(ArgumentNullException)
			{
				throw new ArgumentException();
			}
		}

		public static void ForNullArgs(params Object[] objs)
		{
			// A bare null argument binds to objs itself, so it returns without throwing;
			// ForNullArgs((object)null) does throw.
			if(objs == null)
				return;

			foreach(Object obj in objs)
				ForNull(obj);
		}
	}
}
