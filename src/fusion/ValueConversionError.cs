namespace evnerel.fusion
{
    ///<summary>
    /// This exception is thrown when external values can not be converted to Evnerel values.
    ///   Typical reason for @ ValueConversionError such as floating-point numbers that are too
    ///   large, infinity, or NaN.
    ///</summary>
	public class ValueConversionError : FusionRuntimeException
	{

		/// <summary>
		/// Thrown when an external value cannot become a library value, for example an infinity, a
		/// NaN or a number that is too large.
		/// </summary>
		public ValueConversionError(string msg) : base(msg) { }

	}
}
