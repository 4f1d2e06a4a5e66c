/*
 * Provides a slice view of a RangedConstraint whose dual values are that constraint's lower-bound
 * or upper-bound duals, as chosen by Islower.
 */
namespace evnerel.fusion {
    public class BoundInterfaceConstraint : SliceConstraint {

        private bool Islower;
        private RangedConstraint Origincon;

        protected internal BoundInterfaceConstraint(RangedConstraint origin_,
                Set shape_,
                long first_, long[] strides_, bool islower_) :
            base(origin_, shape_, first_, strides_) {

            Origincon = origin_;
            Islower   = islower_;
        }

        /// <summary>
        /// Both dual overloads pass their arguments unchanged to the origin's Dual_l or Dual_u.
        /// </summary>
        protected internal override void Dual_values(long[] idxs, int offset, double[] target) {
            if (Islower)
                Origincon.Dual_l(idxs, offset, target);
            else
                Origincon.Dual_u(idxs, offset, target);
        }

        protected internal override void Dual_values(long start, int[] nsize, long[] strides_, int offset, double[] target)  {
            if (Islower)
                Origincon.Dual_l(start, nsize, strides_, offset, target);
            else
                Origincon.Dual_u(start, nsize, strides_, offset, target);
        }

        /// <summary>
        /// Sub-slices keep the origin and the flag, so they report duals for the same bound.
        /// </summary>
        protected internal override SliceConstraint Slice_(Set shape_, long first_, long[] strides_) {
            return new BoundInterfaceConstraint(Origincon, shape_, first_, strides_, Islower);
        }
    }
}
