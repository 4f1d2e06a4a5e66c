/*
 * FusionRuntimeException subclass that only forwards a message to its base.
 */
namespace evnerel.fusion
{
    public class ModelError : FusionRuntimeException
    {
        public ModelError(string msg) : base(msg) { }
    }
}
