namespace evnerel.fusion
{
    public partial class Parameters
    {
        /// <summary>
        /// Constructor makes an empty parameter set.
        /// </summary>
        public Parameters()
        {
        }
    }

    /// <summary>
    /// Raised when optimization fails; carries only a message string.
    /// </summary>
    public class OptimizeError : FusionRuntimeException
    {
        public OptimizeError(string msg)
            : base(msg)
        {
        }
    }

}
