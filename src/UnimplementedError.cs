/*
 * Carries a message and derives from System.Exception directly, not from FusionRuntimeException.
 */
using System;
namespace evnerel
{
  namespace fusion
  {
    public class UnimplementedError : System.Exception
    {
      public UnimplementedError(String msg) : base(msg) { }
    }
  }
}
