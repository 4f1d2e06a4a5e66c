/*
 * Carries a message for a range error and adds nothing to FusionRuntimeException.
 */
using System;
namespace evnerel
{
  namespace fusion
  {
    public class RangeError : FusionRuntimeException
    {
      public RangeError(String msg) : base(msg) { }
    }
  }
}
