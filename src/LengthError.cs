/*
 * Carries a message for a length error and adds nothing to FusionRuntimeException.
 */
using System;
namespace evnerel
{
  namespace fusion
  {
    public class LengthError : FusionRuntimeException
    {
      public LengthError(String msg) : base(msg) { }
    }
  }
}
