/*
 * Holds a linear constraint with both a lower and an upper bound per row, kept in a range domain,
 * and reports its values from the model solution. Row values are the primal activity plus the
 * row's cached fixed term, and duals are the row duals. Dual_l and Dual_u read the separate lower
 * and upper bound duals. Each reader maps a constraint row to a solver row through Nativeindexes,
 * or through Idxmap when that is null, and writes the domain's upper bound for unmapped rows. When
 * fixed terms change, Add_l and Add_fx push bounds shifted by them to the solver.
 */
using evnerel.fusion.Utils;
    
namespace evnerel.fusion {
    /// <summary>
    /// A ModelConstraint subclass used to represent constraints of the form
    /// LowerBound &lt;= LinearExpr &lt;= UpperBound.
    /// 
    /// RangedConstraint also provides methods for obtaining interface
    /// constraints that only enforce the upper or lower bounds.
    /// </summary>
    public class RangedConstraint : ModelConstraint {
        /// <summary>
        /// Per-row lower and upper bounds; the upper bound also serves as the fallback value for
        /// unmapped rows.
        /// </summary>
        private  RangeDomain Dom;
        /// <summary>
        /// Maps constraint rows to solver rows and is consulted only when Nativeindexes is null;
        /// the constructor leaves it null.
        /// </summary>
        private IntMap Idxmap;

        protected internal RangedConstraint(Model model_, string name_, Set shape_,
                RangeDomain dom_, int[] nidxs_, long[] ptrb,
                int[] subj, double[] cof, double[] bfix) : 
            base(model_, name_, shape_, nidxs_, ptrb, subj, cof, bfix, null, null, null ) {
            Dom = dom_;
            Idxmap = null;
        }

        /// <summary>
        /// Obtain a constraint to maintain the lower bounds of this RangedConstraint.
        /// 
        /// The constraint returned will be indexed the same as this constraint.
        /// </summary>
        /// <returns>A constraint for the lower bounds of this constraint.</returns>
        public virtual Constraint LowerBoundCon() {

            // Row-major strides of the full shape, so shape (2,3) gives [3,1]. Starting at 0 with
            // these strides, the interface constraint covers every row in the same order as this
            // one.
            long [] strides = new long[Shape.Nd];
            strides[Shape.Nd - 1] = 1;
            for (int i = Shape.Nd-1; i > 0; --i)
                strides[i-1] = strides[i]*Shape.Dim(i);

            return new BoundInterfaceConstraint(this, Shape, 0, strides, true);
        }

        /// <summary>
        /// Obtain an upper bound interface constraint for this RangedConstraint.
        /// The constraint returned will be indexed the same as this constraint.
        /// </summary>
        /// <returns>A constraint for the upper bounds of this constraint.</returns>
        public virtual Constraint UpperBoundCon() {
            // Uses the same strides as LowerBoundCon; only the lower flag differs, and it decides
            // which bound duals the interface reports.
            long[] strides = new long[Shape.Nd];
            strides[Shape.Nd-1] = 1;
            for (int i = Shape.Nd - 1; i > 0; --i)
                strides[i - 1] = strides[i] * Shape.Dim(i);

            return new BoundInterfaceConstraint(this,Shape,0,strides,false);
        }

        protected internal override void DomainToString(long i, StringBuffer sb) {
            Dom.DomainToString(i,sb);
        }


        /// <summary>
        /// Adds the terms through ModelConstraint.Add_l, then resets the range bounds of the rows
        /// whose fixed terms changed.
        /// </summary>
        protected internal virtual void Add_l(long[] esubi, long[] eptrb, int[] esubj, int[] esubk, int[] esubl,
                double[] ecof, double[] ebfix, int subibase, int srcoffset, int num) {
            // Bounds are rewritten only when fixed terms were passed, since the solver row holds
            // each bound minus the fixed term.
            base.Add_l(esubi,eptrb,esubj,esubk,esubl,ecof,ebfix, subibase,srcoffset,num);
            if (ebfix != null) {
                long dsize = Dom.Shape.Size;
                double []lb = new double[dsize];
                double []ub = new double[dsize];
                int[] nat_indexes = new int[num];
                // A domain of [1,5] with a cached fixed term of 2 gives solver bounds [-1,3].
                // Entries come from esubi[0] to esubi[num-1], and lb and ub are indexed by i.
                for (int i = 0; i < num; ++i) {
                    lb[i] = Dom.Get_lb_item(esubi[i])-Cache.Bfix[esubi[i]];
                    ub[i] = Dom.Get_ub_item(esubi[i])-Cache.Bfix[esubi[i]];
                    nat_indexes[i] = Nativeindexes[esubi[i]];
                }
                Model.Task_con_putboundlist_ra(nat_indexes, lb, ub);
            }
        }

        protected internal override void Level_values(long[] idxs, int offset, double[] target) {
            // The solver's row activity excludes the fixed term, so Bfix is added back to report
            // the full expression value.
            double[] X = Model.GetSolution_xc(SolutionType.Default);
            if (Nativeindexes != null) {
                for (int i = 0; i < idxs.Length; ++i) {
                    target[offset+i] = X[Nativeindexes[idxs[i]]]+Cache.Bfix[idxs[i]];
                }
            } else {
                // A row missing from Idxmap has no solver row and reports the domain's upper
                // bound.
                for (int i = 0; i < idxs.Length; ++i) { 
                    if (Idxmap.HasItem(idxs[i]))
                        target[offset+i] = X[Idxmap.GetItem(idxs[i])]+Cache.Bfix[idxs[i]];
                    else 
                        target[offset+i] = Dom.Get_ub_item(idxs[i]);
                }
            }
        }

        protected internal override void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target) {
                long target_sz = 1;
                int nstrides = strides.Length;
                // ic.Get() is the constraint row for the current entry, and ic.Inc() advances once
                // per written value; target_sz is the product of nsize.
                IndexCounter ic = new IndexCounter(start, nsize, strides);
                double[] xx = Model.GetSolution_xc(SolutionType.Default);
                for (int i = 0; i < nstrides; ++i) target_sz *= nsize[i];

                if (Nativeindexes != null) {
                    for (long i = 0; i < target_sz; ++i) {
                        target[i+offset] = xx[Nativeindexes[ic.Get()]]+Cache.Bfix[ic.Get()];
                        ic.Inc();
                    }
                } else {
                    for (long i = 0; i < target_sz; ++i) {
                        if (Idxmap.HasItem(ic.Get()))
                            target[i+offset] = xx[ Idxmap.GetItem(ic.Get())]+Cache.Bfix[ic.Get()];
                        else 
                            target[i+offset] = Dom.Get_ub_item(ic.Get());
                        ic.Inc();
                    }
                }
        }



        /// <summary>
        /// Reads the row duals y; the fixed term plays no part in them.
        /// </summary>
        protected internal override void Dual_values(long[] idxs, int offset, double[] target) { 
            double[] y  = Model.GetSolution_y(SolutionType.Default);
            // Nativeindexes, when present, maps each row directly. Otherwise Idxmap is used, with
            // the same upper-bound fallback as Level_values.
            if (Nativeindexes != null) {
                for (int i = 0; i < idxs.Length; ++i) {
                    target[offset+i] = y[Nativeindexes[idxs[i]]];
                }
            } else {
                for (int i = 0; i < idxs.Length; ++i) { 
                    if (Idxmap.HasItem(idxs[i]))
                        target[offset+i] = y[Idxmap.GetItem(idxs[i])];
                    else 
                        target[offset+i] = Dom.Get_ub_item(idxs[i]);
                }
            }
        }

        /// <summary>
        /// Strided counterpart of the index-list Dual_values, stepping through rows with
        /// IndexCounter.
        /// </summary>
        protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target) {
            long target_sz = 1;
            int nstrides = strides.Length;
            IndexCounter ic = new IndexCounter(start, nsize, strides);
            double[] y = Model.GetSolution_y(SolutionType.Default);
            for (int i = 0; i < nstrides; ++i) target_sz *= nsize[i];

            if (Nativeindexes != null) {
                for (long i = 0; i < target_sz; ++i) {
                    target[i+offset] = y[Nativeindexes[ic.Get()]];
                    ic.Inc();
                }
            } else {
                for (long i = 0; i < target_sz; ++i) {
                    if (Idxmap.HasItem(ic.Get()))
                        target[i+offset] = y[Idxmap.GetItem(ic.Get())];
                    else
                        target[i+offset] = Dom.Get_ub_item(ic.Get());
                    ic.Inc();
                }
            }
        }


        /// <summary>
        /// Reads the lower-bound duals slc with the same row mapping and fallback as Level_values,
        /// adding the row's Bfix. BoundInterfaceConstraint calls this for its lower variant.
        /// </summary>
        protected internal virtual void Dual_l(long[] idxs, int offset, double[] target) {
            double[] y = Model.GetSolution_slc(SolutionType.Default);
            if (Nativeindexes != null) {
                for (int i = 0; i < idxs.Length; ++i) {
                    target[offset+i] = y[Nativeindexes[idxs[i]]] + Cache.Bfix[idxs[i]];
                }
            } else {
                for (int i = 0; i < idxs.Length; ++i) {

                    if (Idxmap.HasItem(idxs[i]))
                        target[offset+i] = y[Idxmap.GetItem(idxs[i])] + Cache.Bfix[idxs[i]];
                    else 
                        target[offset+i] = Dom.Get_ub_item(idxs[i]);
                }
            }
        }

        
        /// <summary>
        /// Strided counterpart of the index-list Dual_l.
        /// </summary>
        protected internal virtual void Dual_l(long start, int[] nsize, long[] strides, int offset, double[] target) {
            long target_sz = 1;
            int nstrides = strides.Length;
            IndexCounter ic = new IndexCounter(start, nsize, strides);
            double[] y = Model.GetSolution_slc(SolutionType.Default);
            for (int i = 0; i < nstrides; ++i) target_sz *= nsize[i];

            if (Nativeindexes != null) {
                for (long i = 0; i < target_sz; ++i) {
                    target[i+offset] = y[Nativeindexes[ic.Get()]]+Cache.Bfix[ic.Get()];
                    ic.Inc();
                }
            } else {
                for (long i = 0; i < target_sz; ++i) {

                    if (Idxmap.HasItem(ic.Get()))
                        target[i+offset] = y[Idxmap.GetItem(ic.Get())]+Cache.Bfix[ic.Get()];
                    else 
                        target[i+offset] = Dom.Get_ub_item(ic.Get());
                    ic.Inc();
                }
        }
    }

    /// <summary>
    /// Works like Dual_l but reads the upper-bound duals suc; BoundInterfaceConstraint calls this
    /// for its upper variant.
    /// </summary>
    protected internal virtual void Dual_u(long[] idxs, int offset, double[] target) {        
        double[] y  = Model.GetSolution_suc(SolutionType.Default);
        if (Nativeindexes != null) {
            for (int i = 0; i < idxs.Length; ++i) {
                target[offset+i] = y[Nativeindexes[idxs[i]]] + Cache.Bfix[idxs[i]];
            }
        } else {
            for (int i = 0; i < idxs.Length; ++i) {

                if (Idxmap.HasItem(idxs[i]))
                    target[offset+i] = y[Idxmap.GetItem(idxs[i])]+Cache.Bfix[idxs[i]];
                else 
                    target[offset+i] = Dom.Get_ub_item(idxs[i]);
            }
        }
    }
        

    /// <summary>
    /// Strided counterpart of the index-list Dual_u.
    /// </summary>
    protected internal virtual void Dual_u(long start, int[] nsize, long[] strides, int offset, double[] target) {
        long target_sz = 1;
        int nstrides = strides.Length;
        IndexCounter ic = new IndexCounter(start, nsize, strides);
        double[] y = Model.GetSolution_suc(SolutionType.Default);
        for (int i = 0; i < nstrides; ++i) target_sz *= nsize[i];

        if (Nativeindexes != null) {
            for (long i = 0; i < target_sz; ++i) {
                target[i+offset] = y[Nativeindexes[ic.Get()]]+Cache.Bfix[ic.Get()];
                ic.Inc();
            }
        } else {
            for (long i = 0; i < target_sz; ++i) {
                    
                if (Idxmap.HasItem(ic.Get()))
                    target[i+offset] = y[Idxmap.GetItem(ic.Get())]+Cache.Bfix[ic.Get()];
                else 
                    target[i+offset] = Dom.Get_ub_item(ic.Get());
                ic.Inc();
            }
        }
    }
        
        /// <summary>
        /// The rows are subi[srcoffset] to subi[srcoffset+num-1], each minus subibase, and bfix is
        /// indexed by that shifted row. With subibase 10 and subi[srcoffset] 12, the first entry
        /// updates row 2 with bounds shifted by bfix[2].
        /// </summary>
        protected internal override void Add_fx(long[] subi, double[] bfix, long subibase,  int srcoffset, int num) {
            int sz = num;
            double[] lb = new double[sz];
            double[] ub = new double[sz];
            int[] nativeidx = new int[sz];
            // Reads Nativeindexes directly; this method has no Idxmap path.
            for (int i = 0; i < sz; ++i)  nativeidx[i] = Nativeindexes[subi[srcoffset+i]-subibase];
            for (int i = 0; i < lb.Length; ++i) {
                lb[i] = Dom.Get_lb_item(subi[srcoffset+i]-subibase)-bfix[subi[srcoffset+i]-subibase];
                ub[i] = Dom.Get_ub_item(subi[srcoffset+i]-subibase)-bfix[subi[srcoffset+i]-subibase];
            }
            Model.Task_con_putboundlist_ra(nativeidx, lb, ub);
        }
    }
}
