/*
 * Holds a lower and an upper bound for each element of a shape and answers per-element lookups.
 * Each bound is stored in one of three forms: a one-element array applied to every index, a dense
 * array indexed by linear index, or sparse values reached through an IntMap keyed by linear index.
 * In the sparse form, absent entries read as 0.0. A null Shape, from the scalable or scalar
 * constructors, makes Match_shape accept any shape.
 */
namespace evnerel.fusion
{
    
    
    /// <summary>This class defines a domain of predefined range
    /// primarily a set with a lower and upper bound given for each member of the set.
    /// </summary>
    public class RangeDomain
    {
        protected internal Set Shape;
        private evnerel.fusion.Utils.IntMap Idxmap_lb;
        private evnerel.fusion.Utils.IntMap Idxmap_ub;
        private double[] Lb;
        private double[] Ub;
        /// <summary>
        /// Scalable domains leave Shape null; otherwise the shape is a one-dimensional set sized by
        /// lb_.
        /// </summary>
        protected internal RangeDomain(double[] lb_, double[] ub_, bool scalable) { if (scalable) this.Shape = null; else this.Shape = new IntSet(lb_.Length); this.Idxmap_lb = null; this.Idxmap_ub = null; this.Ub = ub_; this.Lb = lb_; }
        /// <summary>
        /// The lower matrix fixes Shape from its dimensions, and the upper matrix does so only when
        /// no lower matrix did. A sparse matrix maps Linearidx(subi, subj) to its position in Val,
        /// and a scalar bound becomes a one-element vector.
        /// </summary>
        protected internal RangeDomain(double lb_scalar, Matrix lb_matrix, double ub_scalar, Matrix ub_matrix) { this.Shape = null; if (lb_matrix != null) { Matrix mtx = lb_matrix; this.Shape = new NDSet(mtx.Dimi, mtx.Dimj); { if (mtx is DenseMatrix) { evnerel.fusion.DenseMatrix densemtx = (DenseMatrix)mtx; this.Lb = densemtx.Data; this.Idxmap_lb = null; } else if (mtx is SparseMatrix) { evnerel.fusion.SparseMatrix sparsemtx = (SparseMatrix)mtx; this.Lb = sparsemtx.Val; this.Idxmap_lb = new evnerel.fusion.Utils.IntMap(); for (int i = 0; i < Lb.Length; ++i) Idxmap_lb.SetItem(Shape.Linearidx(sparsemtx.Subi[i], sparsemtx.Subj[i]), i); } else throw new evnerel.fusion.UnimplementedError("Unknown matrix type."); } } else { this.Lb = evnerel.fusion.Utils.Tools.Makevector(lb_scalar, 1); this.Idxmap_lb = null; } if (ub_matrix != null) { Matrix mtx = ub_matrix; if (Shape == null) this.Shape = new NDSet(mtx.Dimi, mtx.Dimj); { if (mtx is DenseMatrix) { evnerel.fusion.DenseMatrix densemtx = (DenseMatrix)mtx; this.Ub = densemtx.Data; this.Idxmap_ub = null; } else if (mtx is SparseMatrix) { evnerel.fusion.SparseMatrix sparsemtx = (SparseMatrix)mtx; this.Ub = sparsemtx.Val; this.Idxmap_ub = new evnerel.fusion.Utils.IntMap(); for (int i = 0; i < Ub.Length; ++i) Idxmap_ub.SetItem(Shape.Linearidx(sparsemtx.Subi[i], sparsemtx.Subj[i]), i); } else throw new evnerel.fusion.UnimplementedError("Unknown matrix type."); } } else { this.Ub = evnerel.fusion.Utils.Tools.Makevector(ub_scalar, 1); this.Idxmap_ub = null; } }
        /// <summary>
        /// Any one-element array is broadcast, e.g. Lb {2.5} gives 2.5 for every index.
        /// </summary>
        protected internal virtual double Get_lb_item(long index) { if (Idxmap_lb != null) { if (Lb == null) return 0.0; if (Idxmap_lb.HasItem(index)) return Lb[Idxmap_lb.GetItem(index)]; else return 0.0; } else { if (Lb.Length == 1) return Lb[0]; else if (Lb != null) return Lb[(int)index]; else return 0.0; } }
        protected internal virtual double Get_ub_item(long index) { if (Idxmap_ub != null) { if (Ub == null) return 0.0; if (Idxmap_ub.HasItem(index)) return Ub[Idxmap_ub.GetItem(index)]; else return 0.0; } else { if (Ub.Length == 1) return Ub[0]; else if (Ub != null) return Ub[(int)index]; else return 0.0; } }
        /// <summary>
        /// Shapes match when the dimension count and every dimension size agree.
        /// </summary>
        protected internal virtual bool Match_shape(Set shp) { if (Shape == null) return true; else if (Shape.Nd == shp.Nd) { for (int i = 0; i < Shape.Nd; ++i) { if (shp.Dim(i) != Shape.Dim(i)) return false; } return true; } else return false; }
        /// <summary>
        /// Appends ' : in range [ lb,ub ]' for element i and returns the whole buffer contents.
        /// </summary>
        protected internal virtual string DomainToString(long i, evnerel.fusion.Utils.StringBuffer sb) { return sb.A(" : in range [ ").A(Get_lb_item(i)).A(",").A(Get_ub_item(i)).A(" ]").ToString(); }
    }
}
