/*
 * Presents several variables stacked along one dimension as one variable, without copying their
 * elements. The constructor checks the shapes through Compute_shape, drops empty members and
 * records in Varsb how far each member reaches along the stack dimension. Every element access
 * (slicing, level and dual values, instantiation and naming) splits an index into a multi-index
 * and finds the owning member by scanning Varsb. It then shifts the stack coordinate into that
 * member's local range and delegates to the member. A slice that spans several members is rebuilt
 * as a new CompoundVariable of the sliced pieces.
 */
using System;

using evnerel.fusion.Utils;

namespace evnerel.fusion {
    public class CompoundVariable : Variable {
        /// <summary>
        /// Members with at least one element, in stacking order; empty inputs are dropped.
        /// </summary>
        private Variable[] Vars;
        /// <summary>
        /// Prefix boundaries along the stack dimension: member j covers coordinates [Varsb[j],
        /// Varsb[j+1]). Stack extents 3, 2 and 4 give [0,3,5,9]. Every lookup below picks the first
        /// j whose Varsb[j+1] is greater than the coordinate.
        /// </summary>
        private int[] Varsb;
        /// <summary>
        /// Dimension along which the members are stacked; all other dimensions are equal across
        /// nonempty members.
        /// </summary>
        private int Stackdim;

        /// <summary>
        /// The base class receives the first member's model and the stacked shape before the body
        /// runs, so a shape mismatch throws before Vars and Varsb are built.
        /// </summary>
        protected internal CompoundVariable(Variable[] v, int dim): 
            base(Model_from_var(v), Compute_shape(v, dim)) { 
                int num_nonempty_vars = 0;
                int num_split_vars = 0;
                for (int i = 0; i < v.Length; ++i)
                    if (v[i].Shape.Size == 1) {
                        ++num_nonempty_vars;
                        ++num_split_vars;
                    }
                    else if (v[i].Shape.Size > 1) {
                        ++num_nonempty_vars;
                        num_split_vars += v[i].Shape.Dim(dim);
                    }

                Vars  = new Variable[num_nonempty_vars];
                Varsb = new int[num_nonempty_vars+1];
                Varsb[0] = 0;
                Stackdim = dim;

                int j= 0;
                for (int i = 0; i < v.Length; ++i)
                    if (v[i].Shape.Size > 0) {
                        Vars[j] = v[i];
                        Varsb[j+1] = Varsb[j]
                                + (v[i].Shape.Size == 1 ? 1
                                   : v[i].Shape.Dim(dim));
                        ++j;
                    }
            }
        

        /// <summary>
        /// Takes the model from the first element only; the other members' models are not compared
        /// here.
        /// </summary>
        private static Model Model_from_var(Variable []v) {
           return v[0].Model;
        }
        
        /// <summary>
        /// Every nonempty member must match the reference shape of v[0] in rank and in each
        /// dimension except sdims; extents along sdims are summed. Stacking (2,3) and (4,3) on
        /// dimension 0 gives (6,3). A rank-1 result is an IntSet, any other an NDSet.
        /// </summary>
        private static Set Compute_shape(Variable[] v, int sdims) {
            Set shape = v[0].Shape;
            int stackdim_size = 0;
            foreach(Variable vv in v)   
                if (vv.Shape.Size > 0) {
                    if (vv.Shape.Nd != shape.Nd)
                        throw new DimensionError("Mismatching variable shape");
                    for (int dd = 0; dd < shape.Nd; ++dd)
                        if (dd != sdims && shape.Dim(dd) != vv.Shape.Dim(dd))
                            throw new DimensionError("Mismatching variable shape");
                    stackdim_size += vv.Shape.Dim(sdims);
                }
            if (shape.Nd == 1)
                return new IntSet(stackdim_size);

            int [] Vshape = new int[shape.Nd];
            for (int ii = 0; ii < shape.Nd; ++ii)
                Vshape[ii] = shape.Dim(ii);
            Vshape[sdims] = stackdim_size;
            return new NDSet(Vshape);
        }

        /// <summary>
        /// Takes the half-open range [first,last) of a rank-1 compound; an empty range yields an
        /// empty SliceVariable.
        /// </summary>
        public override Variable Slice(int first, int last) {
            if (Shape.Nd != 1)
                throw new SliceError("Slice has wrong number of dimensions");
            if (first > last)
                throw new SliceError("Invalid slice range");
            if (first < 0 || last > Shape.Dim(0))
                throw new SliceError("Slice index is out of bounds");

            if (first == last) 
                return new SliceVariable(this, new IntSet(0), 0, new long[1]);

            int vf, vl, ff, lf;
            // vf is the first member whose end lies past first. The vl scan uses > so that a last
            // equal to a boundary stays in the earlier member. With Varsb [0,3,5,9], first=2 and
            // last=7 give vf=0 with local first 2, and vl=2 with local last 2.
            for (vf = 0; first >= Varsb[vf+1]; ++vf);
            ff = vf;
            first -= Varsb[vf];
            for (vl = ff; last > Varsb[vl+1]; ++vl);
            lf = vl;
            last  -= Varsb[lf];

            // A range inside a single member is delegated directly, with no compound wrapper.
            if (ff == lf) return Vars[ff].Slice(first, last);

            // Continuing the example, arr holds Vars[0] sliced [2,3), Vars[1] whole and Vars[2]
            // sliced [0,2), five elements in total. End members are sliced only when they are
            // partial.
            Variable []arr = new Variable[lf-ff+1];
            if (first > 0) arr[0] = Vars[ff].Slice(first, Vars[ff].Shape.Dim(0));
            else arr[0] = Vars[ff];
            if (last  < Vars[lf].Shape.Dim(0))
                arr[arr.Length-1] = Vars[lf].Slice(0, last);
            else 
                arr[arr.Length-1] = Vars[lf];
            for (int ai = 1; ai < arr.Length-1; ++ai)
                arr[ai] = Vars[ff+ai];

            return new CompoundVariable(arr, 0);
        }


        /// <summary>
        /// Takes a per-dimension half-open box; bounds for every dimension are checked before
        /// anything else.
        /// </summary>
        public override Variable Slice(int[] first, int[] last) {
            if (first.Length != last.Length)
                throw new LengthError("Mismatching array lengths");
            if (first.Length != Shape.Nd)
                throw new SliceError("Slice has wrong number of dimensions");
            for (int di = 0; di < first.Length; ++di)
                if (first[di] < 0 || first[di] > last[di] || last[di] > Shape.Dim(di))
                    throw new SliceError("Slice index is out of bounds");

            // If any dimension is empty the result has no elements. An empty SliceVariable with
            // the clamped extents is returned, and no member is looked up.
            bool trivial = false;
            for (int i = 0; i < first.Length; ++i ) 
                if (first[i]>=last[i]) trivial = true;
            if (trivial) {
                int sz = first.Length;
                int[] shp = new int[sz];
                for (int i = 0; i < sz; ++i)
                    if (first[i] < last[i])
                        shp[i] = last[i] - first[i];
                    else
                        shp[i] = 0;
                return new SliceVariable(this, new NDSet(shp), 0, new long[sz]);
            }
            // Rank 1 reuses the single-range overload, which takes middle members whole.
            if (first.Length == 1)
                return Slice(first[0], last[0]);           


            /** non-trivial, N-dim slice **/

            int dims = Shape.Nd;

            int[] Vfirst = new int[dims];
            int[] Vlast  = new int[dims];

            int stackdim = Stackdim;
            int Vf, Vl, ff, lf, firstoff, lastoff;
            // Only the stack dimension is mapped to members, using the same scan as the rank-1
            // case. The other dimensions keep the caller's bounds for every piece.
            for (Vf = 0; first[stackdim] >= Varsb[Vf+1]; ++Vf) ;
            ff = Vf;
            firstoff = first[stackdim] - Varsb[Vf];
            for (Vl = ff; last[stackdim] > Varsb[Vl+1]; ++Vl) ;
            lf = Vl;
            lastoff = last[stackdim] - Varsb[lf];

            for (int i = 0; i < dims; ++i) {
                Vfirst[i] = first[i];
                Vlast[i]  = last[i];
            }
            if (ff == lf) {
                Vfirst[stackdim] = firstoff;
                Vlast[stackdim]  = lastoff;
                return Vars[ff].Slice(Vfirst, Vlast);
            }
            
            // Every piece, middle members included, is sliced because the non-stack dimensions may
            // be restricted. Only the stack bounds differ: the first piece runs from firstoff to
            // its end, the last from 0 to lastoff, and middle ones cover their full extent.
            Variable [] arr = new Variable[lf-ff+1];
            Vfirst[stackdim] = firstoff;
            Vlast[stackdim]  = Vars[ff].Shape.Dim(stackdim);
            arr[0] = Vars[ff].Slice(Vfirst,Vlast);

            Vfirst[stackdim] = 0;
            Vlast[stackdim]  = lastoff;
            arr[arr.Length-1] = Vars[lf].Slice(Vfirst,Vlast);

            for (int ai = 1; ai < arr.Length-1; ++ai) {
                Vfirst[stackdim] = 0;
                Vlast[stackdim]  = Vars[ai+ff].Shape.Dim(stackdim);
                arr[ai] = Vars[ai+ff].Slice(Vfirst, Vlast);
            }

            // The pieces keep the original stack dimension, so the result stacks them the same
            // way.
            return new CompoundVariable(arr, stackdim);
        }

        //------------------------ Expression ----------------------

        public override Expression AsExpr() { 
            // Builds an identity mapping in which row i has a single entry at position i with
            // coefficient 1. For Size 3, ptrb is [0,1,2,3] and sp is [0,1,2].
            long[] ptrb = Tools.Range(0,Shape.Size+1);
            long[] sp   = Tools.Range(0,Shape.Size);
            double[] ones = Tools.Ones((int)Shape.Size);
            return new Expr(
                 ptrb,
                (Variable)this,
                sp, ones,
                null,
                Shape,
                null,
                1);
        }

        /// <summary>
        /// Each requested linear index is split into a multi-index by the shape strides and routed
        /// to its member as that member's linear index. The member writes one value at offset+i, so
        /// the target keeps the order of idxs.
        /// </summary>
        protected internal override void Level_values(long[] idxs, int offset, double[] target) {
            long [] inst_idx = new long[1];
            int [] idx = new int[Shape.Nd];
            for (int i = 0; i < idxs.Length; ++i) {
                long ii = idxs[i];
                for (int j = 0; j < Shape.Nd; ++j) {
                    // Works from the outermost dimension: dividing by the stride gives the
                    // coordinate, and subtracting leaves the remainder for the next dimension.
                    idx[j] = (int)(ii / Shape.Stride(j));
                    ii -= idx[j] * Shape.Stride(j);
                }
                int vi;
                for (vi = 0; idx[Stackdim] >= Varsb[vi + 1]; ++vi) ;
                idx[Stackdim] -= Varsb[vi];
                inst_idx[0] = Vars[vi].Shape.Linearidx(idx);
                Vars[vi].Level_values(inst_idx, offset+i, target);
            }
        }

        /// <summary>
        /// Walks a strided box in which nsize holds the extents and strides the matching steps,
        /// outermost first, so both must have equal length. With start 0, nsize [2,3] and strides
        /// [10,1], the visited linear indexes are 0,1,2,10,11,12, each written at offset+i.
        /// </summary>
        protected internal override void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target) {
            int nstrides = strides.Length;

            int target_sz = nsize[0];
            for (int i = 1; i < nsize.Length; ++i) target_sz *= nsize[i];
            long[] It = new long[nsize.Length];
            for (int i = 0; i < nsize.Length; ++i) It[i] = start;

            int[] target_idx = new int[nsize.Length];
            int[] idx = new int[Shape.Nd];

            // Row-major strides computed locally: dimensions (2,3) give [3,1].
            long[] shape = new long[Shape.Nd];
            shape[Shape.Nd - 1] = 1;
            for (int i = 1; i < Shape.Nd; ++i)
                shape[Shape.Nd - i - 1] = shape[Shape.Nd - i] * Shape.Dim(Shape.Nd - i);

            long[] inst_idx = new long[1];

            for (int i = 0; i < target_sz; ++i) {
                long ii = It[0];
                for (int jj = 0; jj < Shape.Nd; ++jj) {
                    idx[jj] = (int)(ii / shape[jj]);
                    ii -= idx[jj] * shape[jj];
                }
                int vi;
                for (vi = 0; idx[Stackdim] >= Varsb[vi + 1]; ++vi) ;
                idx[Stackdim] -= Varsb[vi];
                inst_idx[0] = Vars[vi].Shape.Linearidx(idx);
                Vars[vi].Level_values(inst_idx, offset+i, target);

                // target_idx and It are ordered innermost first, the reverse of nsize and strides,
                // hence the nstrides-1-j indexing.
                target_idx[0]++;
                // It[0] takes the last stride. On a wrap the next outer iterator takes its own
                // stride, and the lower It entries copy It[j].
                It[0] = It[0] + strides[nstrides-1]; /// last stride
                int j=0;
                // In the example, after index 2 the innermost counter reaches 3 and resets. It[1]
                // then moves to 10 and It[0] copies it.
                for (; j<nstrides-1 && target_idx[j] == nsize[nstrides-1-j]; ++j) {
                    target_idx[j] = 0;
                    target_idx[j+1]++;
                    It[j+1] = It[j+1] + strides[nstrides-j-2];
                }
                for (int k = j; --k >= 0; ) It[k] = It[j];
            }
        }

        /// <summary>
        /// Uses the same routing as the index-list Level_values, but asks each member for dual
        /// values.
        /// </summary>
        protected internal override void Dual_values(long[] idxs, int offset, double[] target) {
            long [] inst_idx = new long[1];
            int [] idx = new int[Shape.Nd];
            for (int i = 0; i < idxs.Length; ++i) {
                long ii = idxs[i];
                for (int j = 0; j < Shape.Nd; ++j) {
                    idx[j] = (int)(ii / Shape.Stride(j));
                    ii -= idx[j] * Shape.Stride(j);
                }
                int vi;
                for (vi = 0; idx[Stackdim] >= Varsb[vi+1]; ++vi) ;
                idx[Stackdim] -= Varsb[vi];
                inst_idx[0] = Vars[vi].Shape.Linearidx(idx);
                Vars[vi].Dual_values(inst_idx, offset+i, target);
            }
        }

        /// <summary>
        /// Uses the same box walk and routing as the strided Level_values, delegating to the
        /// members' dual values.
        /// </summary>
        protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target) {
            int nstrides = strides.Length;

            int target_sz = nsize[0];
            for (int i = 1; i < nsize.Length; ++i) target_sz *= nsize[i];
            long[] It = new long[nsize.Length];
            for (int i = 0; i < nsize.Length; ++i) It[i] = start;

            int[] target_idx = new int[nsize.Length];
            int[] idx = new int[Shape.Nd];

            long[] shape = new long[Shape.Nd];
            shape[Shape.Nd - 1] = 1;
            for (int i = 1; i < Shape.Nd; ++i)
                shape[Shape.Nd - i - 1] = shape[Shape.Nd - i] * Shape.Dim(Shape.Nd - i);

            long[] inst_idx = new long[1];

            for (int i = 0; i < target_sz; ++i) {
                long ii = It[0];
                for (int jj = 0; jj < Shape.Nd; ++jj) {
                    idx[jj] = (int)(ii / shape[jj]);
                    ii -= idx[jj] * shape[jj];
                }
                int vi;
                for (vi = 0; idx[Stackdim] >= Varsb[vi + 1]; ++vi) ;
                idx[Stackdim] -= Varsb[vi];
                inst_idx[0] = Vars[vi].Shape.Linearidx(idx);
                Vars[vi].Dual_values(inst_idx, offset + i, target);

                target_idx[0]++;
                It[0] = It[0] + strides[nstrides-1];
                int j = 0;
                for (;j < nstrides - 1 && target_idx[j] == nsize[nstrides-1-j]; ++j) {
                    target_idx[j] = 0;
                    target_idx[j+1]++;
                    It[j+1] = It[j+1] + strides[nstrides-j-2];
                }
                for (int k = j; --k >= 0; ) It[k] = It[j];
            }
        }

        /// <summary>
        /// Rejects indexes outside [0, Size) and converts the rest to a multi-index. It forwards
        /// the member's own linear index, passing offset and the output arrays through unchanged.
        /// </summary>
        protected internal override void Inst(long index, long offset,  int[] nindex, int[] nsubi, int[] nsubj) {
            if (index < 0 || index >= Shape.Size)
                throw new IndexError("Index out of bounds.");
            int[] ix = Shape.Idxtokey(index);
            int ii;
            for(ii = 0; ix[Stackdim] >= Varsb[ii+1]; ++ii);
            ix[Stackdim] -= Varsb[ii];
            Vars[ii].Inst(Vars[ii].Shape.Linearidx(ix), offset, nindex, nsubi, nsubj);
        }

        /// <summary>
        /// Uses the same routing as Inst, so the name is the one the owning member gives its
        /// element.
        /// </summary>
        protected internal override void ElementName(long index, StringBuffer sb) {
            if (index < 0 || index >= Shape.Size)
                throw new IndexError("Index out of bounds.");
            int[] ix = Shape.Idxtokey(index);
            int ii;
            for(ii = 0; ix[Stackdim] >= Varsb[ii+1]; ++ii);
            ix[Stackdim] -= Varsb[ii];
            Vars[ii].ElementName(Vars[ii].Shape.Linearidx(ix), sb);
        }
    }
}
