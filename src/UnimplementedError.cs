using System;
namespace evnerel
{
  namespace fusion
  {
    public class UnimplementedError : Exception
    {
      public UnimplementedError(String msg) : base(msg) { }
    }
  }
}
