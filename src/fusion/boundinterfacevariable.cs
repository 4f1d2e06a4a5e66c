/*
 * Specializes a slice over a ranged variable: dual reads return the duals of one bound, while
 * primal reads keep the inherited slice mapping. Islower picks the bound, and Slice_ builds views
 * sharing the same ranged variable and side.
 */
namespace evnerel.fusion {
    public class BoundInterfaceVariable : SliceVariable
    {
        private RangedVariable Originvar;
        private bool Islower;

        protected internal BoundInterfaceVariable(RangedVariable origin_, Set shape_, long first_, long[] strides_, bool islower_) : base(origin_,shape_,first_,strides_)
        {
            Originvar = origin_;
            Islower = islower_;
        }


        protected internal override void Dual_values(long[] idxs, int offset, double[] target)
        {
            // Indices go to the ranged variable as given, without the First/Strides translation
            // the base class applies.
            if (Islower) { Originvar.Dual_l(idxs, offset, target); }
            else Originvar.Dual_u(idxs, offset, target);
        }
        protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
        {
            if (Islower) { Originvar.Dual_l(start, nsize, strides, offset, target); }
            else Originvar.Dual_u(start, nsize, strides, offset, target);
        }

        protected internal virtual BoundInterfaceVariable Slice_(Set shape_, long first_, long[] strides_)
        {
            return new BoundInterfaceVariable(Originvar,shape_,first_,strides_,Islower);
        }
    }
}
