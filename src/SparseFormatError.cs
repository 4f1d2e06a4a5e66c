/*
 * Carries a message for a sparse format error and adds nothing to FusionRuntimeException.
 */
using System;
namespace evnerel
{
  namespace fusion
  {
    public class SparseFormatError : FusionRuntimeException
    {
      public SparseFormatError(String msg) : base(msg) { }
    }
  }
}
