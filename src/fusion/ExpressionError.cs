/*
 * FusionRuntimeException subclass whose only constructor passes a message to the base.
 */
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
	public class ExpressionError:FusionRuntimeException
	{
		public ExpressionError(string msg):base(msg) {}
	}
}
