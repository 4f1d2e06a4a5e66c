/*
 * Conic variable whose entries are marked as integer in the model's task at construction; asking
 * it for dual values throws SolutionError.
 */
using evnerel;
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
	/// 
	/// <para>Variable object type: This type represents integer conic variables.</para>
	/// 
	public class IntegerConicVariable : ConicVariable
	{
		protected internal IntegerConicVariable(Model model_, string name_, Set shape_, int[] nativeidxs_, int conesize_, int firstcone_, int numcone_, long varid_)
			: base(model_, name_, shape_, nativeidxs_, conesize_, firstcone_, numcone_, varid_)
		{
			// When the native index array is null, the integer marking is skipped.
			if (nativeidxs_ != null)
			{
				model_.Task_var_putintlist(nativeidxs_);
			}
		}

		/// <summary>
		/// Both dual overloads throw before they touch target.
		/// </summary>
		protected internal override void Dual_values(long[] idxs, int offset, double[] target)
		{
			throw new SolutionError("No dual solution available for integer variables");
		}
		protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
		{
			throw new SolutionError("No dual solution available for integer variables");
		}
	}
}
