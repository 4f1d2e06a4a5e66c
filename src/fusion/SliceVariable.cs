/*
 * Presents a strided window onto another variable. Each element of the slice shape maps to one
 * linear index in Origin, computed as First plus the sum of its per-dimension coordinates times
 * Strides. Primal and dual value reads, element names and Inst all translate slice indices into
 * Origin indices and then delegate to Origin, so the slice holds no values of its own. The
 * block-read overloads try two shortcuts before falling back to an explicit index list. Slicing
 * again yields a new view on the same Origin rather than a view on this view.
 */
using System;
using evnerel.fusion;
using monty=evnerel.fusion.Utils.Tools;

namespace evnerel.fusion
{
    public class SliceVariable : Variable
    {
        /// <summary>
        /// Variable whose elements this view reads; further slices keep pointing at it directly.
        /// </summary>
        private Variable Origin;
        /// <summary>
        /// Linear index in Origin of the slice element whose coordinates are all zero.
        /// </summary>
        private long First;
        /// <summary>
        /// Step in Origin's linear index per unit along each slice dimension; it is indexed by
        /// slice dimension, so it needs at least Shape.Nd entries.
        /// </summary>
        private long[] Strides;

        protected internal SliceVariable(Variable origin_, Set shape_, long first_, long[] strides_) : base(origin_.Model, shape_)
        {
            Origin = origin_;
            First  = first_;
            Strides = strides_;
        }

        /// <summary>
        /// Each requested slice index is split into coordinates and mapped to Origin, keeping the
        /// request order, and the whole list goes to Origin in one call. For example, key (1,2)
        /// with Strides (10,1) and First 5 gives 17.
        /// </summary>
        protected internal override void Level_values(long[] idxs, int offset, double[] target)
        {
            long[] aaidxs = new long[idxs.Length];
            for (int j = 0; j < idxs.Length; ++j)
            {
                int[] key = Shape.Idxtokey(idxs[j]);
                long acc = First;
                for (int i = 0; i < Shape.Nd; ++i)
                    acc += key[i] * Strides[i];
                aaidxs[j] = acc;
            }   
            Origin.Level_values(aaidxs, offset, target);
        }
        protected internal override void Level_values(long start, int[] nsize, long[] strides_, int offset, double[] target)
        {
            // Fast path: a request for the whole slice as one contiguous run is re-expressed as a
            // box with the slice's own dimensions and Origin's strides, starting at First. The
            // stride check is reached only when nsize has exactly one entry.
            if (start == 0 && nsize.Length == 1 && nsize[0]==Shape.Size && strides_[0]==1)
            {
                int[] nsize_ = new int[Shape.Nd];
                for (int i = 0; i < Shape.Nd; ++i)
                    nsize_[i] = Shape.Dim(i);
                Origin.Level_values(First, nsize_, Strides, offset, target);
            }
            else
            {
                int lnsize = nsize.Length;
                //Determine if linear
                bool linear = lnsize == Shape.Nd;
                for (int j = 0; j < lnsize && linear != false; ++j)
                    linear = strides_[j] == Shape.Stride(j);

                //If linear..
                if (linear)
                {
                    // For example, slice strides (4,1), Strides (10,1), First 5 and start 6 give
                    // counts 1 and 2, so the box begins at Origin index 5+10+2=17.
                    long first = First;
                    long remstart = start;
                    // Splits start into per-dimension counts using the request strides and moves
                    // first by the matching Origin strides.
                    for (int i = 0; i < Shape.Nd; ++i)
                    {
                        long k = remstart / strides_[i];
                        remstart -= strides_[i] * k;
                        first += Strides[i] * k;
                    }

                    Origin.Level_values(first, nsize, Strides, offset, target);
                }
                else
                {

                    // General case: every requested element is enumerated and its Origin index
                    // recorded, then a single indexed call is made. nelm is the product of the
                    // extents.
                    long nelm = 1;
                    for (int j = 0; j < nsize.Length; ++j)
                        nelm *= nsize[j];
                    long[] aaidxs = new long[nelm];
                    // htmp is an odometer whose entry 0 counts along the last request dimension.
                    // acc[j] holds the offset from start at which level j's current run began, and
                    // acc[0] is the offset of the current element.
                    int[] htmp = new int[nsize.Length];
                    long[] acc = new long[nsize.Length];
                    for (long k = 0; k < nelm; ++k)
                    {
                        // The slice index is turned into coordinates, mapped through
                        // Origin.Shape.Linearidx and shifted by First.
                        aaidxs[k] = Origin.Shape.Linearidx(Shape.Idxtokey(start + acc[0])) + First;
                        int j = 0;
                        htmp[0]++;
                        acc[0] += strides_[lnsize - 1];
                        // Carry: when a counter reaches its extent it resets, the next slower
                        // counter advances, and that level's offset moves by its stride. Extents
                        // (2,3) with strides (10,1) give offsets 0,1,2 then 10,11,12.
                        while ( j  < lnsize - 1 && htmp[j] >= nsize[lnsize - j - 1])
                        {
                            acc[j + 1] += strides_[lnsize - j - 2];
                            htmp[j] = 0;
                            htmp[j + 1]++;
                            ++j;
                        }
                        // Faster levels restart from the new base of the level that absorbed the
                        // carry, which discards the overshoot accumulated in acc[0].
                        for (int l = 0; l < j; ++l)
                            acc[l] = acc[j];
                    }

                    Origin.Level_values(aaidxs, offset, target);
                }
            }
        }
        /// <summary>
        /// Same index mapping as the indexed Level_values, but reads dual values from Origin.
        /// </summary>
        protected internal override void Dual_values(long[] idxs, int offset, double[] target)
        {
            long[] aaidxs = new long[idxs.Length];
            for (int j = 0; j < idxs.Length; ++j)
            {
                int[] key = Shape.Idxtokey(idxs[j]);
                long acc = First;
                for (int i = 0; i < Shape.Nd; ++i)
                    acc += key[i] * Strides[i];
                aaidxs[j] = acc;
            }
            Origin.Dual_values(aaidxs, offset, target);
        }
        /// <summary>
        /// Mirrors the block Level_values, with the same fast path, linear sub-box shortcut and
        /// enumerated fallback, forwarding to Origin's dual reads.
        /// </summary>
        protected internal override void Dual_values(long start, int[] nsize, long[] strides_, int offset, double[] target)
        {
            if (start == 0 && nsize.Length == 1 && nsize[0] == Shape.Size && strides_[0] == 1)
            {
                int[] nsize_ = new int[Shape.Nd];
                for (int i = 0; i < Shape.Nd; ++i)
                    nsize_[i] = Shape.Dim(i);
                Origin.Dual_values(First, nsize_, Strides, offset, target);
            }
            else
            {
                int lnsize = nsize.Length;
                //Determine if linear
                bool linear = lnsize == Shape.Nd;
                for (int j = 0; j < lnsize && linear != false; ++j)
                    linear = strides_[j] == Shape.Stride(j);

                //If linear..
                if (linear)
                {
                    long first = First;
                    long remstart = start;
                    for (int i = 0; i < Shape.Nd; ++i)
                    {
                        long k = remstart / strides_[i];
                        remstart -= strides_[i] * k;
                        first += Strides[i] * k;
                    }

                    Origin.Dual_values(first, nsize, Strides, offset, target);
                }
                else
                {

                    long nelm = 1;
                    for (int j = 0; j < nsize.Length; ++j)
                        nelm *= nsize[j];
                    long[] aaidxs = new long[nelm];
                    int[] htmp = new int[nsize.Length];
                    long[] acc = new long[nsize.Length];
                    for (long k = 0; k < nelm; ++k)
                    {
                        aaidxs[k] = Origin.Shape.Linearidx(Shape.Idxtokey(start + acc[0])) + First;
                        int j = 0;
                        htmp[0]++;
                        acc[0] += strides_[lnsize - 1];
                        while (j < lnsize - 1 && htmp[j] >= nsize[lnsize - j - 1])
                        {
                            acc[j + 1] += strides_[lnsize - j - 2];
                            htmp[j] = 0;
                            htmp[j + 1]++;
                            ++j;
                        }
                        for (int l = 0; l < j; ++l)
                            acc[l] = acc[j];
                    }

                    Origin.Dual_values(aaidxs, offset, target);
                }
            }
        }
        /// <summary>
        /// One-dimensional slice: moves First by firstidx and keeps Origin and Strides, so the
        /// result views Origin directly.
        /// </summary>
        public override Variable Slice(int firstidx, int lastidx)
        {
            return new SliceVariable(Origin, Shape.Slice(firstidx, lastidx), First + firstidx, Strides);
        }

        public override Variable Slice(int[] firstidx, int[] lastidx)
        {
            Set newshape = Shape.Slice(firstidx, lastidx);

            // Each starting coordinate times its Origin stride is added to the offset; firstidx
            // (1,2) with Strides (10,1) moves First by 12. Strides carry over because the step per
            // dimension does not change.
            long first_ = First;
            for (int i = 0; i < firstidx.Length; ++i)
                first_ += Strides[i] * firstidx[i];
            return new SliceVariable(Origin, newshape, first_, Strides);
        }
        protected internal override void ElementName(long index, evnerel.fusion.Utils.StringBuffer sb)
        {
            // Indices outside 0 to Shape.Size-1 are rejected before any mapping.
            if (index < 0 || index >= Shape.Size)
                throw new IndexError("Index out of bounds");


            long origidx = First;
            long rem = index;
            // The index is split into coordinates using the slice's own strides, and their Origin
            // offsets are accumulated. With slice strides (4,1), index 6 gives coordinates (1,2).
            for (int i = 0; i < Shape.Nd; ++i)
            {
                long k = rem / Shape.Stride(i);
                rem -= k * Shape.Stride(i);
                origidx += Strides[i] * k;
            }

            Origin.ElementName(origidx, sb);
        }
        /// <summary>
        /// Uses the same bounds check and index translation as ElementName; the remaining arguments
        /// pass through to Origin unchanged.
        /// </summary>
        protected internal override void Inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj)
        {
            if (index < 0 || index >= Shape.Size)
                throw new IndexError("Index out of bounds");


            long origidx = First;
            long rem = index;
            for (int i = 0; i < Shape.Nd; ++i)
            {
                long k = rem / Shape.Stride(i);
                rem -= k * Shape.Stride(i);
                origidx += Strides[i] * k;
            }

            Origin.Inst(origidx, offset, nindex, nsubi, nsubj);
        }
    }
}
