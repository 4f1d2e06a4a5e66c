/*
 * Maps elements of a model variable onto native solver columns and reads solution values back.
 * With a native index array the mapping is a direct lookup; otherwise Inst appends a native
 * variable on first use and records it in Idxmap, so later calls reuse it. The value readers use
 * the model's default solution. Unmapped elements get the domain's right-hand side when the primal
 * status is optimal or feasible, exact or near, and 0.0 otherwise.
 */
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
    public class LinearVariable : ModelVariable
    {
        /// <summary>
        /// Element index to native index for lazily created variables.
        /// </summary>
        private IntMap Idxmap;
        /// <summary>
        /// When set, Inst never appends variables and every lookup is a plain array read.
        /// </summary>
        private int[] Nativeidxs;
        private Domain Dom;
        /// <summary>
        /// Exactly one of Nativeidxs and Idxmap is set here, and every method branches on
        /// Nativeidxs to choose the mapping.
        /// </summary>
        protected internal LinearVariable(Model model_, string name_, Domain dom_, Set shape_, int[] nativeidxs_, long varid_) : base(model_, name_, shape_, varid_) { this.Nativeidxs = nativeidxs_; if (nativeidxs_ == null) this.Idxmap = new IntMap(); else this.Idxmap = null; this.Dom = dom_; }
        /// <summary>
        /// Unmapped elements were never instantiated by Inst and have no native column, hence the
        /// status-dependent fallback instead of an xx read.
        /// </summary>
        protected internal override void Level_values(long[] idxs, int offset, double[] target) { double[] xx = this.Model.GetSolution_xx(SolutionType.Default); if (Nativeidxs != null) { for (int i = 0; i < idxs.Length; ++i) target[offset + i] = xx[Nativeidxs[(int)idxs[i]]]; } else { SolutionStatus prim = this.Model.GetPrimalSolutionStatus(); for (int i = 0; i < idxs.Length; ++i) { if (Idxmap.HasItem(idxs[i])) target[offset + i] = xx[Idxmap.GetItem(idxs[i])]; else { if ((prim == SolutionStatus.Optimal || prim == SolutionStatus.NearOptimal || prim == SolutionStatus.Feasible || prim == SolutionStatus.NearFeasible)) target[offset + i] = Dom.Get_rhs_item(idxs[i]); else target[offset + i] = 0.0; } } } }
        /// <summary>
        /// Indices come from a counter over start, nsize and strides, advanced once per output; the
        /// count is the product of nsize, e.g. nsize {2,3} fills six entries from target[offset].
        /// </summary>
        protected internal override void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target) { long size = 1; int ndim = strides.Length; IndexCounter vi = new IndexCounter(start, nsize, strides); double[] xx = this.Model.GetSolution_xx(SolutionType.Default); for (int i = 0; i < ndim; ++i) size *= nsize[i]; if (Nativeidxs != null) { for (long i = 0; i < size; ++i) { target[(int)(i + offset)] = xx[Nativeidxs[(int)vi.Get()]]; vi.Inc(); } } else { SolutionStatus prim = this.Model.GetPrimalSolutionStatus(); for (long i = 0; i < size; ++i) { if (Idxmap.HasItem(vi.Get())) target[(int)(offset + i)] = xx[Idxmap.GetItem(vi.Get())]; else { if ((prim == SolutionStatus.Optimal || prim == SolutionStatus.NearOptimal || prim == SolutionStatus.Feasible || prim == SolutionStatus.NearFeasible)) target[(int)(offset + i)] = Dom.Get_rhs_item(vi.Get()); else target[(int)(offset + i)] = 0.0; } vi.Inc(); } } }
        /// <summary>
        /// Reports slx minus sux per native column, with the same fallback as Level_values for
        /// unmapped elements.
        /// </summary>
        protected internal override void Dual_values(long[] idxs, int offset, double[] target) { double[] slx = this.Model.GetSolution_slx(SolutionType.Default); double[] sux = this.Model.GetSolution_sux(SolutionType.Default); if (Nativeidxs != null) { for (int i = 0; i < idxs.Length; ++i) { int vari = Nativeidxs[(int)idxs[i]]; target[offset + i] = slx[vari] - sux[vari]; } } else { SolutionStatus prim = this.Model.GetPrimalSolutionStatus(); for (int i = 0; i < idxs.Length; ++i) { if (Idxmap.HasItem(idxs[i])) { int vari = Idxmap.GetItem(idxs[i]); target[offset + i] = slx[vari] - sux[vari]; } else { if ((prim == SolutionStatus.Optimal || prim == SolutionStatus.NearOptimal || prim == SolutionStatus.Feasible || prim == SolutionStatus.NearFeasible)) target[offset + i] = Dom.Get_rhs_item(idxs[i]); else target[offset + i] = 0.0; } } } }
        protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target) { long size = 1; int ndim = strides.Length; IndexCounter vi = new IndexCounter(start, nsize, strides); double[] slx = this.Model.GetSolution_slx(SolutionType.Default); double[] sux = this.Model.GetSolution_sux(SolutionType.Default); for (int i = 0; i < ndim; ++i) size *= nsize[i]; if (Nativeidxs != null) { for (long i = 0; i < size; ++i) { int vari = Nativeidxs[(int)vi.Get()]; target[(int)(i + offset)] = slx[vari] - sux[vari]; vi.Inc(); } } else { SolutionStatus prim = this.Model.GetPrimalSolutionStatus(); for (long i = 0; i < size; ++i) { if (Idxmap.HasItem(vi.Get())) { int vari = Idxmap.GetItem(vi.Get()); target[(int)(offset + i)] = slx[vari] - sux[vari]; } else { if ((prim == SolutionStatus.Optimal || prim == SolutionStatus.NearOptimal || prim == SolutionStatus.Feasible || prim == SolutionStatus.NearFeasible)) target[(int)(offset + i)] = Dom.Get_rhs_item(vi.Get()); else target[(int)(offset + i)] = 0.0; } vi.Inc(); } } }
        /// <summary>
        /// First use of an element appends a native variable named Name[shape name], or unnamed
        /// when Name is null, using the domain key and that element's right-hand side.
        /// </summary>
        protected internal override void Inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj) { if (Nativeidxs != null) nindex[(int)offset] = Nativeidxs[(int)index]; else { if (!Idxmap.HasItem(index)) { string varname = null; if (this.Name != null) varname = new StringBuffer().A(Name).A("[").A(Shape.Getname(index)).A("]").ToString(); int idx = Model.Append_linearvar(this, index, varname, Dom.Key, Dom.Get_rhs_item(index)); this.Idxmap.SetItem(index, idx); nindex[(int)offset] = idx; } else nindex[(int)offset] = Idxmap.GetItem(index); } }
        /// <summary>
        /// Position p reads index[p - index_offset] and writes dst_nindex[dst_offset + p -
        /// first_idx]; e.g. first_idx 5, last_idx 8, index_offset 5, dst_offset 10 reads
        /// index[0..2] and fills dst_nindex[10..12].
        /// </summary>
        protected internal override void Inst(long[] index, int first_idx, int last_idx, long index_offset, long dst_offset, int[] dst_nindex, int[] dst_nsubi, int[] dst_nsubj) { if (Nativeidxs != null) { for (int p = first_idx; p < last_idx; ++p) dst_nindex[(int)(dst_offset + (p - first_idx))] = Nativeidxs[(int)index[(int)(p - index_offset)]]; } else { for (int p = first_idx; p < last_idx; ++p) { if (!Idxmap.HasItem(index[(int)(p - index_offset)])) { string varname = null; if (this.Name != null) varname = new StringBuffer().A(Name).A("[").A(Shape.Getname(index[(int)(p - index_offset)])).A("]").ToString(); int idx = Model.Append_linearvar(this, index[(int)(p - index_offset)], varname, Dom.Key, Dom.Get_rhs_item(index[(int)(p - index_offset)])); this.Idxmap.SetItem(index[(int)(p - index_offset)], idx); dst_nindex[(int)(dst_offset + (p - first_idx))] = idx; } else dst_nindex[(int)(dst_offset + (p - first_idx))] = Idxmap.GetItem(index[(int)(p - index_offset)]); } } }
    }
}
