namespace evnerel.fusion
{
    /// <para>
    /// A <c>NameError</c> is thrown whenever the Fusion API tries to rename an object to
    /// a name that already exists.
    /// </para>
    public class NameError : FusionRuntimeException
    {
        /// <summary>
        /// Thrown when a rename would reuse a name that already exists.
        /// </summary>
        public NameError(string msg) : base(msg) { }
    }

} // end of NameError
