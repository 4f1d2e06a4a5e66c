/*
 * Holds the nonzeros of a block of linear rows as (row, column, coefficient) triples plus one
 * constant per row, and collects later additions in a separate buffer until they are merged. The
 * constructor expands the row pointers into per-entry row indexes. Add and Unchecked_add_l append
 * further rows, always the same row count, to the buffer and add their constants straight into
 * Bfix. Flush merges the buffer into the stored triples in (row, column) order, summing the
 * coefficients of equal pairs, reports the entries that changed and empties the buffer, so later
 * additions start a new buffer.
 */
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
    /// <summary>
    /// Cache structure for the rows of a linear constraint:
    /// 
    ///        row[i]+b[i],   i = 1,..,numrow.
    /// 
    ///    cache (subi,subj,cof), b.
    /// 
    /// (subi,subj) entries have no order requirements.
    /// 
    /// (subi,subj) index duplicates are allowed, but their occurrence makes the object
    /// have a more ineffient caching structure? Example of duplicates:
    ///  
    ///      row1: 3*x+7*y                    row1 1 2  3.0
    ///      row2: 5*y              is saved  as row2 2  5.0
    ///      row3: 6*x+1*z                    row3 1 3  6.0  
    ///                                       row3 1 1  1.0
    /// So  row3=(1*x+0*z)+(6*x+1*z)
    /// 
    /// This usually is not a problem.
    /// </summary>

    public class ConstraintCache
    {
        /// <summary>
        /// Row count, fixed at construction; every later addition must match it.
        /// </summary>
        public int Nrows;
        /// <summary>
        /// Running count of nonzeros received, raised by each addition; Flush leaves it unchanged
        /// even when entries are summed together.
        /// </summary>
        public long Nnz;
        public int[] Subj;
        /// <summary>
        /// Row index of each stored nonzero, parallel to Subj and Cof.
        /// </summary>
        public int[] Subi;
        public double[] Cof;
        public double[] Bfix;

        /// <summary>
        /// Buffered additions not yet merged. Only the first Nunordered entries are valid, and the
        /// arrays may be longer than that.
        /// </summary>
        public double[] Buffer_cof;
        public int[] Buffer_subj;
        public int[] Buffer_subi;
        public long Nunordered;  // Number of valid buffer items

        /// <summary>
        /// creates a cache structure with an empty buffer. 
        /// also wraps objects to avoid copying when possible
        /// </summary>
        /// <param name="ptrb_">Expression row offsets</param>
        /// <param name="cof_">Expression nonzero coefficients</param>
        /// <param name="subj_">Expression column indexes</param>
        /// <param name="bfix_">Constant terms</param>
        public ConstraintCache(long[] ptrb_, double[] cof_, int[] subj_, double[] bfix_)
        {
            // ptrb_ holds Nrows+1 offsets, so its last value is the nonzero count.
            Nrows = ptrb_.Length - 1;
            Nnz = ptrb_[ptrb_.Length - 1];

            Subj = new int[Nnz];
            Subi = new int[Nnz];
            Cof = new double[Nnz];

            // A supplied constant array is stored as the same reference, so later additions to
            // Bfix also change the caller's array.
            if (bfix_ != null)
                Bfix = bfix_;
            else
                Bfix = new double[Nrows];

            Tools.Arraycopy(subj_, 0, Subj, 0, Nnz);
            Tools.Arraycopy(cof_, 0, Cof, 0, Nnz);
            // Expands the row pointers into one row index per entry; ptrb {0,2,3} gives Subi
            // {0,0,1}.
            for (int i = 0, e = Nrows; i < e; ++i)
                for (long k = ptrb_[i + 1], kp = ptrb_[i]; kp < k; ++kp)
                    Subi[kp] = i;

            Buffer_cof = null;
            Buffer_subj = null;
            Buffer_subi = null;
            Nunordered = 0;
        }

        /// <summary>
        /// Number of unflushed entries in the buffer storage.
        /// </summary>
        public virtual long NumUnsorted()
        {
            return Nunordered;
        }

        /// <summary>
        /// Flushes all buffered entries
        /// </summary>
        /// <param name="ressubi">Row indexes</param>
        /// <param name="ressubj">Column indexes</param>
        /// <param name="rescof">coefficients</param>
        /// <param name="resbfix">Constant terms</param>
        public virtual long Flush(int[] ressubi, int[] ressubj, double[] rescof, double[] resbfix)
        {
            // The result arrays receive only entries that the buffer added or changed, at most
            // Nunordered of them, and resbfix, when given, needs Nrows slots. The return value is
            // the number of entries written.
            long[] p = null;
            if (Bfix != null && resbfix != null) for (int i = 0, e = Nrows; i < e; ++i) resbfix[i] = Bfix[i];
            // Constants are copied out even when nothing is buffered.
            if (Nunordered == 0) return 0;
            bool isordered = false;
            {
                // Checks whether the buffer is already nondecreasing by row, then by column. If it
                // is, the merge reads it directly; otherwise it reads it through the permutation p
                // from ArgQsort.
                int k = 1;
                while (k < Nunordered && (Buffer_subi[k - 1] < Buffer_subi[k] || (Buffer_subi[k - 1] == Buffer_subi[k] && Buffer_subj[k - 1] <= Buffer_subj[k])))
                    ++k;
                isordered = (k == Nunordered);
            }

            if (!isordered)
            {
                p = new long[Nunordered];
                for (long i = 0, k = Nunordered; i < k; ++i) p[i] = i;
                CommonTools.ArgQsort(p, Buffer_subi, Buffer_subj, 0, Nunordered);
            }
            // The temporary arrays are sized for the case where no pairs match, and are trimmed
            // later.
            int i_aug = Subi.Length;
            int[] tsubi = new int[Nunordered + i_aug];
            int[] tsubj = new int[Nunordered + i_aug];
            double[] tcof = new double[Nunordered + i_aug];
            long j = 0;
            int kept = 0;
            // Two-pointer merge of stored and buffered triples by (row, column). A smaller stored
            // entry goes only to the merged arrays, and a smaller buffer entry goes to both the
            // merged and the result arrays. Equal pairs keep the stored coefficient plus every
            // consecutive buffered entry with the same pair. Example: stored (0,1,3.0),(1,2,5.0)
            // and buffer (0,1,2.0),(0,4,1.0) merge to (0,1,5.0),(0,4,1.0),(1,2,5.0); the first two
            // are written to the results and 2 is returned.
            if (isordered)
            {
                int i1 = 0, j1 = 0;

                int i_ = i_aug;
                long j_ = Nunordered;
                int k = 0;
                while (i1 < i_ && j1 < j_)
                {
                    if (Subi[i1] < Buffer_subi[j1] || (Subi[i1] == Buffer_subi[j1] && Subj[i1] < Buffer_subj[j1]))
                    {
                        tsubi[k] = Subi[i1];   /* ####### INEFFICIENT CODE ##### */
                        tsubj[k] = Subj[i1];
                        tcof[k] = Cof[i1];

                        ++i1; ++k;
                    }
                    else if (Subi[i1] > Buffer_subi[j1] || (Subi[i1] == Buffer_subi[j1] && Subj[i1] > Buffer_subj[j1]))
                    {
                        tsubi[k] = Buffer_subi[j1];
                        tsubj[k] = Buffer_subj[j1];
                        tcof[k] = Buffer_cof[j1];

                        ressubi[j] = tsubi[k];
                        ressubj[j] = tsubj[k];
                        rescof[j] = tcof[k];
                        ++j; ++j1; ++k;
                    }
                    else
                    {
                        tsubi[k] = Subi[i1];
                        tsubj[k] = Subj[i1];
                        tcof[k] = Cof[i1];

                        // Consumes all buffered duplicates of this pair, so several additions to
                        // one coefficient become a single entry.
                        for (; i1 < Subi.Length && j1 < j_ &&
                               Subi[i1] == Buffer_subi[j1] && Subj[i1] == Buffer_subj[j1]; ++j1) /* ####### INEFFICIENT CODE ##### */
                        {
                            tcof[k] += Buffer_cof[j1];
                        }

                        ressubi[j] = tsubi[k];
                        ressubj[j] = tsubj[k];
                        rescof[j] = tcof[k];

                        ++j;
                        ++i1;
                        ++k;
                    }
                }

                // Leftover stored entries are unchanged and go only to the merged arrays; leftover
                // buffered entries are new and also go to the results.
                for (; i1 < i_; ++i1, ++k)
                {
                    tsubi[k] = Subi[i1];
                    tsubj[k] = Subj[i1];
                    tcof[k] = Cof[i1];
                }
                while (j1 < j_)
                {
                    tsubi[k] = Buffer_subi[j1];
                    tsubj[k] = Buffer_subj[j1];
                    tcof[k] = Buffer_cof[j1];

                    ressubi[j] = tsubi[k];
                    ressubj[j] = tsubj[k];
                    rescof[j] = tcof[k];
                    ++j; ++j1; ++k;
                }
                kept = k;
            }
            else
            {
                // Same merge as above, except that every buffer access goes through p so the
                // buffer is read in sorted order.
                int i1 = 0, j1 = 0;

                int i_ = i_aug;
                long j_ = Nunordered;
                int k = 0;
                while (i1 < i_ && j1 < j_)
                {
                    if (Subi[i1] < Buffer_subi[p[j1]] || (Subi[i1] == Buffer_subi[p[j1]] && Subj[i1] < Buffer_subj[p[j1]]))
                    {
                        tsubi[k] = Subi[i1];   /* ####### INEFFICIENT CODE ##### */
                        tsubj[k] = Subj[i1];
                        tcof[k] = Cof[i1];

                        ++i1; ++k;
                    }
                    else if (Subi[i1] > Buffer_subi[p[j1]] || (Subi[i1] == Buffer_subi[p[j1]] && Subj[i1] > Buffer_subj[p[j1]]))
                    {
                        tsubi[k] = Buffer_subi[p[j1]];
                        tsubj[k] = Buffer_subj[p[j1]];
                        tcof[k] = Buffer_cof[p[j1]];

                        ressubi[j] = tsubi[k];
                        ressubj[j] = tsubj[k];
                        rescof[j] = tcof[k];
                        ++j; ++j1; ++k;
                    }
                    else
                    {
                        tsubi[k] = Subi[i1];
                        tsubj[k] = Subj[i1];
                        tcof[k] = Cof[i1];
                        for (; j1 < j_ && Subi[i1] == Buffer_subi[p[j1]] && Subj[i1] == Buffer_subj[p[j1]]; ++j1) /* ####### INEFFICIENT CODE ##### */
                        {
                            tcof[k] += Buffer_cof[p[j1]];
                        }
                        ressubi[j] = tsubi[k];
                        ressubj[j] = tsubj[k];
                        rescof[j] = tcof[k];

                        ++j;
                        ++i1;
                        ++k;
                    }
                }

                for (; i1 < i_; ++i1, ++k)
                {
                    tsubi[k] = Subi[i1];
                    tsubj[k] = Subj[i1];
                    tcof[k] = Cof[i1];
                }
                while (j1 < j_)
                {
                    tsubi[k] = Buffer_subi[p[j1]];
                    tsubj[k] = Buffer_subj[p[j1]];
                    tcof[k] = Buffer_cof[p[j1]];

                    ressubi[j] = tsubi[k];
                    ressubj[j] = tsubj[k];
                    rescof[j] = tcof[k];
                    ++j; ++j1; ++k;
                }
                kept = k;
            }


            // Only the merged entries are kept, so no unused zero entries trail the sorted ones.
            System.Array.Resize(ref tsubi, kept);
            System.Array.Resize(ref tsubj, kept);
            System.Array.Resize(ref tcof, kept);
            // The merged triples become the stored ones, so the next Flush merges against them.
            Subi = tsubi;
            Subj = tsubj;
            Cof = tcof;

            Nunordered = 0; /* This has to be set even if ordered, to indexate the buffers as empty. */
            return j;
        }

        /// <summary>
        /// Buffers the supplied expression data
        /// </summary>
        public virtual void Add(long[] ptrb_, int[] subj_, double[] cof_, double[] bfix_)
        {
            // Checks only the lengths of the row pointers and constants; subj_ and cof_ must hold
            // at least ptrb_[Nrows] entries.
            if (ptrb_.Length != Nrows + 1 || (bfix_ != null && bfix_.Length != Nrows))
                throw new LengthError("Mismatching expression lengths");
            Unchecked_add_l(ptrb_, subj_, cof_, bfix_);
        }

        protected internal virtual void Unchecked_add_l(long[] ptrb_, int[] subj_, double[] cof_, double[] bfix_)
        {

            // New entries go after the Nunordered valid ones.
            long newlen = Nunordered + ptrb_[Nrows];
            long addnz = ptrb_[Nrows];

            int[] tsubi, tsubj;
            double[] tcof;
            // When the buffer is too small it grows to exactly newlen and the valid entries are
            // copied over; otherwise it is filled in place.
            if (Buffer_cof == null || Buffer_cof.Length < newlen)
            {
                tsubi = new int[newlen];
                tsubj = new int[newlen];
                tcof = new double[newlen];

                if (Buffer_cof != null)
                {
                    Tools.Arraycopy(Buffer_subi, 0, tsubi, 0, Nunordered);
                    Tools.Arraycopy(Buffer_subj, 0, tsubj, 0, Nunordered);
                    Tools.Arraycopy(Buffer_cof, 0, tcof, 0, Nunordered);
                }
            }
            else
            {
                tsubi = Buffer_subi;
                tsubj = Buffer_subj;
                tcof = Buffer_cof;
            }

            // Row indexes of the added entries are expanded from ptrb_ and stored at Nunordered
            // plus their offset.
            for (int i = 0, e = Nrows; i < e; ++i)
                for (long k = ptrb_[i + 1], kp = ptrb_[i]; kp < k; ++kp)
                    tsubi[Nunordered + kp] = i;
            Tools.Arraycopy(subj_, 0, tsubj, Nunordered, addnz);
            Tools.Arraycopy(cof_, 0, tcof, Nunordered, addnz);

            Buffer_subi = tsubi;
            Buffer_subj = tsubj;
            Buffer_cof = tcof;

            // Constants bypass the buffer and are summed into Bfix at once.
            if (bfix_ != null)
            {
                for (int i = 0, e = Nrows; i < e; ++i) Bfix[i] += bfix_[i];
            }

            Nunordered = newlen;
            Nnz += addnz;
        }

        /// <summary>
        /// Adds constants only; bfix_ needs at least Nrows entries, and its length is not checked.
        /// </summary>
        protected internal virtual void Unchecked_add_fx(double[] bfix_)
        {
            for (int i = 0, e = Nrows; i < e; ++i) Bfix[i] += bfix_[i];
        }
    }
}
