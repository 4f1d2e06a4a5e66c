/*
 * Carries a message for a dimension error and adds nothing to FusionRuntimeException.
 */
using System;
namespace evnerel
{
  namespace fusion
  {
    public class DimensionError : FusionRuntimeException
    {
      public DimensionError(String msg) : base(msg) { }
    }
  }
}
