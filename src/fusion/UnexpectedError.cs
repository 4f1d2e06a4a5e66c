/*
 * Plain System.Exception built from a message or a FusionException's text.
 */
using System;
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
	public class UnexpectedError:System.Exception
	{
		public UnexpectedError(string msg):base(msg){}
		public UnexpectedError(FusionException e):base(e.ToString()) {}
	}
}
