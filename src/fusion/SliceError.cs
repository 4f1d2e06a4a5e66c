/*
 * FusionRuntimeException subclass; the parameterless constructor supplies a default message.
 */
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
	public class SliceError : FusionRuntimeException
	{
		public SliceError(string msg) : base(msg) { }
		public SliceError() : base("Invalid slice range") { }
	}
}
