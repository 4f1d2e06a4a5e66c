using System;
using evnerel.fusion.Utils;

namespace evnerel.fusion {
  public class FlatExpr
  {
    // Sparse flat expression part
    public double [] Bfix; /* Fixed terms                    */
    public long [] Ptrb; /* Starting point of each term    */
    public long [] Subj; /* Expression sparse prob variablse    */
    public Variable X; /* Variable that is refered to (possibly temporary) */
    public double [] Cof; /* Sparse expression problem coefficients.       */

    public long Nnz;
    public Set Shape;     /* Target expression shape    */
    public long [] Inst;    /* Target instance of every expression. May be null. */

    public FlatExpr(double [] bfix_, long [] ptrb_, long [] subj_,
                    Variable x_, double [] cof_, Set shape_, long [] inst_)
    {
      if (bfix_ != null && bfix_.Length != ptrb_.Length-1)
        throw new SparseFormatError("Mismatching lengths of bfix and ptrb");

      if (cof_ == null ||
          subj_ == null ||
          subj_.Length != cof_.Length)
        throw new SparseFormatError("Mismatching lengths of x and cof");

      if (shape_ != null)
        if (inst_ != null)
        {
          if (inst_.Length != ptrb_.Length-1)
            throw new SparseFormatError("Mismatching lengths of inst and ptrb");
        }
        else
        {
          if (shape_.Size != ptrb_.LongLength-1)
            throw new SparseFormatError("Mismatching shape and ptrb");
        }

      Bfix  = bfix_;
      Ptrb  = ptrb_;
      Subj  = subj_;
      X     = x_;
      Cof   = cof_;
      Nnz   = Ptrb[Ptrb.Length-1];
      Shape = shape_;
      Inst  = inst_;
    }

    public FlatExpr(FlatExpr e)
    {
      Bfix = (e.Bfix!=null) ? evnerel.fusion.Utils.Tools.Arraycopy(e.Bfix) : null;
      Ptrb = evnerel.fusion.Utils.Tools.Arraycopy(e.Ptrb);
      Subj = evnerel.fusion.Utils.Tools.Arraycopy(e.Subj);
      X = e.X;
      Cof = evnerel.fusion.Utils.Tools.Arraycopy(e.Cof);
      Nnz = e.Nnz;
      Shape = e.Shape;
      Inst = e.Inst;
    }

    public virtual int Size() { return Ptrb.Length-1; }

    /// <summary>
    /// The expression with a row for every element of its shape: the elements that a sparse
    /// expression (one with Inst) does not hold get empty rows.
    /// </summary>
    internal FlatExpr Dense()
    {
      if (Inst == null) return this;
      long size = Shape.Size;
      long[] ptrb = new long[size+1];
      double[] bfix = Bfix == null ? null : new double[size];
      for (int i = 0; i < Inst.Length; i++)
      {
        ptrb[Inst[i]+1] = Ptrb[i+1]-Ptrb[i];
        if (bfix != null) bfix[Inst[i]] = Bfix[i];
      }
      for (long i = 0; i < size; i++)
        ptrb[i+1] += ptrb[i];
      return new FlatExpr(bfix, ptrb, Subj, X, Cof, Shape, null);
    }

    public override String ToString()
    {
      evnerel.fusion.Utils.StringBuffer buf = new evnerel.fusion.Utils.StringBuffer();

      buf.A("FlatExpr:").Lf()
          .A("+-----------------").Lf()
          .A("").A(Ptrb.Length).A("] = ").A(Ptrb).Lf()
          .A("| subj[").A(Subj.Length).A("] = ").A(Subj).Lf()
          .A("| cof [").A(Cof.Length).A("] = ").A(Cof).Lf()
          .A("| bfix[");

      if (Bfix != null) buf.A(Bfix.Length);
      buf.A("] = ").A(Bfix).Lf().A("| inst[");

      if (Inst != null) buf.A(Inst.Length);
      buf.A("] = ").A(Inst).Lf().A("+-----------------");
      return buf.ToString();
    }
  }
}
