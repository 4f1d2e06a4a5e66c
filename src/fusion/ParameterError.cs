namespace evnerel.fusion
{
    ///<summary>
    /// Thrown if parameter cannot be converted to proper objects.
    ///</summary>
    public class ParameterError : FusionRuntimeException
    {

        /// <summary>
        /// Thrown when a parameter cannot be converted to the objects it should become.
        /// </summary>
        public ParameterError(string msg)
            : base(msg)
        {
        }
    }
}
