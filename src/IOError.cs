/*
 * Carries a message for an IO error and adds no state of its own.
 */
using System;
namespace evnerel
{
  namespace fusion
  {
    public class IOError : FusionRuntimeException
    {
      public IOError(String msg)
        : base(msg)
      {

      }
    }
  }
}
