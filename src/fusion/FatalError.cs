/*
 * An exception that carries only a message and passes it to System.Exception.
 */
namespace evnerel.fusion
{
    public class FatalError : System.Exception
    {
        public FatalError(string msg) : base(msg)
        {
        }

    }
}
