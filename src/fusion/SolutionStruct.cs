/*
 * Stores one solver solution: primal and dual statuses and both objective values. It also holds
 * the per-variable arrays Xx, Slx and Sux, the per-constraint arrays Xc, Slc, Suc and Y, the cone
 * array Snx, and Barx and Bars with one entry per barvar. The Sol_num counts give how many entries
 * are in use, and after Resize the arrays may be longer than those counts, leaving spare capacity
 * for later growth. Resize keeps the four groups independent and zeroes newly exposed slots.
 * IsPrimalAcceptable and IsDualAcceptable test a status against a required acceptance level.
 */
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
    public class SolutionStruct
    {
        /// <summary>
        /// Counts of entries in use; the matching arrays can be longer once Resize has grown or
        /// shrunk them.
        /// </summary>
        public int Sol_numcon;
        public int Sol_numvar;
        public int Sol_numcone;
        public int Sol_numbarvar;
        public SolutionStatus Pstatus;
        public SolutionStatus Dstatus;
        public double Pobj;
        public double Dobj;
        public double[] Xc;
        public double[] Xx;
        public double[] Slc;
        public double[] Suc;
        public double[] Y;
        /// <summary>
        /// One outer slot per barvar; the constructor leaves each inner array null, and Resize only
        /// copies or clears references.
        /// </summary>
        public double[][] Barx;
        public double[][] Bars;
        public double[] Slx;
        public double[] Sux;
        public double[] Snx;

        /// <summary>
        /// Arrays are allocated only for positive counts, so a group with count zero keeps null
        /// arrays until Resize grows it.
        /// </summary>
        public SolutionStruct(int numvar, int numcon, int numcone, int numbarvar)
        {
            this.Pobj = 0.0;
            this.Dobj = 0.0;
            this.Pstatus = SolutionStatus.Unknown;
            this.Dstatus = SolutionStatus.Unknown;
            this.Sol_numvar = numvar;
            this.Sol_numcon = numcon;
            this.Sol_numcone = numcone;
            this.Sol_numbarvar = numbarvar;
            this.Slx = null;
            this.Sux = null;
            this.Xx = null;
            this.Slc = null;
            this.Suc = null;
            this.Y = null;
            this.Xc = null;
            this.Snx = null;
            this.Barx = null;
            this.Bars = null;

            // Xx, Slx and Sux share one length here, and Resize's capacity test reads Xx.Length on
            // behalf of all three.
            if (numvar > 0)
            {
                this.Slx = new double[numvar];
                this.Sux = new double[numvar];
                this.Xx = new double[numvar];
            }

            if (numbarvar > 0)
            {
                this.Barx = new double[numbarvar][];
                this.Bars = new double[numbarvar][];
            }

            if (numcon > 0)
            {
                this.Slc = new double[numcon];
                this.Suc = new double[numcon];
                this.Y = new double[numcon];
                this.Xc = new double[numcon];
            }

            // Snx exists only when at least one cone is requested.
            if (numcone > 0)
                this.Snx = new double[numvar];
        }
            

        /// <summary>
        /// Acceptance levels nest. Optimal accepts only Optimal, NearOptimal adds NearOptimal, and
        /// Feasible adds Feasible but not NearFeasible. Anything accepts every status, Certificate
        /// accepts only Certificate, and any other level rejects. For example, a NearOptimal status
        /// passes Feasible but fails Optimal.
        /// </summary>
        private bool IsAcceptable(SolutionStatus  stat, AccSolutionStatus accstat) 
        {
            if (accstat == AccSolutionStatus.Anything)
                return true;
            else if (accstat == AccSolutionStatus.Optimal)
                return stat == SolutionStatus.Optimal;
            else if (accstat == AccSolutionStatus.NearOptimal)
                return stat == SolutionStatus.Optimal ||
                        stat == SolutionStatus.NearOptimal;
            else if (accstat == AccSolutionStatus.Feasible)
                return stat == SolutionStatus.Optimal ||
                        stat == SolutionStatus.NearOptimal ||
                        stat == SolutionStatus.Feasible;
            else if (accstat == AccSolutionStatus.Certificate)
                return stat == SolutionStatus.Certificate;
            else
                return false;
        }
        /// <summary>
        /// Applies the shared acceptance test to the primal status only.
        /// </summary>
        public virtual bool IsPrimalAcceptable(AccSolutionStatus acceptable_sol)
        {
            return IsAcceptable(this.Pstatus, acceptable_sol);
        }
        public virtual bool IsDualAcceptable(AccSolutionStatus acceptable_sol)
        {
            return IsAcceptable(this.Dstatus, acceptable_sol);
        }

        /// <summary>
        /// Resize the solution data structure.
        /// If numvar == -1; not resize
        /// </summary>
        public virtual void Resize(int numvar, int numcon, int numcone, int numbarvar)
        {
            // Each group is handled on its own, and a negative count leaves it untouched.
            // Shrinking only lowers the count, keeping array lengths and their old contents.
            if (numbarvar >= 0)
            {
                if (numbarvar <= this.Sol_numbarvar)
                    this.Sol_numbarvar = numbarvar;
                else
                {
                    // we have previously allocated enough
                    if (Barx != null && numbarvar <= Barx.Length)
                    {
                        // Slots between the old count and the new one may hold matrices left from
                        // an earlier shrink, so they are cleared to null.
                        for (int i = Sol_numbarvar; i < numbarvar; ++i)
                        {
                            Barx[i] = null;
                            Bars[i] = null;
                        }
                        Sol_numbarvar = numbarvar;
                    }
                    // we need to resize
                    else
                    {
                        // allocate at least twice the previous size
                        int newsize;
                        // New capacity is the larger of twice the current count and the request
                        // plus 100, e.g. 3 in use and 10 requested gives 110.
                        if (2 * this.Sol_numbarvar > numbarvar + 100)
                            newsize = 2 * this.Sol_numbarvar;
                        else
                            newsize = numbarvar + 100;

                        // copy all elements from old X to new bigger X
                        double[][] tmp = new double[newsize][];
                        // Existing references move over; slots past the old length default to null
                        // in the new array.
                        for (int i = 0, endi = Barx == null ? 0 : Barx.Length; i < endi; ++i)
                            tmp[i] = Barx[i];
                        Barx = tmp;

                        tmp = new double[newsize][];
                        for (int i = 0, endi = Bars == null ? 0 : Bars.Length; i < endi; ++i)
                            tmp[i] = Bars[i];
                        Bars = tmp;

                        Sol_numbarvar = numbarvar;
                    }
                }
            }

            if (numvar >= 0)
            {
                if (numvar <= this.Sol_numvar)
                    this.Sol_numvar = numvar;
                else
                {
                    // we have previously allocated enough
                    if (Xx != null && numvar <= Xx.Length)
                    {
                        // Reused capacity may still hold values from before a shrink, so every
                        // newly exposed slot is zeroed explicitly.
                        for (int i = Sol_numvar; i < numvar; ++i)
                        {
                            Slx[i] = 0.0;
                            Sux[i] = 0.0;
                            Xx[i] = 0.0;
                        }
                        Sol_numvar = numvar;
                    }
                    // we need to resize
                    else
                    {
                        // allocate at least twice the previous size
                        int newsize;
                        // E.g. 500 in use and 600 requested gives 1000, since 1000 exceeds 700; 50
                        // in use and 300 requested gives 400.
                        if (2 * this.Sol_numvar > numvar + 100)
                            newsize = 2 * this.Sol_numvar;
                        else
                            newsize = numvar + 100;

                        // copy all elements from old X to new bigger X
                        double[] tmp = new double[newsize];
                        // The whole old array is copied, not just the used part, so the zeroing
                        // loop below is what clears stale entries between the old count and the
                        // new one.
                        if (Slx != null) Tools.Arraycopy(Slx, 0, tmp, 0, Slx.Length);
                        Slx = tmp;

                        tmp = new double[newsize];
                        if (Sux != null) Tools.Arraycopy(Sux, 0, tmp, 0, Sux.Length);
                        Sux = tmp;

                        tmp = new double[newsize];
                        if (Xx != null) Tools.Arraycopy(Xx, 0, tmp, 0, Xx.Length);
                        Xx = tmp;
                        for (int i = Sol_numvar; i < numvar; ++i)
                        {
                            Slx[i] = 0.0;
                            Sux[i] = 0.0;
                            Xx[i] = 0.0;

                        }

                        Sol_numvar = numvar;
                    }

                }


            }

            if (numcon >= 0)
            {
                // Same shrink, reuse and grow steps as the variable group, with capacity judged by
                // Slc's length and all four constraint arrays kept in step.
                if (numcon <= this.Sol_numcon)
                    this.Sol_numcon = numcon;
                else
                {
                    // we have previously allocated enough
                    if (Slc != null && numcon <= Slc.Length)
                    {
                        for (int i = Sol_numcon; i < numcon; ++i)
                        {
                            Slc[i] = 0.0;
                            Suc[i] = 0.0;
                            Xc[i] = 0.0;
                            Y[i] = 0.0;

                        }
                        Sol_numcon = numcon;
                    }
                    // we need to resize
                    else
                    {
                        // allocate at least twice the previous size
                        int newsize;
                        // Growth rule matches the other groups: twice the current count or the
                        // request plus 100, whichever is larger.
                        if (2 * this.Sol_numcon > numcon + 100)
                            newsize = 2 * this.Sol_numcon;
                        else
                            newsize = numcon + 100;

                        // copy all elements from old X to new bigger X
                        double[] tmp = new double[newsize];
                        if (Slc != null) Tools.Arraycopy(Slc, 0, tmp, 0, Slc.Length);
                        Slc = tmp;

                        tmp = new double[newsize];
                        if (Suc != null) Tools.Arraycopy(Suc, 0, tmp, 0, Suc.Length);
                        Suc = tmp;

                        tmp = new double[newsize];
                        if (Xc != null) Tools.Arraycopy(Xc, 0, tmp, 0, Xc.Length);
                        Xc = tmp;

                        tmp = new double[newsize];
                        if (Y != null) Tools.Arraycopy(Y, 0, tmp, 0, Y.Length);
                        Y = tmp;

                        // Clears entries between the old count and the new one, which the copy may
                        // have carried over from an earlier, larger count.
                        for (int i = Sol_numcon; i < numcon; ++i)
                        {
                            Slc[i] = 0.0;
                            Suc[i] = 0.0;
                            Xc[i] = 0.0;
                            Y[i] = 0.0;

                        }
                        Sol_numcon = numcon;
                    }
                }
            }

            // Conic constraints
            if (numcone < 0)
                return;

            // The cone group follows the same pattern with capacity judged by Snx's length; a
            // negative numcone has already returned before this point.
            if (numcone <= this.Sol_numcone)
                this.Sol_numcone = numcone;
            else
            {
                // we have previously allocated enough
                if (Snx != null && numcone <= Snx.Length)
                {
                    for (int i = Sol_numcone; i < numcone; ++i)
                        Snx[i] = 0.0;
                    Sol_numcone = numcone;
                }
                // we need to resize
                else
                {
                    // allocate at least twice the previous size
                    int newsize;
                    if (2 * this.Sol_numcone > numcone + 100)
                        newsize = 2 * this.Sol_numcone;
                    else
                        newsize = numcone + 100;

                    // copy all elements from old X to new bigger X
                    double[] tmp = new double[newsize];
                    if (Snx != null) Tools.Arraycopy(Snx, 0, tmp, 0, Snx.Length);
                    Snx = tmp;
                    for (int i = Sol_numcone; i < numcone; ++i)
                        Snx[i] = 0.0;
                    Sol_numcone = numcone;
                }
            }
        }

    }
}
