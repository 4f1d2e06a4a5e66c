namespace evnerel.fusion
{
    ///<summary>
    /// Each dimension of a set must be greater or equal to zero. If one tries to create a
    ///   negative-dimension set, this exception is thrown.
    ///</summary>
    public class SetDefinitionError : FusionRuntimeException
    {

        /// <summary>
        /// Thrown when a set is defined with a negative dimension; the message is passed through
        /// unchanged.
        /// </summary>
        public SetDefinitionError(string msg) : base(msg) { }

    }

} // end of SetDefinitionError
