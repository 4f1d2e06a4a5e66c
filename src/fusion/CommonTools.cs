using System;
using evnerel.fusion.Utils;
using OutIntType   = System.Int32;
using OutLongType  = System.Int64;
using InIntType    = System.Int32;
using InLongType   = System.Int64;
using OutDoubleType = System.Double;
using InDoubleType = System.Double;
using OutStringType = System.String;

namespace evnerel.fusion
{
    /// <summary>
    /// Static helpers for indirect (argument) sorting of index arrays and for converting sparse
    /// triplet matrices. All sorts reorder idx only; the key arrays vals1/vals2 are never modified.
    /// </summary>
    public class CommonTools
    {
            /// <summary>
        /// Compare to value quadruples
        /// </summary>
        /// 
        private static int QsortCmp(int v1_0, int v1_1, int v2_0, int v2_1)
        {
            if (v1_0 < v2_0)
                return -1;
            else if (v1_0 > v2_0)
                return 1;

            if (v1_1 < v2_1)
                return -1;
            else if (v1_1 > v2_1)
                return 1;
            
            return 0;
        }

        private static int QsortCmp(long v1_0, long v1_1, long v2_0, long v2_1)
        {
            if (v1_0 < v2_0)
                return -1;
            else if (v1_0 > v2_0)
                return 1;

            if (v1_1 < v2_1)
                return -1;
            else if (v1_1 > v2_1)
                return 1;
            
            return 0;
        }

        private static void QsortSwap(long[] idx, long i, long j)
        {
            long t = idx[(int)i]; idx[(int)i] = idx[(int)j]; idx[(int)j] = t;
        }

        /// <summary>
        /// Lomuto partition of idx[first..last) by key: the pivot is parked at last-1, smaller keys
        /// are moved to the front, and the pivot is then swapped into place. Returns the pivot's
        /// final position. A null vals2 compares on vals1 only.
        /// </summary>
        private static long QsortPartition(long[] idx,
                                             int[] vals1, int[] vals2,
                                             long first, long last, long pivotIndex)
        {
            int pv1 = vals1[idx[(int)pivotIndex]];
            long i = first;

            if (vals2 != null)
            {
                int pv2 = vals2[idx[(int)pivotIndex]];

                // The pivot's keys are read before this swap, so moving its index does not change
                // pv1/pv2.
                QsortSwap(idx, pivotIndex, last - 1);
                for (long j = first; j < last - 1; ++j)
                {
                    if (QsortCmp(vals1[idx[(int)j]], vals2[idx[(int)j]], pv1, pv2) < 0)
                    {
                        QsortSwap(idx, j, i);
                        ++i;
                    }
                }
            }
            else
            {
                QsortSwap(idx, pivotIndex, last - 1);
                for (long j = first; j < last - 1; ++j)
                {
                    if (vals1[idx[(int)j]] < pv1)
                    {
                        QsortSwap(idx, j, i);
                        ++i;
                    }
                }
            }

            // Everything before i has a strictly smaller key, so the pivot lands between the
            // smaller and the not-smaller entries.
            QsortSwap(idx, i, last - 1);
            return i;

        }

        private static long QsortPartition(long[] idx,
                                     long[] vals1, long[] vals2,
                                     long first, long last, long pivotIndex)
        {
            long pv1 = vals1[(int)idx[(int)pivotIndex]];
            long i = first;

            if (vals2 != null)
            {
                long pv2 = vals2[(int)idx[(int)pivotIndex]];

                QsortSwap(idx, pivotIndex, last - 1);
                for (long j = first; j < last - 1; ++j)
                {
                    if (QsortCmp(vals1[(int)idx[(int)j]], vals2[(int)idx[(int)j]], pv1, pv2) < 0)
                    {
                        QsortSwap(idx, j, i);
                        ++i;
                    }
                }
            }
            else
            {
                QsortSwap(idx, pivotIndex, last - 1);
                for (long j = first; j < last - 1; ++j)
                {
                    if (vals1[(int)idx[(int)j]] < pv1)
                    {
                        QsortSwap(idx, j, i);
                        ++i;
                    }
                }
            }

            QsortSwap(idx, i, last - 1);
            return i;

        }

        /// <summary>
        /// Sort the vals1 using non-recurstive quicksort.
        /// </summary>
        /// 
        protected internal static void ArgQsortNR(long[] idx,
                                                    int[] vals1, int[] vals2,
                                                    long first, long last)
        {
            // Stack of size 2*idx.Length+2 holds the pending half-open (left,right) pairs, of which
            // there are at most one more than elements; an empty idx sorts nothing.
            long[] stack = new long[2 * idx.Length + 2];
            int sp = 0;
            if (idx.Length > 0)
            {
                stack[sp++] = first;
                stack[sp++] = last; 
            }

            while (sp > 0)
            {
                // pop left and right from stack
                long right = stack[--sp];
                long left = stack[--sp];

                if (right > left)
                {
                    long pivotIndex = (left + (right - left) / 2);
                    long new_pivotIndex = QsortPartition(idx, vals1, vals2, left, right, pivotIndex);

                    // Insert [left,new_pivotIndex)
                    stack[sp++] = left;
                    stack[sp++] = new_pivotIndex;

                    // Insert [new_pivotIndex + 1,right)
                    stack[sp++] = new_pivotIndex + 1;
                    stack[sp++] = right;
                }
            }
        }


        /// <summary>
        /// Recursive sort of the half-open range [first,last); the pivot slot itself is excluded
        /// from both halves.
        /// </summary>
        private static void ArgQsort_prv(long[] idx,
                                           int[] vals1, int[] vals2,
                                           long first, long last)
        {
            if (first < last)
            {
                
                long pivotIndex = first + (last - first) / 2;
                long new_pivotIndex = QsortPartition(idx, vals1, vals2, first, last, pivotIndex);

                // recursively invoke function on two halves.
                ArgQsort_prv(idx, vals1, vals2, first, new_pivotIndex);
                ArgQsort_prv(idx, vals1, vals2, new_pivotIndex + 1, last);

            }
        }
        private static void ArgQsort_prv(long[] idx,
                                           long[] vals1, long[] vals2,
                                           long first, long last)
        {
            if (first < last)
            {

                long pivotIndex = first + (last - first) / 2;
                long new_pivotIndex = QsortPartition(idx, vals1, vals2, first, last, pivotIndex);

                // recursively invoke function on two halves.
                ArgQsort_prv(idx, vals1, vals2, first, new_pivotIndex);
                ArgQsort_prv(idx, vals1, vals2, new_pivotIndex + 1, last);

            }
        }

        /// <param name="idx">Indices to sort</param>
        /// <param name="vals1">Primary key</param>
        /// <param name="vals2">Secodnary key</param>
        /// <param name="first">Position of first item</param>
        /// <param name="last">Position one after last index</param>
        public static void ArgQsort(long[] idx,
                                     int[] vals1, int[] vals2,
                                     long first, long last)
        {

            // check if presorted
            bool sorted = true;
            if (first + 1 < last)
            {
                if (vals2 != null)
                {
                    // Any adjacent pair that compares smaller counts as unsorted, so the quicksort
                    // is skipped only when the keys are already non-decreasing.
                    for (long i = first + 1; (i < last) && (sorted != false); ++i)
                        if (QsortCmp(vals1[idx[(int)i]], vals2[idx[(int)i]],
                                      vals1[idx[(int)i - 1]], vals2[idx[(int)i - 1]]) < 0)
                            sorted = false;
                }
                else
                {
                    for (long i = first + 1; (i < last) && (sorted != false); ++i)
                        if (vals1[idx[(int)i]] < vals1[idx[(int)i - 1]])
                            sorted = false;
                }
            }

            if (!sorted)
                ArgQsort_prv(idx, vals1, vals2,
                               first, last);
        }

        public static void ArgQsort(long[] idx,
                                       long[] vals1, long[] vals2,
                                       long first, long last)
        {

            // check if presorted
            bool sorted = true;
            if (first + 1 < last)
            {
                if (vals2 != null)
                {
                    for (long i = first + 1; (i < last) && (sorted != false); ++i)
                        if (QsortCmp(vals1[(int)idx[(int)i]], vals2[(int)idx[(int)i]],
                                      vals1[(int)idx[(int)i - 1]], vals2[(int)idx[(int)i - 1]]) < 0)
                            sorted = false;
                }
                else
                {
                    for (long i = first + 1; (i < last) && (sorted != false); ++i)
                        if (vals1[(int)idx[(int)i]] < vals1[(int)idx[(int)i - 1]])
                            sorted = false;
                }
            }

            if (!sorted)
                ArgQsort_prv(idx, vals1, vals2,
                               first, last);
        }

        /// <summary>
        /// Merges the adjacent runs src[si0..si1) and src[si1..si2) into tgt at the same positions,
        /// ordered by vals[src[*]]. The ends are clipped to src.Length so the last, shorter run of
        /// a pass is handled.
        /// </summary>
        private static void MergeInto(int[] src, int[] tgt, int[] vals,
                                        int si0, int si1, int si2)
        {
            if (si2 > src.Length) si2 = src.Length;
            if (si1 > si2) si1 = si2;
            // No second run exists, so the first run is copied unchanged to keep tgt complete for
            // the next pass.
            if (si1 == si2)
            {
                // Second parameter is finished already - copy the remainder of the first parameter:
                Tools.Arraycopy(src, si0, tgt, si0, si1 - si0);
                return;
            }

            // interleave values:
            int i1 = si0;
            int i2 = si1;
            int out_i = si0;

            #region main loop
            while (i1 < si1 && i2 < si2)
            {
                // On equal keys the second run's item is taken first, so this merge is not stable.
                if (vals[src[i1]] < vals[src[i2]])
                {
                    tgt[out_i] = src[i1];
                    ++i1;
                }
                else
                {
                    // Copy val[param2[i2]] to output
                    tgt[out_i] = src[i2];
                    ++i2;
                }
                ++out_i;
            } // end while loop
            #endregion

            #region finish the rest
            while (i1 < si1)
            {
                // Append the rest of the first param instance
                tgt[out_i] = src[i1];
                ++i1;
                ++out_i;
            }
            while (i2 < si2)
            {
                // Append the rest of the last param instance
                tgt[out_i] = src[i2];
                ++i2;
                ++out_i;
            }
            #endregion
        }
        /// <summary>
        /// Computes an indirect sorting of vals by idx array.
        /// </summary>
        /// <param name="idx">Initialized as 0:(K-1)</param>
        /// <param name="vals">Must be of the same size as idx.</param>
        public static void ArgMSort(int[] idx, int[] vals)
        {
            int[] tmp = new int[idx.Length];

            bool src_is_idx = false;
            for (int dist = 1; dist < idx.Length; dist *= 2)
            {
                src_is_idx = !src_is_idx;
                for (int i = 0; i < idx.Length; i += 2 * dist)
                {
                    if (src_is_idx)
                        MergeInto(idx, tmp, vals,
                                   i, i + dist, i + 2 * dist);
                    else // src contains sorted iota vector
                        MergeInto(tmp, idx, vals,
                                   i, i + dist, i + 2 * dist);
                }
            } // end for dist

            // An odd number of passes leaves the sorted order in tmp, so it is copied back. With
            // length 0 or 1 no pass runs and idx stays unchanged.
            if (src_is_idx)
            { // copy back again:
                Tools.Arraycopy(tmp, 0, idx, 0, idx.Length);
            }

        } // end function argmsort


        /// <summary>
        /// Converts the sparse matrix (subi,subj,val) to unique, ordered sparse triplet.
        /// The sistem matrix has shape (nelm,dimi,dimj) and is not nescessarily symmetric.
        /// 
        /// Parameters (subi,subj) specifies position of the nonzero element, and 
        /// val specifies the value. Multiple elements in the triplets may specify the 
        /// same value. The arrays are sorted in non-decreasing order and duplicates are
        /// summed.
        /// 
        /// The resulting new unique triplet is placed in
        /// * tsubi
        /// * tsubj
        /// * tval
        /// 
        /// * There is no provision to trim small values.
        /// </summary>
        public static void TripletSort(int[] subi, int[] subj, double[] val,
                                    OutIntType[][] tsubi_, OutIntType[][] tsubj_, OutDoubleType[][] tval_,
                                    InLongType nelm, int dimi, int dimj)
        {
            // 1. Sort by subj using counting sort
            int[] idx = new int[nelm];
            long[] ptrcol = new long[dimj + 2];
            long k;
            // Accumulate adjacent entries
            for (k = 0; k != nelm; ++k)
                ++ptrcol[subj[(int)k] + 2];

            // compute exclusive scan
            for (int i = 1; i < dimj; ++i)
                ptrcol[i + 1] += ptrcol[i];

            // Insert into array using ptrcol as running index
            for (int i = 0, endi = (int)nelm; i < endi; ++i)
            {
                int c = subj[i];
                idx[ptrcol[c + 1]] = i;
                // Bumping ptrcol[c+1] as a cursor leaves it at the end of column c, which is the
                // start of column c+1, so afterwards ptrcol[c]..ptrcol[c+1] spans column c.
                ++ptrcol[c + 1];
            }

            // 2. Sort each bin by subi using counting sort
            long[] ptrrow = new long[dimi + 2];
            int[] idx2 = new int[nelm];

            for (int i = 0, endi = (int)nelm; i < endi; ++i)
                ++ptrrow[subi[i] + 2];

            // Compute exclusive scan
            for (int i = 1; i < dimi; ++i)
                ptrrow[i + 1] += ptrrow[i];

            // Accumulate into bins
            for (int c = 0; c < dimj; ++c)
            {
                for (long ki = ptrcol[c]; ki < ptrcol[c + 1]; ++ki)
                {
                    int r = subi[idx[ki]];
                    idx2[ptrrow[r + 1]] = idx[ki];
                    ++ptrrow[r + 1];
                }
            }

            // 2. Sum adjacent entries
            int nnz = 1;
            {
                int pr = subi[idx2[0]];
                int pc = subj[idx2[0]];

                for (int i = 1, endi = (int)nelm; i < endi; ++i)
                {
                    int j = idx2[i];
                    if ((pr != subi[j]) || (pc != subj[j]))
                    {
                        pr = subi[j];
                        pc = subj[j];
                        ++nnz;
                    }
                }
            }

            int[] ksubi = new int[nnz];
            int[] ksubj = new int[nnz];
            double[] kval = new double[nnz];

            {
                int j = idx2[0];
                ksubi[0] = subi[j];
                ksubj[0] = subj[j];
                kval[0] = val[j];

                nnz = 1;
                for (int i = 1, endi = (int)nelm; i < endi; ++i)
                {
                    int ji = idx2[i];
                    // subk cannot be empty matrix, it must have at least one element
                    if ((ksubi[nnz - 1] == subi[ji]) && (ksubj[nnz - 1] == subj[ji]))
                    {
                        kval[nnz - 1] += val[ji];
                    }
                    else
                    {
                        ksubi[nnz] = subi[ji];
                        ksubj[nnz] = subj[ji];
                        kval[nnz] = val[ji];
                        ++nnz;
                    }
                }
            }
            // Results are handed back through slot 0 of each one-element array, acting as output
            // parameters.
            tsubi_[0] = ksubi;
            tsubj_[0] = ksubj;
            tval_[0] = kval;
        }

        /// <summary>
        /// Produces the column-major reordering of a row-ordered triplet and returns it with the
        /// row and column roles swapped. It reads subj[ki] and val[ki] at row-pointer positions, so
        /// the input must already be sorted by row.
        /// </summary>
        public static void TransposeTriplets(int[] subi, int[] subj, double[] val,
                                           OutIntType[][] tsubi_, OutIntType[][] tsubj_, OutDoubleType[][] tval_,
                                           InLongType nelm, int dimi, int dimj)
        {
            // 1a. Place indexes in bins bin[subj[k]] = k; k=0...nelm-1
            // 1b. Sort vector bin[0...nelm-1] by subi[*]
            long[] rowptr = new long[dimi + 2];
            long[] colptr = new long[dimj + 2];
            long k;
            for (k = 0; k != nelm; ++k)
            {
                ++colptr[subj[k] + 1];
                ++rowptr[subi[k] + 1];
            }

            // Compute exclusive scan
            for (int i = 1; i < dimi; ++i)
                rowptr[i + 1] += rowptr[i];

            // Compute exclusive scan
            for (int i = 1; i < dimj; ++i)
                colptr[i + 1] += colptr[i];

            int[] subj__ = new int[nelm];
            int[] subi__ = new int[nelm];
            double[] val__ = new double[nelm];

            for (int i = 0; i < dimi; ++i)
            {
                for (long ki = rowptr[i]; ki < rowptr[i + 1]; ++ki)
                {
                    int j = subj[ki];
                    long cki = colptr[j];

                    subi__[cki] = i;
                    subj__[cki] = j;
                    val__[cki] = val[ki];

                    ++colptr[j];
                }
            }

            // Storing subj__ into tsubi_ and subi__ into tsubj_ swaps the roles of rows and
            // columns, which is what turns the result into the transpose.
            tsubi_[0] = subj__;
            tsubj_[0] = subi__;
            tval_[0] = val__;
        }

        public static void TransposeTriplets(int[] subi, int[] subj, double[] val,
                                           OutLongType[][] tsubi_, OutLongType[][] tsubj_, OutDoubleType[][] tval_,
                                           InLongType nelm, int dimi, int dimj)
        {
            // 1a. Place indexes in bins bin[subj[k]] = k; k=0...nelm-1
            // 1b. Sort vector bin[0...nelm-1] by subi[*]
            long[] rowptr = new long[dimi + 2];
            long[] colptr = new long[dimj + 2];
            long k;
            for (k = 0; k != nelm; ++k)
            {
                ++colptr[subj[k] + 1];
                ++rowptr[subi[k] + 1];
            }

            // Compute exclusive scan
            for (int i = 1; i < dimi; ++i)
                rowptr[i + 1] += rowptr[i];

            // Compute exclusive scan
            for (int i = 1; i < dimj; ++i)
                colptr[i + 1] += colptr[i];

            long[] subj__ = new long[nelm];
            long[] subi__ = new long[nelm];
            double[] val__ = new double[nelm];

            for (int i = 0; i < dimi; ++i)
            {
                for (long ki = rowptr[i]; ki < rowptr[i + 1]; ++ki)
                {
                    int j = subj[ki];
                    long cki = colptr[j];

                    subi__[cki] = i;
                    subj__[cki] = j;
                    val__[cki] = val[ki];

                    ++colptr[j];
                }
            }

            tsubi_[0] = subj__;
            tsubj_[0] = subi__;
            tval_[0] = val__;
        }

        /// <summary>
        /// Increments integer vector of size D as it were a
        /// a index into a ND tensor with index bounds
        /// 
        /// int [] lastidx = { 3,3 }
        /// 
        /// NDIncr(ndidx, {0,0}, lastidx) 
        /// would loop ndidx over {(0,0), (0,1), (0,2), (1,0), ... ,(2,2)} - not including (3,3)
        /// </summary>
        public static void NdIncr(int[] ndidx, int[] first, int[] last)
        {
            int innermost = ndidx.Length - 1;

            ++ndidx[innermost];
            while (innermost > 0 && ndidx[innermost] >= last[innermost])
            {
                ndidx[innermost] = first[innermost];
                ++ndidx[innermost - 1];
                --innermost;
            }
        }
            
        }

}
