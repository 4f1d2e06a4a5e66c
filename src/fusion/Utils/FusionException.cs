namespace evnerel.fusion.Utils
{
    /// <summary>
    /// Base exception class.
    /// </summary>
    public class FusionException : System.Exception
    {
        /// <summary>
        /// Constructs an exception from a string.
        /// </summary>
        public FusionException(string msg) : base(msg)
        {
        }

        /// <summary>
        /// Returns a string description of the exception.
        /// </summary>
        /// <returns>string description of the exception.</returns>
        public override string ToString() { return base.ToString(); }
    }
}

namespace evnerel.fusion
{
    /// <summary>
    /// ToString returns only the message, without the type name or stack trace.
    /// </summary>
    public class FusionException : Utils.FusionException
    {
        private string Msg;

        /// <summary>
        /// Constructs an exception from a string.
        /// </summary>
        public FusionException(string msg_) : base(msg_)
        {
            Msg = msg_;
        }

        /// <summary>
        /// Returns a string description of the exception.
        /// </summary>
        /// <returns>string description of the exception.</returns>
        public override string ToString() { return Msg; }
    }

    public class SolutionError : FusionException
    {

        public SolutionError(string msg) : base(msg) { }
        /// <summary>
        /// The message used when no detail is given.
        /// </summary>
        public SolutionError() : base("Solution is invalid or undefined") { }
    }

}
