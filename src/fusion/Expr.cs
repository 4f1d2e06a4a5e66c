using System;
using System.Collections.Generic;
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
  /// <summary>
  /// Linear expression held in compressed-row form: row r uses entries Ptrb[r] to Ptrb[r+1]-1 of
  /// Subj and Cof, where Subj holds column positions in the flattened X. Bfix holds one constant
  /// per stored row. When Inst is null there is one stored row per element of Shape; otherwise
  /// stored row r is the element at flat position Inst[r].
  /// </summary>
  public class Expr : Expression
  {
    /// <summary>
    /// One constant per stored row, so its length is Ptrb.Length - 1. Null means every constant is
    /// zero.
    /// </summary>
    private double[] Bfix;
    /// <summary>
    /// Row pointers: nondecreasing, starting at 0, with the last entry equal to the number of
    /// nonzeros.
    /// </summary>
    private long[]/*n+1*/ Ptrb;
    /// <summary>
    /// Column positions into the flattened X, so the public constructor only accepts values up to
    /// X's size.
    /// </summary>
    private long[] Subj;
    /// <summary>
    /// Null for a constant-only expression, which then has no Subj or Cof entries.
    /// </summary>
    private Variable X;
    private double[] Cof_v;

    // inst[i] is the position in flat matrix
    private /**[n]*/long[] Inst;

    /// <summary>
    /// Takes the arrays from the operand's evaluated form as they are, without copying or
    /// validating them.
    /// </summary>
    protected internal Expr(Expression e)
      : base(e.Model, e.Shape)
    {
      FlatExpr fe = e.Eval();

      this.Ptrb = fe.Ptrb;
      this.Subj = fe.Subj;
      this.X = fe.X;
      this.Cof_v = fe.Cof;
      this.Bfix = fe.Bfix;
      this.Inst = fe.Inst;
    }

    /// <summary>
    /// Unchecked constructor. The int argument only selects this overload. The arrays are stored by
    /// reference and are not validated, so callers must pass consistent arrays and must not change
    /// them afterwards.
    /// </summary>
    protected internal Expr(long[] ptrb_, Variable v, long[] subj_,
        double[] cof_, double[] bfix_,
        Set shape_, long[] inst_, int unchecked_) :
      base(Model_from(v), shape_)
    {
      this.X = v;
      this.Ptrb = ptrb_;
      this.Subj = subj_;
      this.Cof_v = cof_;
      this.Bfix = bfix_;
      // A null shape becomes a one-dimensional shape with one element per stored row.
      if (shape_ == null)
        this.Shape = new IntSet(ptrb_.Length - 1);
      else
        this.Shape = shape_;
      this.Inst = inst_;
    }

    /// <summary>
    /// Checked constructor. It validates the arrays against each other and against the shape, then
    /// copies them, so callers may reuse their arrays afterwards.
    /// </summary>
    public Expr(long[] ptrb_, Variable v, long[] subj_, double[] cof_, double[] bfix_,
      Set shape_, long[] inst_) :
      base(Model_from(v), shape_)
    {
      X = v;
      int m = ptrb_.Length - 1;
      // Ptrb's last entry is the number of nonzeros. Subj and Cof may be longer than that, but
      // only that many entries are copied.
      long numnl = ptrb_[ptrb_.Length - 1];
      long nx = 0;
      if (v != null)
        nx = v.Shape.Size;

      if (ptrb_.Length < 1)
        throw new ExpressionError("Array 'ptrb' in expression is too short");

      if (numnl > subj_.Length)
        throw new ExpressionError("Array 'subj' in expression is too short");

      if (numnl > cof_.Length)
        throw new ExpressionError("Array 'cof' in expression is too short");

      // The constants must match the stored rows one to one.
      if (bfix_ != null && m != bfix_.Length)
        throw new ExpressionError("Array 'bfix' in expression has wrong length");

      // With a shape and inst, the stored rows are a strictly increasing subset of the shape's
      // flat positions. With a shape and no inst, every element of the shape needs its own row.
      if (shape_ != null)
      {
        if (inst_ != null)
        {
          this.Inst = inst_;
          if (this.Inst.Length != ptrb_.Length - 1)
            throw new ExpressionError("Array 'inst' in expression has wrong length");

          // An empty inst is accepted and describes an expression with no stored rows.
          if (this.Inst.Length > 0)
          {
            if (this.Inst[0] < 0 || this.Inst[0] >= shape_.Size)
              throw new ExpressionError("Array 'inst' contains an invalid index");

            for (int i = 1; i < inst_.Length; ++i)
            {
              if (this.Inst[i] < 0 || this.Inst[i] >= shape_.Size)
                throw new ExpressionError("Array 'inst' contains an invalid index");

              // Strictly increasing order, so duplicates are rejected as well as out-of-order
              // entries. The merge loops elsewhere rely on this order.
              if (this.Inst[i] <= this.Inst[i - 1])
                throw new ExpressionError("Array 'inst' is not correctly ordered");
            }
          }
        }
        else
        {
          this.Inst = null;
          if (shape_.Size != ptrb_.LongLength - 1)
            throw new ExpressionError("Array 'ptrb' in expression has wrong length");
        }
      }
      else
      {
        this.Inst = null;
        // Without a shape, the expression is a vector with one element per row.
        this.Shape = new IntSet(ptrb_.Length - 1);
      }

      // Check ptrb increasing
      for (int i = 0; i < m; i++)
      {
        if (ptrb_[i] > ptrb_[i + 1])
          throw new ExpressionError("Invalid 'ptrb' argument in expression");
      }

      // Check subj values
      for (long i = 0; i < numnl; ++i)
      {
        if (subj_[i] > nx)
          throw new ExpressionError("Invalid 'subj' argument in expression");
      }

      // Subj and Cof are cut to exactly numnl entries, so the stored arrays have no slack past the
      // last row.
      Ptrb = Tools.Arraycopy(ptrb_);
      Subj = new long[numnl];
      Tools.Arraycopy(subj_, 0, Subj, 0, numnl);
      Cof_v = new double[numnl];
      Tools.Arraycopy(cof_, 0, Cof_v, 0, numnl);
      Bfix = null;
      if (bfix_ != null)
      {
        this.Bfix = Tools.Arraycopy(bfix_);
      }
      else
      {
        this.Bfix = null;
      }
    }

    /// <summary>
    /// Returns null for a constant expression, which has no model of its own.
    /// </summary>
    static Model Model_from(Variable v)
    {
      if (v == null) return null;
      return v.Model;
    }

    /// <summary>
    /// Returns the combined column space of two operands. The first operand's columns come first,
    /// so the second operand's column positions must be shifted by the size of x1. If either side
    /// has no variable, the other is used unchanged.
    /// </summary>
    static Variable Stack_x_vars(Variable x1, Variable x2)
    {
      Variable x;
      if (x1 != null)
        if (x2 != null)
          x = new CompoundVariable(new Variable[] { x1.Flatten(), x2.Flatten() }, 0);
        else x = x1;
      else if (x2 != null)
        x = x2;
      else
        x = null;
      return x;
    }

    static Expression Add2(Expression ex1, Expression ex2)
    {
      FlatExpr expr1 = ex1.Eval();
      FlatExpr expr2 = ex2.Eval();
      if (ex1.Model != null &&
          ex2.Model != null &&
          ex1.Model != ex2.Model)
        throw new LengthError("Operands belong to different models");
      if (!expr1.Shape.Compare(expr2.Shape))
        throw new LengthError("Operand shapes do not match");

      // calculate nonzeros in ptrb
      long numptrb = 0;
      long numnz = expr1.Cof.LongLength + expr2.Cof.LongLength;
      if (expr1.Inst != null || expr2.Inst != null)
      {
        numptrb = expr1.Ptrb.LongLength - 1;
      }
      else
      {
        // count union of instructions in A and B
        int p1 = 0, e1 = expr1.Inst.Length;
        int p2 = 0, e2 = expr2.Inst.Length;
        while (p1 < e1 &&
               p2 < e2)
        {
          if (expr1.Inst[p1] < expr2.Inst[p2])
          {
            ++numptrb;
            ++p1;
          }
          else if (expr1.Inst[p1] > expr2.Inst[p2])
          {
            ++numptrb;
            ++p2;
          }
          else
          {
            ++numptrb;
            ++p1;
            ++p2;
          }
        }
      }
      long[] ptrb = new long[numptrb + 1];
      long[] inst = null;
      long[] subj = new long[numnz];
      double[] cof = new double[numnz];
      double[] bfix = null;
      if (expr1.Inst == null && expr2.Inst == null)
      {
        long ncoloffset = expr1.X.Shape.Size;
        long nz = 0;

        int npointers = expr1.Ptrb.Length - 1;
        for (int i = 0; i < npointers; ++i)
        {
          long E = expr1.Ptrb[i + 1];
          long p = expr1.Ptrb[i];
          while (p < E)
          {
            subj[nz] = expr1.Subj[p];
            cof[nz] = expr1.Cof[p];
            ++nz;
            ++p;
          }
          E = expr2.Ptrb[i + 1];
          p = expr2.Ptrb[i];
          while (p < E)
          {
            subj[nz] = expr2.Subj[p] + ncoloffset;
            cof[nz] = expr2.Cof[p];
            ++nz;
            ++p;
          }
          ptrb[i + 1] = nz;
        }
      }
      else
      {
        inst = new long[numptrb];
        long ncolumns = expr1.X.Shape.Size;
        long nz = 0;

        long i1 = 0, i2 = 0, dst_ptrb = 0;
        long E1 = expr1.Inst.LongLength, E2 = expr2.Inst.LongLength;
        long[] instA = expr1.Inst;
        long[] instB = expr2.Inst;
        if (instA == null) instA = Tools.Range(expr2.Inst.LongLength);
        if (instB == null) instB = Tools.Range(expr1.Inst.LongLength);
        while (i1 < E1 && i2 < E2)
        {
          if (instA[i1] < instB[i2])
          {
            long E = expr1.Ptrb[i1 + 1];
            long p = expr1.Ptrb[i1];
            while (p < E)
            {
              subj[nz] = expr1.Subj[p];
              cof[nz] = expr1.Cof[p];
              ++nz; ++p;
            }
            ptrb[dst_ptrb + 1] = nz;
            inst[dst_ptrb] = instA[i1];
            ++dst_ptrb;
            ++i1;
          }
          else if (instA[i1] > instB[i2])
          {
            long E = expr2.Ptrb[i2 + 1];
            long p = expr2.Ptrb[i2];
            while (p < E)
            {
              subj[nz] = expr2.Subj[p] + ncolumns;
              cof[nz] = expr2.Cof[p];
              ++nz; ++p;
            }
            ptrb[dst_ptrb + 1] = nz;
            inst[dst_ptrb] = instB[i2];
            ++dst_ptrb;
            ++i2;
          }
          else
          {
            long E = expr1.Ptrb[i1 + 1];
            long p = expr1.Ptrb[i1];
            while (p < E)
            {
              subj[nz] = expr1.Subj[p];
              cof[nz] = expr1.Cof[p];
              ++nz; ++p;
            }
            E = expr2.Ptrb[i2 + 1];
            p = expr2.Ptrb[i1];
            while (p < E)
            {
              subj[nz] = expr2.Subj[p] + ncolumns;
              cof[nz] = expr2.Cof[p];
              ++nz; ++p;
            }
            ptrb[dst_ptrb + 1] = nz;
            inst[dst_ptrb] = instA[i1];
            ++dst_ptrb;
            ++i1; ++i2;
          }
        }
        if (inst.Length == expr1.Shape.Size) inst = null;
      }

      if (expr1.Bfix != null || expr2.Bfix != null)
      {
        // Copy nonnull b
        if (expr1.Inst == null && expr2.Inst == null && expr1.Bfix != null && expr2.Bfix != null)
        {
          bfix = new double[numptrb];
          for (long i = numptrb, p = 0; i > 0; --i, ++p)
            bfix[p] = expr1.Bfix[p] + expr2.Bfix[p];
        }
        else if (expr1.Inst == null && expr1.Bfix != null)
        {
          bfix = Tools.Arraycopy(expr1.Bfix);
          if (expr2.Bfix != null)
          {
            for (int i = expr2.Bfix.Length, p = 0; i > 0; --i, ++p)
              bfix[expr2.Inst[p]] += expr2.Bfix[p];
          }
        }
        else if (expr2.Inst == null && expr2.Bfix != null)
        {
          bfix = Tools.Arraycopy(expr2.Bfix);
          if (expr1.Bfix != null)
            for (int i = expr1.Bfix.Length, p = 0; i > 0; --i, ++p)
              bfix[expr1.Inst[p]] += expr1.Bfix[p];
        }
        else
        {
          bfix = new double[numptrb];
          double[] rhsA = expr1.Bfix;
          double[] rhsB = expr2.Bfix;
          if (rhsA == null) rhsA = new double[expr1.Ptrb.Length - 1];
          if (rhsB == null) rhsB = new double[expr2.Ptrb.Length - 1];
          long inst_dst = 0;
          long inst1p = 0, E1 = expr1.Inst.Length;
          long inst2p = 0, E2 = expr2.Inst.Length;
          while (inst1p < E1 &&
                 inst2p < E2)
            if (expr1.Inst[inst1p] < expr2.Inst[inst2p])
            {
              bfix[inst_dst] = rhsA[inst1p];
              ++inst_dst;
              ++inst1p;
            }
            else if (expr1.Inst[inst1p] > expr2.Inst[inst2p])
            {
              bfix[inst_dst] = rhsB[inst2p];
              ++inst_dst; ++inst2p;
            }
            else
            {
              bfix[inst_dst] = rhsA[inst1p] + rhsB[inst2p];
              ++inst_dst; ++inst1p; ++inst2p;
            }
        }
      }

      return new Expr(ptrb, Variable.Vstack(expr1.X, expr2.X), subj, cof, bfix,
             expr1.Shape, inst);
    }


    static Expression Sub2(Expression ex1, Expression ex2)
    {
      FlatExpr expr1 = ex1.Eval();
      FlatExpr expr2 = ex2.Eval();
      if (ex1.Model != null &&
          ex2.Model != null &&
          ex1.Model != ex2.Model)
        throw new LengthError("Operands belong to different models");
      if (!expr1.Shape.Compare(expr2.Shape))
        throw new LengthError("Operand shapes do not match");

      // calculate nonzeros in ptrb
      long numptrb = 0;
      long numnz = expr1.Cof.LongLength + expr2.Cof.LongLength;
      if (expr1.Inst != null || expr2.Inst != null)
      {
        numptrb = expr1.Ptrb.LongLength;
      }
      else
      {
        // count union of instructions in A and B
        int p1 = 0, e1 = expr1.Inst.Length;
        int p2 = 0, e2 = expr2.Inst.Length;

        while (p1 < e1 &&
               p2 < e2)
        {
          if (expr1.Inst[p1] < expr2.Inst[p2])
          {
            ++numptrb;
            ++p1;
          }
          else if (expr1.Inst[p1] > expr2.Inst[p2])
          {
            ++numptrb;
            ++p2;
          }
          else
          {
            ++numptrb;
            ++p1; ++p2;
          }
        }
      }

      long[] ptrb = new long[numptrb + 1];
      long[] inst = null;
      long[] subj = new long[numnz];
      double[] cof = new double[numnz];
      double[] bfix = null;

      if (expr1.Inst == null && expr2.Inst == null)
      {
        long iAColLast = expr1.X.Shape.Size;
        int al = expr1.Ptrb.Length - 1;
        long nz = 0;
        for (int j = 0; j < al; ++j)
        {
          // A
          long E = expr1.Ptrb[j + 1];
          for (long i = expr1.Ptrb[j]; i < E; ++i)
          {
            subj[nz] = expr1.Subj[i];
            cof[nz] = expr1.Cof[i];
            nz++;
          }
          // B
          E = expr2.Ptrb[j + 1];
          for (long i = expr2.Ptrb[j]; i < E; ++i)
          {
            subj[nz] = expr2.Subj[i] + iAColLast;
            cof[nz] = -expr2.Cof[i];
            nz++;
          }
          ptrb[j + 1] = nz;
        }
      }
      else
      {
        inst = new long[numptrb];
        long ncolumns = expr1.X.Shape.Size;
        long nz = 0;

        int instA1 = 0, instB1 = 0, dst_ptrb = 0;
        int instA1E = expr1.Inst.Length, instB1E = expr2.Inst.Length;
        long[] instA = expr1.Inst;
        long[] instB = expr2.Inst;
        if (instA == null) instA = Tools.Range(expr2.Inst.LongLength);
        if (instB == null) instB = Tools.Range(expr1.Inst.LongLength);
        while (instA1 < instA1E && instB1 < instB1E)
        {
          if (instA[instA1] < instB[instB1])
          {
            long E = expr1.Ptrb[instA1 + 1];
            for (long p = expr1.Ptrb[instA1];
                 p < E; ++p)
            {
              subj[nz] = expr1.Subj[p];
              cof[nz] = expr1.Cof[p];
              ++nz;
            }
            ptrb[dst_ptrb + 1] = nz;
            inst[dst_ptrb] = instA[instA1];
            ++dst_ptrb;
            ++instA1;
          }
          else if (instA[instA1] > instB[instB1])
          {
            long E = expr2.Ptrb[instB1 + 1];
            for (long p = expr2.Ptrb[instB1];
                 p < E; ++p)
            {
              subj[nz] = expr2.Subj[p] + ncolumns;
              cof[nz] = -expr2.Cof[p];
              ++nz;
            }
            ptrb[dst_ptrb + 1] = nz;
            inst[dst_ptrb] = instB[instB1];
            ++dst_ptrb;
            ++instB1;
          }
          else
          {
            long p = expr1.Ptrb[instA1];
            long E = expr1.Ptrb[instA1 + 1];
            while (p < E)
            {
              subj[nz] = expr1.Subj[p];
              cof[nz] = expr1.Cof[p];
              ++nz;
              ++p;
            }
            p = expr2.Ptrb[instA1];
            E = expr2.Ptrb[instB1 + 1];
            while (p < E)
            {
              subj[nz] = expr2.Subj[p] + ncolumns;
              cof[nz] = -expr2.Cof[p];
              ++nz;
              ++p;
            }
            ptrb[dst_ptrb + 1] = nz;
            inst[dst_ptrb] = instA[instA1];
            ++dst_ptrb;
            ++instA1; ++instB1;
          }
        }
        if (inst.Length == expr1.Shape.Size) inst = null;
      }

      if (expr1.Bfix != null || expr2.Bfix != null)
      {
        // Copy nonnull b
        if (expr1.Inst == null && expr2.Inst == null && expr1.Bfix != null && expr2.Bfix != null)
        {
          bfix = new double[numptrb];
          for (long i = numptrb, p = 0; i > 0; --i, ++p)
            bfix[p] = expr1.Bfix[p] - expr2.Bfix[p];
        }
        else if (expr1.Inst == null && expr1.Bfix != null)
        {
          bfix = Tools.Arraycopy(expr1.Bfix);
          if (expr2.Bfix != null)
          {
            for (int i = expr2.Bfix.Length, p = 0; i > 0; --i, ++p)
              bfix[expr2.Inst[p]] -= expr2.Bfix[p];
          }
        }
        else if (expr2.Inst == null && expr2.Bfix != null)
        {
          bfix = new double[numptrb];
          for (long i = numptrb, p = 0; i > 0; --i, ++p)
            bfix[p] = -expr2.Bfix[p];
          if (expr1.Bfix != null)
          {
            for (int i = expr1.Bfix.Length, p = 0; i > 0; --i, ++p)
              bfix[expr1.Inst[p]] += expr1.Bfix[p];
          }
        }
        else
        {
          bfix = new double[numptrb];
          double[] rhsA = expr1.Bfix;
          double[] rhsB = expr2.Bfix;
          if (rhsA == null) rhsA = new double[expr1.Ptrb.Length - 1];
          if (rhsB == null) rhsB = new double[expr2.Ptrb.Length - 1];
          long dpos = 0;
          long instA1 = 0, instB1 = 0, instA1E = expr1.Inst.Length, instB1E = expr2.Inst.Length;
          while (instA1 < instA1E && instB1 < instB1E)
            if (expr1.Inst[instA1] < expr2.Inst[instB1])
            {
              bfix[dpos] = rhsA[instA1];
              ++dpos; ++instA1;
            }
            else if (expr1.Inst[instA1] > expr2.Inst[instB1])
            {
              bfix[dpos] = -rhsB[instB1];
              ++dpos; ++instB1;
            }
            else
            {
              bfix[dpos] = rhsA[instA1] - rhsB[instB1];
              ++dpos; ++instA1; ++instB1;
            }
        }
      }

      return new Expr(ptrb, Variable.Vstack(expr1.X, expr2.X), subj, cof, bfix,
             expr1.Shape, inst);
    }


    /// <summary>
    /// Computes lhs + rhs, or lhs - rhs when plus is false. The result's X is lhs.X followed by
    /// rhs.X, so every rhs column position is shifted by the size of lhs.X. Each output row holds
    /// the lhs terms first and then the rhs terms. Duplicate columns are not merged.
    /// </summary>
    static Expression Addsub_op(Expression lhs_, Expression rhs_, bool plus)
    {
      if (lhs_.Model != null &&
          rhs_.Model != null &&
          lhs_.Model != rhs_.Model)
        throw new LengthError("Operands belong to different models");

      // An operand without a shape may only meet a one-dimensional operand. Two operands without
      // shapes only need the same size.
      if (lhs_.Shape != null || rhs_.Shape != null)
      {
        if (rhs_.Shape == null && lhs_.Shape.Realnd() != 1)
          throw new LengthError("Operand shapes do not match");
        if (lhs_.Shape == null && rhs_.Shape.Realnd() != 1)
          throw new LengthError("Operand shapes do not match");
        if (!lhs_.Shape.Compare(rhs_.Shape))
          throw new LengthError("Operand shapes do not match");
      }
      else if (lhs_.Size() != rhs_.Size())
        throw new LengthError("Operand dimensions do not match");

      FlatExpr lhs = lhs_.Eval();
      FlatExpr rhs = rhs_.Eval();

      // compute number of pointers for output expression
      int num_ptrb;
      // If either side is dense, the result has a row for every element. The row count is taken
      // from the dense side.
      if (lhs.Inst == null) num_ptrb = lhs.Ptrb.Length - 1;
      else if (rhs.Inst == null) num_ptrb = rhs.Ptrb.Length - 1;
      else
      {
        num_ptrb = 0;
        // compute union of instructions
        int instA1 = 0, instA1E = lhs.Inst.Length, instB1 = 0, instB1E = rhs.Inst.Length;
        while (instA1 < instA1E && instB1 < instB1E)
        {
          if (lhs.Inst[instA1] < rhs.Inst[instB1]) ++instA1;
          else if (lhs.Inst[instA1] > rhs.Inst[instB1]) ++instB1;
          else { ++instA1; ++instB1; }
          ++num_ptrb;
        }
        // Whatever is left in either list after the merge adds its own rows.
        num_ptrb += lhs.Inst.Length - instA1;
        num_ptrb += rhs.Inst.Length - instB1;
      }

      long numnz = 0;
      if (lhs.Cof != null) numnz += lhs.Cof.LongLength;
      if (rhs.Cof != null) numnz += rhs.Cof.LongLength;

      long[] subj = new long[numnz];
      double[] cof = new double[numnz];

      long[] ptrb = new long[num_ptrb + 1];
      double[] bfix = null;

      Variable x = Stack_x_vars(lhs.X, rhs.X);

      long[] inst = null;

      // fill output expression arrays
      if (lhs.Inst == null || rhs.Inst == null)
      {
        // add 'ptrb' sparsity information
        if (lhs.Inst == null)
        {
          for (int i = 0; i < num_ptrb; ++i)
            ptrb[i] = lhs.Ptrb[i + 1] - lhs.Ptrb[i];
        }
        else
        {
          // A sparse operand adds its counts at the flat positions named by its inst, which are
          // also row indices of the dense result.
          for (int i = 0; i < lhs.Inst.Length; ++i)
            ptrb[lhs.Inst[i]] = lhs.Ptrb[i + 1] - lhs.Ptrb[i];
        }

        // add 'ptrb' sparsity information
        if (rhs.Inst == null)
        {
          for (int i = 0; i < num_ptrb; ++i)
            ptrb[i] += rhs.Ptrb[i + 1] - rhs.Ptrb[i];
        }
        else
        {
          for (int i = 0; i < rhs.Inst.Length; ++i)
            ptrb[rhs.Inst[i]] += rhs.Ptrb[i + 1] - rhs.Ptrb[i];
        }
      }
      else
      {
        // merge things together
        int pA = 0, pB = 0, p = 0;
        int endA = lhs.Inst.Length;
        while (pA < endA && pB < rhs.Inst.Length)
        {
          if (lhs.Inst[pA] < rhs.Inst[pB])
          {
            ptrb[p] = lhs.Ptrb[pA + 1] - lhs.Ptrb[pA];
            ++pA;
          }
          else if (lhs.Inst[pA] > rhs.Inst[pB])
          {
            ptrb[p] = rhs.Ptrb[pB + 1] - rhs.Ptrb[pB];
            ++pB;
          }
          else
          {
            ptrb[p] = (lhs.Ptrb[pA + 1] - lhs.Ptrb[pA]) + (rhs.Ptrb[pB + 1] - rhs.Ptrb[pB]);
            ++pA; ++pB;
          }
          ++p;
        }
        while (pA < lhs.Inst.Length)
        {
          ptrb[p] = lhs.Ptrb[pA + 1] - lhs.Ptrb[pA];
          ++pA; ++p;
        }
        while (pB < rhs.Inst.Length)
        {
          ptrb[p] = rhs.Ptrb[pB + 1] - rhs.Ptrb[pB];
          ++pB; ++p;
        }
      }

      // merge ptrb to cumulative sums
      long lastPtrb = ptrb[0];
      ptrb[0] = 0;
      for (int i = 0; i < num_ptrb; ++i)
      {
        long tmp = ptrb[i + 1];
        ptrb[i + 1] = ptrb[i] + lastPtrb;
        lastPtrb = tmp;
      }

      // allocate bfix array
      if (lhs.Bfix != null || rhs.Bfix != null)
      {
        bfix = new double[ptrb.Length - 1];
      }

      // start putting rows inside
      if (lhs.Inst != null && rhs.Inst != null)
      {
        inst = new long[num_ptrb];
        int pA = 0, pAE = lhs.Inst.Length, pB = 0, pBE = rhs.Inst.Length;
        long shiftSubjB;
        if (lhs.X != null) shiftSubjB = lhs.X.Shape.Size;
        else shiftSubjB = 0;
        // Walks the merged order again. ptrb[p] is the start of output row p, and the row is
        // filled with lhs terms first and then shifted rhs terms.
        for (int p = 0; p < num_ptrb; ++p)
        {
          long ncopy_shift = ptrb[p];
          if (pB >= pBE || (pA < pAE && lhs.Inst[pA] < rhs.Inst[pB]))
          {
            long nenya = lhs.Ptrb[pA + 1] - lhs.Ptrb[pA];
            inst[p] = lhs.Inst[pA];
            Tools.Arraycopy(lhs.Subj, lhs.Ptrb[pA], subj, ncopy_shift, nenya);
            Tools.Arraycopy(lhs.Cof, lhs.Ptrb[pA], cof, ncopy_shift, nenya);
            ++pA;
          }
          else
            if (pA >= pAE || lhs.Inst[pA] > rhs.Inst[pB])
            {
              long nvina = rhs.Ptrb[pB + 1] - rhs.Ptrb[pB];
              inst[p] = rhs.Inst[pB];
              Tools.Arraycopy(rhs.Subj, rhs.Ptrb[pB], subj, ncopy_shift, nvina);
              for (int i = 0; i < nvina; ++i) subj[ncopy_shift + i] += shiftSubjB;
              Tools.Arraycopy(rhs.Cof, rhs.Ptrb[pB], cof, ncopy_shift, nvina);
              if (!plus)
              {
                for (int i = 0; i < nvina; ++i)
                  cof[ncopy_shift + i] = -cof[ncopy_shift + i];
              }
              ++pB;
            }
            else
            {
              // instructions are the same
              long nmleko = lhs.Ptrb[pA + 1] - lhs.Ptrb[pA];
              long nvinda = rhs.Ptrb[pB + 1] - rhs.Ptrb[pB];

              inst[p] = lhs.Inst[pA];
              Tools.Arraycopy(lhs.Subj, lhs.Ptrb[pA], subj, ncopy_shift, nmleko);

              Tools.Arraycopy(rhs.Subj, rhs.Ptrb[pB], subj, ncopy_shift + nmleko, nvinda);

              Tools.Arraycopy(lhs.Cof, lhs.Ptrb[pA], cof, ncopy_shift, nmleko);
              Tools.Arraycopy(rhs.Cof, rhs.Ptrb[pB], cof, ncopy_shift + nmleko, nvinda);

              for (int i = 0; i < nvinda; ++i)
                subj[ncopy_shift + nmleko + i] += shiftSubjB;
              if (!plus)
              {
                for (int i = 0; i < nvinda; ++i)
                  cof[ncopy_shift + nmleko + i] = -cof[ncopy_shift + nmleko + i];
              }
              ++pB; ++pA;
            }
        }
        // The constants are merged in two passes over the same order. The lhs pass writes lhs
        // values, and the rhs pass overwrites rows that exist only in rhs and adds into or
        // subtracts from rows shared with lhs. Rows present in neither stay zero.
        if (lhs.Bfix != null)
        {
          pA = 0; pB = 0;
          for (int p = 0; p < num_ptrb; ++p)
          {
            if (pB >= pBE || (pA < pAE && lhs.Inst[pA] < rhs.Inst[pB]))
            {
              bfix[p] = lhs.Bfix[pA];
              ++pA;
            }
            else
              if (pA >= pAE || lhs.Inst[pA] > rhs.Inst[pB])
            {
              ++pB;
            }
            else
            {
              bfix[p] = lhs.Bfix[pA];
              ++pB; ++pA;
            }
          }
        }
        if (rhs.Bfix != null)
        {
          pA = 0; pB = 0;
          if (plus)
            for (int p = 0; p < num_ptrb; ++p)
            {
              if (pB >= pBE || (pA < pAE && lhs.Inst[pA] < rhs.Inst[pB]))
              {
                ++pA;
              }
              else
                if (pA >= pAE || lhs.Inst[pA] > rhs.Inst[pB])
              {
                bfix[p] = rhs.Bfix[pB]; ++pB;
              }
              else
              {
                bfix[p] += rhs.Bfix[pB];
                ++pB; ++pA;
              }
            }
          else
            for (int p = 0; p < num_ptrb; ++p)
            {
              if (pB >= pBE || (pA < pAE && lhs.Inst[pA] < rhs.Inst[pB]))
              {
                ++pA;
              }
              else
                if (pA >= pAE || lhs.Inst[pA] > rhs.Inst[pB])
              {
                bfix[p] = -rhs.Bfix[pB]; ++pB;
              }
              else
              {
                bfix[p] -= rhs.Bfix[pB];
                ++pB; ++pA;
              }
            }
        }
      }
      else
      {
        if (lhs.Inst == null)
        {
          for (int j = 0; j < num_ptrb; ++j)
          {
            long ncopy = lhs.Ptrb[j + 1] - lhs.Ptrb[j];
            long ncopy_shift = ptrb[j];
            Tools.Arraycopy(lhs.Subj, lhs.Ptrb[j], subj, ncopy_shift, ncopy);
            Tools.Arraycopy(lhs.Cof, lhs.Ptrb[j], cof, ncopy_shift, ncopy);
            // ptrb[j] is used as a write cursor. It moves past the terms just copied so that the
            // rhs terms for the same row land right after them.
            ptrb[j] = ncopy_shift + ncopy; //we are using it as a pointer
          }

          if (lhs.Bfix != null) Tools.Arraycopy(lhs.Bfix, 0, bfix, 0, bfix.Length);
        }
        else
        {
          for (int j = 0; j < lhs.Inst.Length; ++j)
          {
            long ncopy = lhs.Ptrb[j + 1] - lhs.Ptrb[j];
            long l_inst = lhs.Inst[j];
            long ncopy_shift = ptrb[l_inst];
            Tools.Arraycopy(lhs.Subj, lhs.Ptrb[j], subj, ncopy_shift, ncopy);
            Tools.Arraycopy(lhs.Cof, lhs.Ptrb[j], cof, ncopy_shift, ncopy);
            ptrb[l_inst] = ncopy_shift + ncopy;
          }

          if (lhs.Bfix != null)
            for (int i = 0; i < lhs.Inst.Length; ++i)
              bfix[lhs.Inst[i]] = lhs.Bfix[i];
        }

        // rhs columns are shifted by the size of lhs.X to match the stacked X built by
        // Stack_x_vars.
        long nxA = 0;
        if (lhs.X != null) nxA = lhs.X.Shape.Size;
        if (plus)
        {
          if (rhs.Inst == null)
          {
            for (int j = 0; j < num_ptrb; ++j)
            {
              long ncopy = rhs.Ptrb[j + 1] - rhs.Ptrb[j];
              long nscopy = ptrb[j];
              Tools.Arraycopy(rhs.Subj, rhs.Ptrb[j], subj, nscopy, ncopy);
              Tools.Arraycopy(rhs.Cof, rhs.Ptrb[j], cof, nscopy, ncopy);
              for (long k = 0; k < ncopy; ++k) subj[k + nscopy] += nxA;
              ptrb[j] = nscopy + ncopy;
            }
            if (rhs.Bfix != null)
            {
              for (int i = 0; i < rhs.Bfix.Length; ++i)
                bfix[i] += rhs.Bfix[i];
            }
          }
          else
          {
            for (int j = 0; j < rhs.Inst.Length; ++j)
            {
              long ncopy = rhs.Ptrb[j + 1] - rhs.Ptrb[j];
              long r_inst = rhs.Inst[j];
              long nscopy = ptrb[r_inst];
              Tools.Arraycopy(rhs.Subj, rhs.Ptrb[j], subj, nscopy, ncopy);
              Tools.Arraycopy(rhs.Cof, rhs.Ptrb[j], cof, nscopy, ncopy);
              for (long k = 0; k < ncopy; ++k) subj[k + nscopy] += nxA;
              ptrb[r_inst] = nscopy + ncopy;
            }
            if (rhs.Bfix != null)
            {
              for (int i = 0; i < rhs.Inst.Length; ++i)
                bfix[rhs.Inst[i]] += rhs.Bfix[i];
            }
          }
        }
        else
        {
          if (rhs.Inst == null)
          {
            for (int j = 0, E = num_ptrb; j < E; ++j)
            {
              long ncopy = rhs.Ptrb[j + 1] - rhs.Ptrb[j];
              long nscopy = ptrb[j];
              Tools.Arraycopy(rhs.Subj, rhs.Ptrb[j], subj, nscopy, ncopy);
              Tools.Arraycopy(rhs.Cof, rhs.Ptrb[j], cof, nscopy, ncopy);
              for (long k = 0; k < ncopy; ++k) subj[k + nscopy] += nxA;
              for (long k = 0; k < ncopy; ++k) cof[k + nscopy] = -cof[k + nscopy];
              ptrb[j] = nscopy + ncopy;
            }
            if (rhs.Bfix != null)
            {
              for (int i = 0, E = rhs.Bfix.Length; i < E; ++i)
                bfix[i] -= rhs.Bfix[i];
            }
          }
          else
          {
            for (int j = 0, E = rhs.Inst.Length; j < E; ++j)
            {
              long ncopy = rhs.Ptrb[j + 1] - rhs.Ptrb[j];
              long r_inst = rhs.Inst[j];
              long nscopy = ptrb[r_inst];
              Tools.Arraycopy(rhs.Subj, rhs.Ptrb[j], subj, nscopy, ncopy);
              Tools.Arraycopy(rhs.Cof, rhs.Ptrb[j], cof, nscopy, ncopy);
              for (long k = 0; k < ncopy; ++k) subj[k + nscopy] += nxA;
              for (long k = 0; k < ncopy; ++k) cof[k + nscopy] = -cof[k + nscopy];
              ptrb[r_inst] = nscopy + ncopy;
            }
            if (rhs.Bfix != null)
            {
              for (int i = 0, E = rhs.Inst.Length; i < E; ++i)
                bfix[rhs.Inst[i]] -= rhs.Bfix[i];
            }
          }
        }

        // corect the ptrb[] values
        for (int i = num_ptrb; i > 0; --i) ptrb[i] = ptrb[i - 1];
        ptrb[0] = 0;
      }

      return new Expr(ptrb, x, subj, cof, bfix,
        lhs.Shape, inst);
    }


    /// <summary>
    /// Sum of variables that all have the same shape. Output row i has one term for each variable,
    /// at column i + j*size in the stacked X. For example, with size 3 and two variables, row 1
    /// uses columns 1 and 4.
    /// </summary>
    public static Expression Add(Variable[] vs)
    {
      if (vs == null)
        throw new ArgumentNullException("Argument vs may not be null");
      // Only element 0 is checked here. Later elements are checked in the loop below, which starts
      // at 1.
      if (vs.Length > 0 && vs[0] == null)
        throw new ArgumentNullException("Argument vs may contain null");

      Set shp = vs[0].Shape;
      long sSz = shp.Size;

      int nvs = vs.Length;
      for (int i = 1; i < nvs; ++i)
      {
        if (vs[i] == null)
          throw new ArgumentNullException("Argument vs may not contain null");

        if (!shp.Compare(vs[i].Shape))
          throw new DimensionError("Mismatching operand dimensions");
      }

      long nz = sSz * nvs;

      // Every row has exactly vs.Length terms, so the pointers advance by that step: 0, n, 2n, and
      // so on.
      long[] ptrb = Tools.Range(0, nz + vs.LongLength, vs.LongLength);
      Variable X = Variable.Vstack(vs);

      long[] subj = new long[nz];
      double[] ones = Tools.Ones((int)nz);

      long nv = vs.LongLength;
      int pos = 0;
      for (long i = 0; i < sSz; ++i)
        for (long j = 0; j < nv; ++j)
        {
          subj[pos] = i + j * sSz;
          ++pos;
        }
      return new Expr(ptrb, X, subj, ones, null, shp, null, 1);
    }

    /// <summary>
    /// Sum of any number of expressions with the same shape. Operand j's columns are shifted by the
    /// total X size of the operands before it, matching the stacked X.
    /// </summary>
    public static Expression Add(Expression[] exps)
    {
      if (exps == null)
        throw new ArgumentNullException("Argument exps may not be null");
      if (exps.Length > 0 && exps[0] == null)
        throw new ArgumentNullException("Argument exps may not contain null");

      long sz = exps[0].Size();
      FlatExpr[] fexps = new FlatExpr[exps.Length];
      long nzexps = 0;
      bool instIsNull = false;
      bool bfixNotNull = false;
      long[] nx = new long[exps.Length];
      Variable[] xs = new Variable[exps.Length];

      for (int i = 0, E = exps.Length; i < E; ++i)
      {
        if (exps[i] == null)
          throw new ArgumentNullException("Argument exps may not contain null");
        fexps[i] = exps[i].Eval();
        if (!fexps[i].Shape.Compare(fexps[0].Shape))
          throw new DimensionError("Mismatching operand dimensions");
        xs[i] = fexps[i].X;
        if (fexps[i].Bfix != null) bfixNotNull = true;
        nzexps += fexps[i].Nnz;
        // The result is sparse only if every operand is sparse. A single dense operand makes the
        // result dense.
        instIsNull = instIsNull || fexps[i].Inst == null;
      }

      // Prefix sums of X sizes give each operand's column offset. For example, sizes 3, 4 and 2
      // give offsets 0, 3 and 7.
      for (int i = 1, E = exps.Length; i < E; ++i)
        nx[i] = nx[i - 1] + (fexps[i - 1].X == null ? 0 : fexps[i - 1].X.Size());

      Set shape = null;
      if (exps[0].Shape != null) shape = exps[0].Shape;
      else shape = new IntSet((int)sz);

      long[] instList = null;
      int npointers;

      if (!instIsNull)
      {
        // construct ptrb & instList, match 'var' and 'inst'
        int instrsz = 0, p = 0;
        for (int j = 0; j < fexps.Length; ++j) instrsz += fexps[j].Inst.Length;

        long[] balk = new long[instrsz];
        for (int j = 0; j < fexps.Length; ++j)
        {
          Tools.Arraycopy(fexps[j].Inst, 0, balk, p, fexps[j].Inst.Length);
          p += fexps[j].Inst.Length;
        }
        Tools.Sort(balk, 0, instrsz);
        npointers = 1;
        for (int j = 1; j < instrsz; ++j)
          if (balk[j - 1] < balk[j]) npointers++;
        // If the union covers every element of the shape, the result is stored as dense and inst
        // stays null.
        if (npointers == shape.Size) instIsNull = true; // not sparse anyway
        else
        {
          instList = new long[npointers];
          instList[0] = balk[0];
          int dpos = 0;
          for (int j = 0; j < instrsz; ++j)
            if (instList[dpos] != balk[j])
            {
              ++dpos;
              instList[dpos] = balk[j];
            }
        }
      }
      else
        npointers = (int)shape.Size;

      // Counts are first stored at index k+1. After the cumulative sum, ptrb[k] is the start of
      // row k.
      long[] ptrb = new long[npointers + 1];

      double[] bfix = null;

      if (bfixNotNull) bfix = new double[npointers];

      // Dense result: a sparse operand adds its counts at its inst positions, and a dense operand
      // adds them row by row.
      if (instIsNull)
      {
        // add ptrb stuff
        for (int i = 0; i < exps.Length; ++i)
        {
          FlatExpr expr = fexps[i];
          if (expr.Inst != null)
          {
            for (long k = 0, E = expr.Inst.LongLength; k < E; ++k)
            {
              ptrb[expr.Inst[k] + 1] += expr.Ptrb[k + 1] - expr.Ptrb[k];
            }
          }
          else
          {
            for (int j = 0; j < expr.Ptrb.Length - 1; ++j)
            {
              ptrb[j + 1] += expr.Ptrb[j + 1] - expr.Ptrb[j];
            }
          }
        }
      }
      else
      {
        for (int i = 0; i < exps.Length; ++i)
          for (int j = 0, k = 0; k < instList.Length && j < fexps[i].Inst.Length; ++k)
            if (fexps[i].Inst[j] == instList[k])
            {
              ptrb[k + 1] += fexps[i].Ptrb[j + 1] - fexps[i].Ptrb[j];
              ++j;
            }
      }

      // calculate cumulative sum [in ptrb, in-place]
      for (int i = 1; i < ptrb.Length; ++i) ptrb[i] += ptrb[i - 1];

      long[] subj = new long[nzexps];
      double[] cof = new double[nzexps];

      // fill arrays
      if (instIsNull)
      {
        for (int j = 0; j < exps.Length; ++j)
        {
          FlatExpr e = fexps[j];
          if (e.Inst == null)
          {
            for (int k = 0; k < e.Ptrb.Length - 1; ++k)
            {
              long ncopy = e.Ptrb[k + 1] - e.Ptrb[k];
              Tools.Arraycopy(e.Cof, e.Ptrb[k], cof, ptrb[k], ncopy);
              for (long p = 0; p < ncopy; ++p)
                subj[p + ptrb[k]] = e.Subj[e.Ptrb[k] + p] + nx[j];
              // ptrb[k] is advanced as the write cursor for row k, so later operands append after
              // earlier ones.
              ptrb[k] += ncopy;
            }
            if (bfixNotNull)
              if (e.Bfix != null)
              {
                for (int k = 0; k < e.Bfix.Length; ++k)
                  bfix[k] += e.Bfix[k];
              }
          }
          else
          {
            for (int k = 0; k < e.Inst.Length; ++k)
            {
              long ncopy = e.Ptrb[k + 1] - e.Ptrb[k];
              long dk = e.Inst[k];
              long darrpos = ptrb[dk];
              Tools.Arraycopy(e.Cof, e.Ptrb[k], cof, ptrb[e.Inst[k]], ncopy);
              for (long p = 0; p < ncopy; ++p)
                subj[p + darrpos] = e.Subj[e.Ptrb[k] + p] + nx[j];
              ptrb[dk] += ncopy;
            }
            if (bfixNotNull)
              if (e.Bfix != null)
              {
                for (int k = 0; k < e.Inst.Length; ++k)
                {
                  long idx = e.Inst[k];
                  bfix[idx] += e.Bfix[k];
                }
              }
          }
        }
      }
      else
      {
        for (int j = 0; j < exps.Length; ++j)
        {
          for (int k = 0, l = 0; k < instList.Length && l < fexps[j].Inst.Length; ++k)
            if (fexps[j].Inst[l] == instList[k])
            {
              long eend = fexps[j].Ptrb[l];
              long ncopy = fexps[j].Ptrb[l + 1] - eend;
              Tools.Arraycopy(fexps[j].Cof, eend, cof, ptrb[k], ncopy);
              for (long p = 0; p < ncopy; ++p)
                subj[p + ptrb[k]] = fexps[j].Subj[eend + p] + nx[j];
              ptrb[k] += ncopy;
              if (bfix != null && fexps[j].Bfix != null)
                bfix[k] += fexps[j].Bfix[l];
              ++l;
            }
        }
      }

      // fix ptrb
      for (int i = npointers; i > 0; --i) ptrb[i] = ptrb[i - 1];
      ptrb[0] = 0;
      Variable x = Variable.Vstack(xs);

      return new Expr(ptrb, x, subj, cof, bfix, shape, instList, 1);
    }


    public static Expression Add(Expression lhs, Expression rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");
      if (rhs == null)
        throw new ArgumentNullException("Argument rhs may not be null");

      return Addsub_op(lhs, rhs, true);
    }


    public static Expression Add(Expression lhs, Variable rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");
      if (rhs == null)
        throw new ArgumentNullException("Argument rhs may not be null");

      return Addsub_op(lhs, rhs.AsExpr(), true);
    }

    public static Expression Add(Variable lhs, Expression rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");
      if (rhs == null)
        throw new ArgumentNullException("Argument rhs may not be null");

      return Addsub_op(lhs.AsExpr(), rhs, true);
    }

    public static Expression Add(Variable lhs, Variable rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");
      if (rhs == null)
        throw new ArgumentNullException("Argument rhs may not be null");

      if (!lhs.Shape.Compare(rhs.Shape))
        throw new DimensionError("Operands have mismatching number of dimensions.");

      return Addsub_op(lhs.AsExpr(), rhs.AsExpr(), true);
    }

    /// <summary>
    /// Constant vector plus a one-dimensional variable of the same length. Each row holds its
    /// variable element with coefficient 1 and its constant from lhs.
    /// </summary>
    public static Expression Add(double[] lhs, Variable rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");

      if (rhs == null)
        throw new ArgumentNullException("Argument rhs may not be null");

      if (rhs.Shape.Realnd() != 1)
        throw new DimensionError("Operands have mismatching number of dimensions.");

      if (rhs.Shape.Dim(0) != lhs.Length)
        throw new LengthError("Operands have mismatching lengths.");

      long[] ptrb = Tools.Range(0L, lhs.LongLength + 1L);

      long[] subj = Tools.Range(0L, lhs.LongLength);
      double[] cof = Tools.Ones(lhs.Length);

      double[] bfix = Tools.Arraycopy(lhs);

      return new Expr(ptrb, rhs, subj, cof, bfix, rhs.Shape,
        null, 1);
    }

    public static Expression Add(Variable lhs, double[] rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");

      if (rhs == null)
        throw new ArgumentNullException("Argument rhs may not be null");

      // Addition commutes, so the variable-first form reuses the other overload.
      return Add(rhs, lhs); // same thing, adding matrices is commutative
    }

    public static Expression Add(double[] lhs, Expression rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");

      if (rhs == null)
        throw new ArgumentNullException("Argument rhs may not be null");

      return Addsub_op(ConstTerm(lhs), rhs, true);
    }

    public static Expression Add(Expression lhs, double[] rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");
      if (rhs == null)
        throw new ArgumentNullException("Argument rhs may not be null");

      return Addsub_op(lhs, ConstTerm(rhs), true);
    }


    /// <summary>
    /// Adds the scalar to every stored row. In a sparse expression, elements without a stored row
    /// have no constant and do not receive it.
    /// </summary>
    public static Expression Add(Expression lhs, double rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");

      FlatExpr e = lhs.Eval();
      double[] newBfix = null;
      if (e.Bfix == null)
      {
        newBfix = Tools.Makevector(rhs, e.Ptrb.Length - 1);
      }
      else
      {
        newBfix = Tools.Arraycopy(e.Bfix);
        for (int i = 0; i < newBfix.Length; ++i) newBfix[i] += rhs;
      }
      return new Expr(e.Ptrb, e.X, e.Subj,
        e.Cof, newBfix,
        e.Shape, e.Inst, 1);
    }


    public static Expression Add(Variable lhs, double rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");

      long size = lhs.Shape.Size;

      return new Expr(Tools.Range(0, size + 1), lhs,
        Tools.Range(0, size), Tools.Ones((int)size),
        Tools.Makevector(rhs, (int)size),
        lhs.Shape, null, 1);
    }

    /// <summary>
    /// The result has no variable. All row pointers are 0, so every row is empty and holds only the
    /// constant sum.
    /// </summary>
    public static Expression Add(double[] lhs, double[] rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Argument lhs may not be null");
      if (rhs == null)
        throw new ArgumentNullException("Argument rhs may not be null");

      if (lhs.Length != rhs.Length)
        throw new LengthError("Operand lengths do not match");

      double[] cof = new double[lhs.Length];

      for (int i = 0, E = lhs.Length; i < E; ++i)
        cof[i] = lhs[i] + rhs[i];

      return new Expr(Tools.Makevector(0L, cof.Length + 1),
                       null, new long[0], new double[0],
                       cof, new IntSet(cof.Length),
                       null, 1);
    }


    // Shape manipulation operations

    protected internal static Expression Stack(Expression[] exprs, int dim)
    {
      // A single operand is returned as the same object, not a copy.
      if (exprs.Length == 1)
        return exprs[0];

      // The result has at least dim+1 dimensions, so stacking vectors along dimension 1 gives a
      // matrix.
      int nd = dim + 1;
      for (int i = 0, E = exprs.Length; i != E; ++i)
        if (exprs[i].Shape.Nd > nd)
          nd = exprs[i].Shape.Nd;
      FlatExpr[] tmpexprs = new FlatExpr[exprs.Length];

      Expression tmpExpr = exprs[0];
      int[] dims = new int[nd];
      bool instIsNull = true;
      bool bfixNotNull = false;
      Expression exprSum = null;

      if (tmpExpr.Shape.Nd < dim)
        throw new LengthError("Invalid stack dimension");

      int X_len = 0;
      for (int i = 0; i != exprs.Length; ++i)
      {
        Expression e = exprs[i];
        for (int j = 0; j != e.Shape.Nd; ++j)
        {
          // check for mismatching dimensions
          if (dim != j)
            if (tmpExpr.Shape.Dim(j) != e.Shape.Dim(j))
              throw new DimensionError("Mismatching dimensions");
        }
        dims[dim] += e.Shape.Dim(dim);

        tmpexprs[i] = exprs[i].Eval();
        instIsNull = instIsNull && tmpexprs[i].Inst == null;
        bfixNotNull = bfixNotNull || tmpexprs[i].Bfix != null;

        if (tmpexprs[i].X != null) ++X_len;
      }
      for (int i = 0; i != nd; ++i)
        if (i != dim) dims[i] = tmpExpr.Shape.Dim(i);
      Set shape = new NDSet(dims);
      Variable[] xs = new Variable[X_len];
      // For example, X sizes 3, none and 4 give shifts 0, 3 and 3.
      long[] xshifts = new long[exprs.Length];
      int xsptr = 0;
      long x_shift = 0;
      // shifts with x vars
      for (int i = 0; i != exprs.Length; ++i)
      {
        xshifts[i] = x_shift;
        if (tmpexprs[i].X != null)
        {
          xs[xsptr] = Variable.Reshape(tmpexprs[i].X,
                                       (int)tmpexprs[i].X.Size());
          ++xsptr;
          x_shift += tmpexprs[i].X.Size();
        }
      }

      long nnz = tmpexprs[0].Nnz;
      int ptrb_len = tmpexprs[0].Ptrb.Length - 1;
      double[] bfix = null;

      for (int i = 1; i < exprs.Length; ++i)
      {
        nnz += tmpexprs[i].Nnz;
        ptrb_len += tmpexprs[i].Ptrb.Length - 1;
      }

      if (bfixNotNull) bfix = new double[ptrb_len];

      // Along dimension 0 the operands' rows follow each other in order. Each operand's inst is
      // offset by the total shape size of the operands before it, and a dense operand inside a
      // sparse result gets consecutive positions.
      if (dim == 0)
      {
        Variable X = Variable.Vstack(xs);

        long[] ptrb = new long[ptrb_len + 1];
        long[] subj = new long[nnz];
        double[] cof = new double[nnz];
        long[] inst = null;
        if (!instIsNull) inst = new long[ptrb_len];
        long dst_ptrb = 0, dst_subj = 0, dst_inst = 0;

        // simply concatenate all of them on top of each other
        for (int i = 0, E = tmpexprs.Length; i < E; ++i)
        {
          Tools.Arraycopy(tmpexprs[i].Cof, 0, cof, dst_subj, tmpexprs[i].Nnz);
          if (tmpexprs[i].Bfix != null)
            Tools.Arraycopy(tmpexprs[i].Bfix, 0, bfix, dst_ptrb, tmpexprs[i].Bfix.LongLength);
          for (int j = 0, G = tmpexprs[i].Ptrb.Length - 1; j < G; ++j)
            ptrb[dst_ptrb + j + 1] = tmpexprs[i].Ptrb[j + 1] + dst_subj;
          for (long j = 0, G = tmpexprs[i].Nnz; j < G; ++j)
            subj[dst_subj + j] = xshifts[i] + tmpexprs[i].Subj[j];
          if (!instIsNull)
          {
            if (tmpexprs[i].Inst == null)
            {
              for (int j = 0, G = tmpexprs[i].Ptrb.Length - 1; j < G; ++j)
                inst[dst_ptrb + j] = dst_inst + j;
              dst_ptrb += tmpexprs[i].Ptrb.Length - 1;
            }
            else
            {
              for (int j = 0, G = tmpexprs[i].Inst.Length; j < G; ++j)
                inst[dst_ptrb + j] = dst_inst + tmpexprs[i].Inst[j];
              dst_ptrb += tmpexprs[i].Inst.Length;
            }
          }
          else
            dst_ptrb += tmpexprs[i].Ptrb.Length - 1;
          dst_inst += tmpexprs[i].Shape.Size;
          dst_subj += tmpexprs[i].Nnz;
        }

        exprSum = new Expr(ptrb, X, subj, cof, bfix, shape, inst);
      }
      else
      {
        Variable X = Variable.Vstack(xs);

        long[] ptrb = new long[ptrb_len + 1];
        long[] subj = new long[nnz];
        double[] cof = new double[nnz];
        long[] inst = null;
        if (!instIsNull) inst = new long[ptrb_len];
        long dst_ptrbpos = 0, dst_subjpos = 0, dst_instpos = 0;

        // prod_outer is the number of index combinations before dim. step_X[i] is how many
        // consecutive flat elements operand i contributes for each of these combinations. For
        // example, stacking a 2x2 and a 2x3 along dimension 1 gives prod_outer 2 and steps 2 and
        // 3, so each output row takes 2 entries from the first operand and then 3 from the second.
        int prod_outer = 1, prod_inner = 1;
        for (int i = 0; i < dim; ++i) prod_outer *= dims[i];
        for (int i = dim + 1; i < dims.Length; ++i) prod_inner *= dims[i];

        int outstep = prod_inner;
        prod_inner *= dims[dim];

        int[] step_X = new int[tmpexprs.Length];
        for (int i = 0; i < tmpexprs.Length; ++i)
          step_X[i] = outstep * tmpexprs[i].Shape.Dim(dim);
        long[] gblock = new long[tmpexprs.Length];

        if (instIsNull == true)
        {
          for (int fidx = 0; fidx < prod_outer; ++fidx)
          {
            for (int i = 0; i < tmpexprs.Length; ++i)
            {
              // In a dense operand, the next block is step_X rows long, starting at the cursor
              // gblock[i].
              long stx = tmpexprs[i].Ptrb[gblock[i] + step_X[i]] -
                         tmpexprs[i].Ptrb[gblock[i]];

              Tools.Arraycopy(tmpexprs[i].Cof, tmpexprs[i].Ptrb[gblock[i]],
                              cof, dst_subjpos, stx);
              if (tmpexprs[i].Bfix != null)
                Tools.Arraycopy(tmpexprs[i].Bfix, gblock[i],
                                bfix, dst_ptrbpos, step_X[i]);
              long iadd = tmpexprs[i].Ptrb[gblock[i]];
              for (long j = 0; j < stx; ++j)
                subj[dst_subjpos + j] = tmpexprs[i].Subj[iadd + j] + xshifts[i];
              // New pointers are built from each source row's length plus the previous output
              // pointer, so rows stay contiguous across operands.
              for (int j = 0; j < step_X[i]; ++j)
                ptrb[dst_ptrbpos + j + 1] = tmpexprs[i].Ptrb[gblock[i] + j + 1] - tmpexprs[i].Ptrb[gblock[i] + j] + ptrb[dst_ptrbpos + j];
              dst_subjpos += stx;
              dst_ptrbpos += step_X[i];
              dst_instpos += tmpexprs[i].Shape.Size;
              gblock[i] += step_X[i];
            }
          }

          exprSum = new Expr(ptrb, X, subj, cof, bfix, shape, inst);
        }
        else
        {
          long[] instlimit = new long[tmpexprs.Length];

          for (int fidx = 0; fidx < prod_outer; ++fidx)
          {
            for (int i = 0; i < tmpexprs.Length; ++i)
            {
              if (tmpexprs[i].Inst == null)
              {
                long stx = tmpexprs[i].Ptrb[
                  gblock[i] + step_X[i]
                  ] -
                  tmpexprs[i].Ptrb[gblock[i]];

                Tools.Arraycopy(tmpexprs[i].Cof, tmpexprs[i].Ptrb[gblock[i]],
                                cof, dst_subjpos, stx);
                if (tmpexprs[i].Bfix != null)
                  Tools.Arraycopy(tmpexprs[i].Bfix, gblock[i],
                                  bfix, dst_ptrbpos, step_X[i]);
                long iadd = tmpexprs[i].Ptrb[gblock[i]];
                for (long j = 0; j < stx; ++j)
                  subj[dst_subjpos + j] = tmpexprs[i].Subj[iadd + j] + xshifts[i];
                for (int j = 0; j < step_X[i]; ++j)
                  ptrb[dst_ptrbpos + j + 1] = tmpexprs[i].Ptrb[
                    gblock[i] + j + 1
                    ] - tmpexprs[i].Ptrb[gblock[i]] + ptrb[dst_ptrbpos];
                for (int j = 0; j < step_X[i]; ++j)
                  inst[dst_ptrbpos +
                    j] = dst_instpos + j;
                dst_subjpos += stx;
                dst_ptrbpos += step_X[i];
                dst_instpos += step_X[i];
                gblock[i] += step_X[i];
              }
              else
              {
                long nrowsblock = 0;
                while (gblock[i] + nrowsblock < tmpexprs[i].Inst.Length &&
                       tmpexprs[i].Inst[gblock[i] + nrowsblock] < instlimit[i] + step_X[i])
                  ++nrowsblock;
                long stx = tmpexprs[i].Ptrb[
                  gblock[i] + nrowsblock
                  ] -
                  tmpexprs[i].Ptrb[gblock[i]];

                Tools.Arraycopy(tmpexprs[i].Cof, tmpexprs[i].Ptrb[gblock[i]],
                                cof, dst_subjpos, stx);
                if (tmpexprs[i].Bfix != null)
                  Tools.Arraycopy(tmpexprs[i].Bfix, gblock[i],
                                  bfix, dst_ptrbpos, nrowsblock);
                long iadd = tmpexprs[i].Ptrb[gblock[i]];
                for (long j = 0; j < stx; ++j)
                  subj[dst_subjpos + j] = tmpexprs[i].Subj[iadd + j] + xshifts[i];
                for (long j = 0; j < nrowsblock; ++j)
                  ptrb[dst_ptrbpos + j + 1] = tmpexprs[i].Ptrb[
                    gblock[i] + j + 1
                    ] - tmpexprs[i].Ptrb[
                    gblock[i] + j
                    ] + ptrb[dst_ptrbpos + j];
                for (long j = 0; j < nrowsblock; ++j)
                  inst[dst_ptrbpos + j] = tmpexprs[i].Inst[gblock[i] + j] - instlimit[i] + dst_instpos;
                dst_subjpos += stx;
                dst_ptrbpos += nrowsblock;
                dst_instpos += step_X[i];
                gblock[i] += nrowsblock;
                instlimit[i] += step_X[i];
              }
            }
          }
          exprSum = new Expr(ptrb, X, subj, cof, bfix, shape, inst);
        }
      }

      return exprSum;
    }

    /// <summary>
    /// Stacks along dimension 1. Every element of the array must be non-null.
    /// </summary>
    public static Expression Hstack(Expression[] exprs)
    {
      if (exprs == null)
        throw new ArgumentNullException("Argument exprs may not be null");
      for (int i = 0, E = exprs.Length; i < E; ++i)
        if (exprs[i] == null)
          throw new ArgumentNullException("Arguments for hstack may not be null");

      return Stack(exprs, 1);
    }


    public static Expression Hstack(Expression e1, Expression e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1;
      exprs[1] = e2;

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Expression e1, double e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1;
      exprs[1] = ConstTerm(e2);

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Expression e1, Variable e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1;
      exprs[1] = e2.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(double e1, Variable e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(double e1, Expression e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2;

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, double e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1.AsExpr();
      exprs[1] = ConstTerm(e2);

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, Variable e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, Expression e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2;

      return Stack(exprs, 1);
    }


    public static Expression Hstack(double e1, double e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(double e1, double e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3;

      return Stack(exprs, 1);
    }

    public static Expression Hstack(double e1, Variable e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2.AsExpr();
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 1);
    }

    public static Expression Hstack(double e1, Variable e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2.AsExpr();
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(double e1, Variable e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2.AsExpr();
      exprs[2] = e3;

      return Stack(exprs, 1);
    }

    public static Expression Hstack(double e1, Expression e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2;
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 1);
    }

    public static Expression Hstack(double e1, Expression e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2;
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(double e1, Expression e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2;
      exprs[2] = e3;

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, double e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = ConstTerm(e2);
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, double e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, double e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3;

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, Variable e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2.AsExpr();
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, Variable e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2.AsExpr();
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, Variable e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2.AsExpr();
      exprs[2] = e3;

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, Expression e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2;
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, Expression e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2;
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Variable e1, Expression e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2;
      exprs[2] = e3;

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Expression e1, double e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = ConstTerm(e2);
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Expression e1, double e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Expression e1, double e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3;

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Expression e1, Variable e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2.AsExpr();
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Expression e1, Variable e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2.AsExpr();
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Expression e1, Variable e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2.AsExpr();
      exprs[2] = e3;

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Expression e1, Expression e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2;
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 1);
    }

    public static Expression Hstack(Expression e1, Expression e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2;
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 1);
    }

    /// <summary>
    /// This overload checks its arguments for null. The other fixed-count Hstack and Vstack
    /// overloads pass them straight to Stack.
    /// </summary>
    public static Expression Hstack(Expression e1, Expression e2, Expression e3)
    {
      if (e1 == null || e2 == null || e3 == null)
        throw new ArgumentNullException("Arguments e1, e2 and e3 may not be null");
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2;
      exprs[2] = e3;

      return Stack(exprs, 1);
    }

    /// <summary>
    /// Stacks along dimension 0, which is concatenation for vectors. Every element of the array
    /// must be non-null.
    /// </summary>
    public static Expression Vstack(Expression[] exprs)
    {
      if (exprs == null)
        throw new ArgumentNullException("Argument exprs may not be null");
      for (int i = 0, E = exprs.Length; i < E; ++i)
        if (exprs[i] == null)
          throw new ArgumentNullException("Arguments for vstack may not be null");

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, Expression e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1;
      exprs[1] = e2;

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, Variable e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1;
      exprs[1] = e2.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, double e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1;
      exprs[1] = ConstTerm(e2);

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, Expression e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2;

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, Variable e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2.AsExpr();

      return Stack(exprs, 0);
    }


    public static Expression Vstack(Variable e1, double e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = e1.AsExpr();
      exprs[1] = ConstTerm(e2);

      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, Expression e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2;
      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, Variable e2)
    {
      Expression[] exprs =
      new Expression[2];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, Expression e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2;
      exprs[2] = e3;

      return Stack(exprs, 0);

    }

    public static Expression Vstack(Expression e1, Expression e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2;
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, Expression e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2;
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, Variable e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2.AsExpr();
      exprs[2] = e3;

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, Variable e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2.AsExpr();
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, Variable e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = e2.AsExpr();
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, double e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3;

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, double e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Expression e1, double e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1;
      exprs[1] = ConstTerm(e2);
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, Expression e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2;
      exprs[2] = e3;

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, Expression e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2;
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, Expression e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2;
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, Variable e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2.AsExpr();
      exprs[2] = e3;

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, Variable e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2.AsExpr();
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, Variable e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = e2.AsExpr();
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, double e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3;

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, double e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(Variable e1, double e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = e1.AsExpr();
      exprs[1] = ConstTerm(e2);
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, Expression e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2;
      exprs[2] = e3;

      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, Expression e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2;
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, Expression e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2;
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, Variable e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2.AsExpr();
      exprs[2] = e3;

      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, Variable e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2.AsExpr();
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, Variable e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = e2.AsExpr();
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, double e2, Expression e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3;

      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, double e2, Variable e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = ConstTerm(e2);
      exprs[2] = e3.AsExpr();

      return Stack(exprs, 0);
    }

    public static Expression Vstack(double e1, double e2, double e3)
    {
      Expression[] exprs =
      new Expression[3];
      exprs[0] = ConstTerm(e1);
      exprs[1] = ConstTerm(e2);
      exprs[2] = ConstTerm(e3);

      return Stack(exprs, 0);
    }

    /// <summary>
    /// Block stacking: each inner array is stacked along dimension 1, then the results are stacked
    /// along dimension 0.
    /// </summary>
    public static Expression Stack(Expression[][] exprs)
    {
      if (exprs == null)
        throw new ArgumentNullException("Argument exprs may not be null");
      for (int i = 0, E = exprs.Length; i < E; ++i)
      {
        Expression[] exps = exprs[i];
        if (exps == null)
          throw new ArgumentNullException("Arguments for stack may not be null");
        for (int j = 0, F = exps.Length; j < F; ++j)
          if (exps[j] == null)
            throw new ArgumentNullException("Arguments for stack may not be null");
      }

      Expression[] rr = new Expression[exprs.Length];
      for (int i = 0, E = exprs.Length; i < E; ++i)
        rr[i] = Expr.Stack(exprs[i], 1);
      return Expr.Stack(rr, 0);
    }


    // Multiplication Operations

    /// <summary>
    /// Dot product <c>a'*expr</c>
    /// </summary>
    public static Expression Dot(double[] a, Expression expr)
    {
      double[] coefficients = a;

      if (coefficients == null || expr == null)
        throw new ArgumentNullException("Arguments for dot may not be null");

      FlatExpr tmpexpr = expr.Eval();

      if (tmpexpr.Shape.Size != coefficients.LongLength)
        throw new LengthError("Lengths of operands do not match");

      if (tmpexpr.Shape.Realnd() != 1)
        throw new DimensionError("Dimensions of operands do not match");

      long[] newPtrb = { 0, tmpexpr.Subj.LongLength };
      double[] newCof = new double[tmpexpr.Cof.Length];
      long[] newSubj = Tools.Arraycopy(tmpexpr.Subj);
      double[] newBfix = null;

      // In a sparse expression, row i belongs to element Inst[i], so that element's coefficient is
      // used.
      if (tmpexpr.Inst != null)
      {
        for (int i = 0; i < tmpexpr.Inst.Length; ++i)
        {
          long p = tmpexpr.Inst[i];
          for (long j = tmpexpr.Ptrb[i]; j < tmpexpr.Ptrb[i + 1]; ++j)
            newCof[j] = coefficients[p] * tmpexpr.Cof[j];
        }
        if (tmpexpr.Bfix != null)
        {
          double bfx = 0;
          for (int i = 0; i < tmpexpr.Inst.Length; ++i)
            bfx += tmpexpr.Bfix[i] * coefficients[tmpexpr.Inst[i]];
          newBfix = new double[] { bfx };
        }
      }
      else
      {
        for (int i = 0; i < tmpexpr.Ptrb.Length - 1; ++i)
          for (long j = tmpexpr.Ptrb[i]; j < tmpexpr.Ptrb[i + 1]; ++j)
            newCof[j] = tmpexpr.Cof[j] * coefficients[i];
        if (tmpexpr.Bfix != null)
        {
          double bfx = 0;
          for (int i = 0; i < tmpexpr.Bfix.Length; ++i)
            bfx += tmpexpr.Bfix[i] * coefficients[i];
          newBfix = new double[] { bfx };
        }
      }

      Variable newX = null;
      if (tmpexpr.X != null)
        newX = Variable.Reshape(tmpexpr.X, (int)tmpexpr.X.Shape.Size);

      return new Expr(newPtrb, newX, newSubj, newCof, newBfix, null, null, 1);
    }

    public static Expression Dot(Expression expr, double[] a)
    {
      if (a == null || expr == null)
        throw new ArgumentNullException("Arguments for dot may not be null");

      return Dot(a, expr);
    }

    public static Expression Dot(double[] a, Variable v)
    {
      if (a == null || v == null)
        throw new ArgumentNullException("Arguments for dot may not be null");

      return Dot(v, a);
    }

    /// <summary>
    /// Single row with one term per element of v. The coefficients are copied from a, so later
    /// changes to a do not affect the result.
    /// </summary>
    public static Expression Dot(Variable v, double[] a)
    {
      Variable X = v;
      double[] V = a;

      if (X == null || V == null)
        throw new ArgumentNullException("Arguments for dot may not be null");

      if (X.Shape.Realnd() != 1)
        throw new DimensionError("Dimensions of operands do not match");
      if (X.Shape.Size != V.Length)
        throw new LengthError("Operand lengths do not match");

      long[] ptrb;
      long[] subj;
      double[] cof;
      double[] bfix;
      ptrb = new long[] { 0, V.LongLength };

      subj = Tools.Range(0L, V.LongLength);
      cof = Tools.Arraycopy(V);
      bfix = null;
      return new Expr(ptrb, Variable.Reshape(X, (int)X.Shape.Size), subj, cof, bfix, null, null, 1);
    }

    public static Expression Dot(Variable v, Matrix m)
    {
      if (v == null || m == null)
        throw new ArgumentNullException("Arguments for dot may not be null");

      return Dot(m, v);
    }

    /// <summary>
    /// Sum of M[i,j]*v[i,j] over all entries, as one row. v must be two-dimensional with the
    /// matrix's shape. The columns are row-major positions i*Dimj + j.
    /// </summary>
    public static Expression Dot(Matrix m, Variable v)
    {
      Matrix M = m;
      Variable X = v;

      if (v == null || m == null)
        throw new ArgumentNullException("Arguments for dot may not be null");

      // check dimensions
      if (v.Shape.Nd != 2 ||
          v.Shape.Dim(0) != m.Dimi || v.Shape.Dim(1) != m.Dimj)
        throw new DimensionError("Dimensions of operands do not match");

      Expression rr = null;

      if (M is DenseMatrix)
      {
        DenseMatrix DM = (DenseMatrix)M;
        double[] data = DM.Data;
        int ncoeff = 0;

        for (long i = 0, E = DM.Nnz; i < E; ++i)
          if (0 < data[i] || data[i] < 0) ++ncoeff;
        if (ncoeff < DM.Nnz)
        {
          long[] Ptrb;
          long[] subj;
          double[] cof;

          Ptrb = new long[] { 0, ncoeff };
          subj = new long[ncoeff];
          cof = new double[ncoeff];
          int dpos = 0;
          for (long i = 0, E = DM.Nnz; i < E; ++i)
            if (0 < data[i] || data[i] < 0)
            {
              subj[dpos] = i;
              cof[dpos] = data[i];
              ++dpos;
            }
          rr = new Expr(Ptrb, X, subj, cof, null, null, null, 1);
        }
        else
        {
          long[] ptrb;
          // All entries are nonzero, so the column list is simply 0 to Nnz-1.
          ptrb = new long[] { 0, DM.Nnz }; // dense is dense, full in this case

          rr = new Expr(ptrb, Variable.Reshape(X, (int)X.Shape.Size),
            Tools.Range(DM.Nnz), data, null, null, null, 1);
        }
      }
      else // m instance of SparseMatrix
      {
        Matrix SM = M;
        long ntrips = SM.NumNonzeros();
        if (ntrips > 0)
        {
          int[] subi = new int[ntrips];
          int[] subj = new int[ntrips];
          double[] cof = new double[ntrips];
          long[] Subj = new long[ntrips];

          SM.GetDataAsTriplets(subi, subj, cof);

          for (long i = 0, E = ntrips; i < E; ++i)
            Subj[i] = ((long)subi[i]) * ((long)SM.Dimj) + subj[i];

          long[] ptrb = { 0, ntrips };
          rr = new Expr(ptrb, Variable.Reshape(X, (int)X.Shape.Size), Subj, cof, null, null, null, 1);
        }
        else
        {
          long[] ptrb = { 0L, 0L };
          rr = new Expr(ptrb, Variable.Reshape(X, (int)X.Shape.Size), new long[0], new double[0], null, null, null, 1);
        }
      }
      return rr;
    }


    /// <summary>
    /// Multiplies a matrix and a one- or two-dimensional Variable.
    /// </summary>
    public static Expression Mul(Matrix mx, Variable v)
    {
      if (v == null || mx == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      Set shp = v.Shape;
      int m = mx.NumRows(), p = mx.NumColumns();
      int n, q;
      Variable flatExpr;
      if (shp.Nd == 1)
      {
        n = shp.Dim(0);
        q = 1;
        flatExpr = v; //no change
      }
      else if (shp.Nd == 2)
      {
        n = shp.Dim(0);
        q = shp.Dim(1);
        flatExpr = Variable.Flatten(v);
      }
      else throw new LengthError("Operand shapes do not match.");

      Expression e_return;
      int ldm = m;
      int ldn = q;
      Set shape = null;
      if (v.Shape.Nd == 1 && v.Shape.Dim(0) == 1)
        shape = new NDSet(m, p);
      else if (v.Shape.Nd == 1)
        shape = new IntSet(ldm);
      else
        shape = new NDSet(ldm, ldn);

      // A variable with a single element is treated as a scalar. Each matrix entry becomes one row
      // with that coefficient, and the result has the matrix's shape.
      if (shp.Nd == 1 && shp.Dim(0) == 1)
      {
        if (mx.IsSparse())
        {
          int[] subi = new int[(int)mx.NumNonzeros()];
          int[] subj = new int[(int)mx.NumNonzeros()];
          double[] val = new double[(int)mx.NumNonzeros()];
          mx.GetDataAsTriplets(subi, subj, val);
          long[] subjSp = new long[(int)mx.NumNonzeros()];
          for (int i = 0; i < subj.Length; ++i)
            subjSp[i] = subi[i] * p + subj[i];
          e_return = new Expr(Tools.Range(0, mx.NumNonzeros() + 1), v,
                              Tools.Makevector(0L, (int)mx.NumNonzeros()),
                              val, null, shape, subjSp);
        }
        else
          e_return = new Expr(
              Tools.Range(0, mx.NumNonzeros() + 1), v,
              Tools.Makevector(0L, (int)(mx.NumNonzeros() + 1)),
              mx.GetDataAsArray(), null,
              shape, null);
      }
      else if (p == n)
      {
        if (mx.IsSparse())
        {
          if (mx.NumNonzeros() > 0)
          {
            int[] subi = new int[mx.NumNonzeros()];
            int[] subj = new int[mx.NumNonzeros()];
            double[] val = new double[mx.NumNonzeros()];
            int nz = val.Length;
            mx.GetDataAsTriplets(subi, subj, val);
            int nz_final = val.Length * q;
            int nRows = 0;
            // Counts distinct rows. This assumes the triplets come grouped by row.
            for (int i = 0; i < nz; )
            {
              int last_i = subi[i];
              while (++i < nz && last_i == subi[i]) ;
              ++nRows;
            }
            long[] newptrb = new long[nRows * q + 1];
            long[] newinst = new long[nRows * q];
            long[] newsubj = new long[nz_final];
            double[] newcof = new double[nz_final];
            if (nRows > 0)
            {
              int k = 0, pos = 0;
              int i = 0;
              while (i < nz)
              {
                int last_i = subi[i];
                int end = i + 1;
                while (end < nz && last_i == subi[end]) ++end;
                // Each nonzero matrix row i makes q output rows at flat positions i*q + j. For
                // example, with q=2, a nonzero in row 1 and column 3 gives rows at 2 and 3 with
                // columns 6 and 7.
                for (int j = 0; j < q; ++j)
                {
                  newptrb[k + 1] = newptrb[k] + (end - i);
                  newinst[k] = (long)last_i * (long)q + j;
                  for (int tp = i; tp < end; ++tp)
                  {
                    newsubj[pos] = (long)subj[tp] * (long)q + j;
                    newcof[pos] = val[tp];
                    ++pos;
                  }
                  ++k;
                }
                i = end;
              }
            }
            // If every row of the result is present, inst is dropped and the result is stored as
            // dense.
            if (newinst.Length == m * ldn) newinst = null;
            e_return = new Expr(newptrb, flatExpr, newsubj, newcof, null, shape, newinst);
          }
          else
            e_return = new Expr(new long[1], flatExpr, new long[0], new double[0], null, shape, new long[0]);
        }
        else
        {
          // Dense case: m*q rows of p terms each. This needs p == n, which the branch condition
          // guarantees.
          int array_len = m * p * q;
          double[] v1 = mx.GetDataAsArray();
          long[] newptrb = Tools.Range(0L, array_len + 1, p);
          long[] newsubj = new long[array_len];
          double[] newval = new double[array_len];
          int rp = 0;
          for (int i = 0, M = m; i < M; ++i)
            for (int j = 0, Q = q; j < Q; ++j)
              for (int k = 0, P = p; k < P; ++k)
              {
                newsubj[rp] = k * q + j;
                newval[rp] = v1[i * p + k];
                ++rp;
              }
          e_return = new Expr(newptrb, flatExpr, newsubj, newval, null, shape, null);
        }
      }
      else
        throw new LengthError("Operand shapes do not match.");

      return e_return;
    }

    /// <summary>
    /// Multiply a one- or two-dimensional Variable by a constant matrix
    /// </summary>
    public static Expression Mul(Variable v, Matrix mx)
    {
      if (v == null || mx == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      Variable V = v;
      int p = mx.NumColumns();
      long lnz = mx.NumNonzeros();
      int n, q;

      // A variable with a single element is treated as a scalar, the same as matrix times scalar.
      if (v.Shape.Nd == 1 && v.Shape.Dim(0) == 1)
        return Mul(mx, v);
      else
        if (V.Shape.Nd == 1)
      {
        if (mx.Dimi != V.Shape.Size)
          throw new LengthError("Operand shapes do not match.");
        q = 1;
        n = V.Shape.Dim(0);
      }
      else if (V.Shape.Nd == 2)
      {
        if (mx.Dimi != v.Shape.Dim(1))
          throw new LengthError("Operand shapes do not match.");
        q = V.Shape.Dim(0);
        n = V.Shape.Dim(1);
      }
      else throw new LengthError("Variable must be one- or two-dimensional.");

      int ldm = q, ldn = p;

      Set shape = null;
      if (v.Shape.Nd == 1)
        shape = new IntSet(ldn);
      else
        shape = new NDSet(ldm, ldn);

      if (!mx.IsSparse())
      {
        long newnz = (long)ldm * (long)ldn;
        double[] data = mx.GetDataAsArray();
        long[] ptrb = new long[newnz + 1];
        long[] subj = new long[newnz * n];
        double[] cof = new double[newnz * n];

        int pstr = 0;
        long x1p = 0;

        for (int i = 0, M = ldm; i < M; ++i)
          for (int j = 0, P = p; j < P; ++j)
          {
            for (int xi = 0, N = n; xi < N; ++xi)
            {
              subj[x1p] = ((long)i) * ((long)n) + xi;
              cof[x1p] = data[xi * p + j];
              ++x1p;
            }
            ptrb[pstr + 1] = x1p;
            ++pstr;
          }

        return new Expr(ptrb, Variable.Flatten(v), subj, cof, null, shape, null);
      }
      else
      {
        if (lnz > 0)
        {
          int[] subi1 = new int[lnz];
          int[] subj1 = new int[lnz];
          double[] cof1 = new double[lnz];
          long[] idxsort = Tools.Range(lnz);

          mx.GetDataAsTriplets(subi1, subj1, cof1);
          // Sorting the triplets by column and then by row lets each output element take one
          // contiguous run of triplets.
          CommonTools.ArgQsort(idxsort, subj1, subi1, 0L, lnz);
          long nz = 0;

          if (lnz > 0)
          {
            nz = 1;
            for (long t = 1; t < lnz; ++t)
              if (subj1[idxsort[t]] > subj1[idxsort[t - 1]]) ++nz;
          }

          long newnz = nz * q;
          long[] ptrb = new long[newnz + 1];
          long[] subj = new long[lnz * q];
          double[] cof = new double[lnz * q];
          long[] inst = new long[newnz];

          int col = 0;
          long nextptrb = 0;

          for (int xi = 0; xi < ldm; ++xi)
          {
            long oldt = 0;
            while (oldt < lnz)
            {
              int current_col = subj1[idxsort[oldt]];
              long t = oldt;
              while (t < lnz && subj1[idxsort[t]] == current_col)
                ++t;
              for (long k = oldt; k < t; ++k)
              {
                subj[nextptrb] = ((long)xi) * ((long)n) + subi1[idxsort[k]];
                cof[nextptrb] = cof1[idxsort[k]];
                ++nextptrb;
              }
              ptrb[col + 1] = nextptrb;
              // Output element (xi, column) is at flat position xi*ldn + column. It is written in
              // increasing order, because xi is the outer loop and columns come sorted.
              inst[col] = ((long)xi) * ((long)ldn) + current_col;
              ++col;
              oldt = t;
            }
          }
          return new Expr(ptrb, v, subj, cof, null, shape, inst);
        }
        else
          return new Expr(new long[1], v, new long[0], new double[0], null, shape, new long[0]);
      }
    }

    /// <summary>
    /// A variable with one element times a vector gives one row per value. A vector variable of
    /// matching length gives the dot product. A matrix variable gives one row per matrix row,
    /// dotted with vals.
    /// </summary>
    public static Expression Mul(Variable v, double[] vals)
    {
      if (v == null || vals == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      Variable X = v;
      double[] coeff_ = vals;
      if (X.Shape.Size == 0L)
      {
        long[] ptrb;
        long[] subj;
        double[] cof;
        ptrb = new long[] { 0, 0 };
        subj = new long[0];
        cof = new double[0];
        return new Expr(ptrb, v.Flatten(), subj, cof, null, null, null, 1);
      }
      else if (X.Shape.Size == 1L)
      {
        long[] ptrb;
        long[] subj;
        double[] cof;
        double[] bfix;
        ptrb = Tools.Range(0, coeff_.LongLength + 1);
        subj = Tools.Makevector(0L, coeff_.Length);
        cof = Tools.Arraycopy(coeff_);
        bfix = null;
        return new Expr(ptrb, X, subj, cof, bfix, null, null, 1);
      }
      else
        if (v.Shape.Nd == 1 && v.Shape.Dim(0) == vals.Length)
        return Dot(v, vals);
      else
          if (X.Shape.Nd == 2)
      {
        if (X.Shape.Dim(1) != coeff_.Length)
          throw new DimensionError("Dimensions of operands do not match");

        long[] ptrb;
        long[] subj;
        double[] cof;

        // Each matrix row contributes Dim(1) terms, so the pointers advance by that step.
        ptrb = Tools.Range(0L, X.Shape.Size + X.Shape.Dim(1), X.Shape.Dim(1));

        subj = Tools.Range(0L, X.Shape.Size);
        cof = new double[X.Shape.Size];
        long n = X.Shape.Dim(1);
        long m = X.Shape.Dim(0);
        for (long i = 0; i < m; ++i)
          Tools.Arraycopy(coeff_, 0, cof, i * n, n);

        double[] bfix = null;

        return new Expr(ptrb, X.Flatten(), subj, cof, bfix, null, null, 1);
      }
      else
        throw new DimensionError("Dimensions of operands do not match");
    }

    /// <summary>
    /// vals' times a matrix variable: one row per column i, summing vals[j]*v[j,i] at column j*m +
    /// i.
    /// </summary>
    public static Expression Mul(double[] vals, Variable v)
    {
      if (v == null || vals == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      double[] vv = vals;
      Variable V = v;

      if (V.Shape.Size == 1L || V.Shape.Nd == 1)
        return Mul(V, vv);
      else
        if (v.Shape.Nd == 1 && v.Shape.Dim(0) == vals.Length)
        return Dot(v, vals);
      else
          if (V.Shape.Nd == 2)
      {
        long n;

        if (V.Shape.Dim(0) != vv.Length)
          throw new DimensionError("Dimensions of operands do not match");

        n = V.Shape.Dim(0);

        long m = V.Shape.Dim(1);

        long[] subj, ptrb;
        double[] cof;

        ptrb = Tools.Range(0L, (m + 1L) * n, n);

        subj = new long[V.Shape.Size];
        cof = new double[V.Shape.Size];
        long offset;
        for (long i = 0; i < m; ++i)
        {
          offset = i * (n);
          Tools.Arraycopy(vv, 0, cof, offset, n);
        }

        long p = 0;
        for (long i = 0; i < m; ++i)
          for (long j = 0; j < n; ++j)
          {
            subj[p] = j * (m) + i;
            ++p;
          }
        double[] bfix = null;

        return new Expr(ptrb, Variable.Reshape(V, (int)V.Shape.Size), subj, cof, bfix, null, null, 1);
      }
      else
        throw new DimensionError("Dimensions of operands do not match");
    }

    /// <summary>
    /// Scales every element by val. Each row has exactly one term.
    /// </summary>
    public static Expression Mul(double val, Variable v)
    {
      if (v == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      Variable V = v;

      long[] ptrb = Tools.Range(0, V.Shape.Size + 1);
      double[] cof = Tools.Makevector(val, (int)V.Shape.Size);
      long[] subj = Tools.Range(0, V.Shape.Size);
      double[] bfix = null;

      return new Expr(ptrb, V, subj, cof, bfix, V.Shape, null);
    }

    public static Expression Mul(Variable v, double val)
    {
      if (v == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      return Mul(val, v);
    }

    public static Expression Mul(double[][] mx, Variable v)
    {
      if (mx == null || v == null)
        throw new ArgumentNullException("Arguments for mul may not be null");
      DenseMatrix dm = new DenseMatrix(mx);
      return Mul(dm, v);
    }

    public static Expression Mul(Variable v, double[][] mx)
    {
      if (mx == null || v == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      // A matrix with no rows gives a single empty row.
      if (mx.Length == 0)
      {
        long[] ptrb = { 0L, 0L };
        long[] subj = { };
        double[] cof = { };
        return new Expr(ptrb, v.Flatten(), subj, cof, null, null, null, 1);
      }
      DenseMatrix dm = new DenseMatrix(mx);
      return Mul(v, dm);
    }

    /// <summary>
    /// Scalar expression times a matrix. Each matrix entry gives a row that is a copy of the
    /// scalar's terms, scaled by that entry, so the pointers advance by the number of terms in the
    /// scalar. The result has the matrix's shape.
    /// </summary>
    private static Expression Mul_0DExpr_Matrix(long[] esubj, double[] ecof, double[] ebfix,
                                    Variable x, Matrix mx)
    {
      Expression e = null;
      int rm = mx.NumRows();
      int rn = mx.NumColumns();
      long ntrip = mx.NumNonzeros();

      double[] values;
      int[] subi = null, asubj = null;
      long[] ptrb = Tools.Range(0L, ntrip * esubj.LongLength + 1, esubj.LongLength);
      long[] newsubj = new long[ntrip * esubj.Length];

      double[] newcof = new double[ntrip * esubj.Length];
      double[] newbfix = null;
      long[] newinst = null;

      if (!mx.IsSparse())
      {
        values = mx.GetDataAsArray();
      }
      else
      {
        subi = new int[ntrip];
        asubj = new int[ntrip];
        values = new double[ntrip];
        newinst = new long[ntrip];
        mx.GetDataAsTriplets(subi, asubj, values);
        for (int i = 0, E = subi.Length; i < E; ++i)
          newinst[i] = (long)subi[i] * (long)rn + asubj[i];
      }

      int pos = 0;
      for (long i = 0, E = ntrip; i < E; ++i)
        for (int j = 0, G = esubj.Length; j < G; ++j)
        {
          newsubj[pos] = esubj[j];
          newcof[pos] = ecof[j] * values[i];
          ++pos;
        }
      if (ebfix != null)
      {
        newbfix = new double[ntrip];
        for (long i = ntrip, j = 0; i > 0; ++j, --i)
          newbfix[j] = values[j] * ebfix[0];
      }

      e = new Expr(ptrb, x, newsubj, newcof, newbfix, new NDSet(rm, rn), newinst);

      return e;
    }

    /// <summary>
    /// Dense e (edimi by edimj) times a dense matrix, row-major. Row (i,j) concatenates the terms
    /// of e[i,k] scaled by M[k,j] for every k. e[i,k] is row i*edimj + k of the expression.
    /// </summary>
    private static Expression Mul_2DDExpr_DMatrix(long[] eptrb,
      long[] esubj, double[] ecof, double[] ebfix,
        Variable x, Set rshape,
      int edimi, int edimj,
      double[] mcof, int mdimi, int mdimj
      )
    {
      Expression e = null;

      int newrows = edimi;
      int newcols = mdimj;

      long[] ptrb = new long[edimi * mdimj + 1];
      long[] inst = null;

      long[] nsubj = new long[esubj.Length * mdimj];
      double[] ncof = new double[esubj.Length * mdimj];
      double[] nbfix = null;
      int dptrb = 0, pos = 0;
      for (int i = 0, E = newrows; i < E; ++i)
        for (int j = 0, G = newcols; j < G; ++j)
        {
          int m1col = i * edimj;
          ptrb[dptrb + 1] = ptrb[dptrb];
          for (int k = 0, F = mdimi; k < F; k++)
          {
            ptrb[dptrb + 1] += eptrb[m1col + k + 1] - eptrb[m1col + k];
            double val = mcof[mdimj * k + j];
            for (long p = eptrb[m1col + k + 1], o = eptrb[m1col + k]; o < p; ++o)
            {
              nsubj[pos] = esubj[o];
              ncof[pos] = ecof[o] * val;
              ++pos;
            }
          }
          ++dptrb;
        }

      // Constant part: the same product applied to the constants of e.
      if (ebfix != null)
      {
        nbfix = new double[newrows * newcols];
        int dp = 0;
        for (int i = 0, E = newrows; i < E; ++i)
          for (int j = 0, F = newcols; j < F; ++j)
          {
            int m1col = i * edimj;
            for (int k = 0, G = mdimi; k < G; ++k)
              nbfix[dp] += ebfix[m1col + k] * mcof[mdimj * k + j];
            ++dp;
          }
      }

      e = new Expr(ptrb, x, nsubj, ncof, nbfix, rshape, inst);

      return e;
    }

    /// <summary>
    /// Dense matrix times dense e. Row (i,j) concatenates the terms of e[k,j] scaled by M[i,k] for
    /// every k. e[k,j] is row k*edimj + j.
    /// </summary>
    private static Expression Mul_DMatrix_2DDExpr(long[] eptrb,
      long[] esubj, double[] ecof, double[] ebfix,
        Variable x, Set rshape,
      int edimi, int edimj,
      double[] mcof, int mdimi, int mdimj)
    {
      Expression e = null;

      int nwrows = mdimi, nwcols = edimj;
      long len = (long)nwrows * (long)nwcols;
      long[] ptrb = new long[len + 1];
      long[] nsubj = new long[esubj.Length * mdimi];
      double[] ncof = new double[esubj.Length * mdimi];
      double[] nbfix = null;

      long dpos = 0;
      int dptrb = 0;
      for (int i = 0, E = mdimi; i < E; ++i)
        for (int j = 0, G = edimj; j < G; ++j)
        {
          for (int k = 0, F = edimi; k < F; ++k)
          {
            double val = mcof[mdimj * i + k];
            for (long ep = eptrb[k * edimj + j + 1],
                 ei = eptrb[k * edimj + j]; ei < ep; ++ei)
            {
              ncof[dpos] = val * ecof[ei];
              nsubj[dpos] = esubj[ei];
              ++dpos;
            }
          }
          ptrb[dptrb + 1] = dpos;
          ++dptrb;
        }

      if (ebfix != null)
      {
        int dp = 0;
        nbfix = new double[len];
        for (int i = 0, E = mdimi; i < E; ++i)
          for (int j = 0, F = edimj; j < F; ++j)
          {
            for (int k = 0, G = edimi; k < G; ++k)
            {
              nbfix[dp] +=
                ebfix[k * edimj + j] *
                mcof[mdimj * i + k];
            }
            ++dp;
          }
      }

      e = new Expr(ptrb, x, nsubj, ncof, nbfix, rshape, null);

      return e;
    }

    /// <summary>
    /// Sparse e times a sparse matrix. A stored row at position p is element (p / edimj, p % edimj)
    /// of e. For example, p = 5 with edimj = 3 is element (1,2). The matrix triplets are sorted by
    /// column and then by row, so that each (row of e, column of M) pair is a merge of two sorted
    /// runs.
    /// </summary>
    private static Expression Mul_2DSExpr_SMatrix(
      long[] eptrb, long[] esubj, double[] ecof, double[] ebfix, long[] einst,
      Variable x, Set rshape,
      int edimi, int edimj,
      int[] msubi, int[] msubj, // Matrix subscripts
      double[] mcof, int mdimi, int mdimj)
    {
      Expression e = null;

      int newrows = edimi;
      int newcols = mdimj;
      long mnnz = mcof.LongLength;
      long einstlen = einst.LongLength;

      long[] mperm = Tools.Range(0L, msubi.LongLength);

      CommonTools.ArgQsort(mperm, msubj, msubi, 0L, msubi.LongLength);

      int numnz = 0;
      long nnz = 0;

      // count the nonzero rows and entries of the result
      for (int i = 0, P = 0; i < einstlen; i = P) //rows
      {
        P = i;
        long row = einst[i] / edimj;
        while (P < einst.Length && row == einst[P] / edimj) ++P;

        for (int j = 0, K = 0; j < mnnz; j = K) //cols
        {
          K = j;
          int col = msubj[mperm[j]];
          while (K < mnnz && msubj[mperm[K]] == col) ++K;

          int si = i;
          int sj = j;
          long snnz = nnz;
          while (si < P && sj < K)
          {
            long ecol = einst[si] % edimj;
            long mrow = msubi[mperm[sj]];
            if (ecol < mrow) ++si;
            else if (ecol > mrow) ++sj;
            else
            {
              snnz += eptrb[si + 1] - eptrb[si];
              ++si; ++sj;
            }
          }

          // A result element is stored only if at least one term lines up. Pairs with no overlap
          // are left out of the rows and of inst.
          if (snnz > nnz)
          {
            nnz = snnz;
            ++numnz;
          }
        }
      }

      long[] ptrb = new long[numnz + 1];
      long[] rinst = new long[numnz];
      long[] nsubj = new long[nnz];
      double[] ncof = new double[nnz];
      double[] nbfix = null;

      int nptrb = 0;
      long nk = 0;

      for (int i = 0, P = 0; i < einstlen; i = P)
      {
        P = i;
        long row = einst[i] / edimj;
        while (P < einst.Length && row == einst[P] / edimj) ++P;

        for (int j = 0, K = 0; j < mnnz; j = K)
        {
          K = j;
          int col = msubj[mperm[j]];
          while (K < mnnz && msubj[mperm[K]] == col) ++K;

          int si = i;
          int sj = j;
          int snnz = 0;

          while (si < P && sj < K)
          {
            long ecol = einst[si] % edimj;
            long mrow = msubi[mperm[sj]];
            if (ecol < mrow) ++si;
            else if (ecol > mrow) ++sj;
            else
            {
              double val = mcof[mperm[sj]];
              for (long ep = eptrb[si + 1],
                   ei = eptrb[si]; ei < ep; ++ei)
              {
                nsubj[nk] = esubj[ei];
                ncof[nk] = val * ecof[ei];
                ++nk;
                ++snnz;
              }
              ++si; ++sj;
            }
          }
          // Only pairs that produced terms get a row. The bfix pass below relies on the same
          // condition to keep its positions aligned with these rows.
          if (snnz > 0)
          {
            rinst[nptrb] = row * newcols + col;
            ptrb[nptrb + 1] = nk;
            ++nptrb;
          }
        }
      }

      if (ebfix != null)
      {
        nbfix = new double[numnz];
        int bfixpos = 0;
        for (int i = 0, P = 0; i < einstlen; i = P)
        {
          P = i;
          long row = einst[i] / edimj;
          while (P < einst.Length && row == einst[P] / edimj) ++P;

          for (int j = 0, K = 0; j < mnnz; j = K)
          {
            K = j;
            int col = msubj[mperm[j]];
            while (K < mnnz && msubj[mperm[K]] == col) ++K;

            int si = i;
            int sj = j;
            int snnz = 0;
            double v = 0;
            while (si < P && sj < K)
            {
              long ecol = einst[si] % edimj;
              long mrow = msubi[mperm[sj]];
              if (ecol < mrow) ++si;
              else
                if (ecol > mrow) ++sj;
              else
              {
                v += ebfix[si] * mcof[mperm[sj]];
                ++snnz;
                ++si; ++sj;
              }
            }
            if (snnz > 0)
            {
              nbfix[bfixpos++] = v;
            }
          }
        }
      }

      if (rinst.Length == edimi * mdimj) rinst = null;

      e = new Expr(ptrb, x, nsubj, ncof, nbfix, rshape, rinst);

      return e;
    }

    /// <summary>
    /// Sparse matrix times sparse e. The stored rows of e are sorted by column and then by row, and
    /// each nonzero row of the matrix is merged with each column of e. The merge requires the
    /// matrix triplets grouped by row, with columns ascending inside each row.
    /// </summary>
    private static Expression Mul_SMatrix_2DSExpr(
      long[] eptrb, long[] esubj, double[] ecof, double[] ebfix, long[] einst,
      Variable x, Set rshape,
      int edimi, int edimj,
      int[] msubi, int[] msubj, // Matrix subscripts
      double[] mcof, int mdimi, int mdimj)
    {
      Expression e = null;
      // einstr and einstc represent exact positions of expr nonzeros
      int[] einstr = new int[einst.Length];
      int[] einstc = new int[einst.Length];
      long[] eperm = Tools.Range(0L, einst.LongLength);

      int mnnz = msubi.Length;
      int eptrb_len = einst.Length;

      int ecols = mdimi;
      int mrows = edimj;

      for (int i = 0, E = einst.Length; i < E; ++i)
      {
        einstr[i] = (int)(einst[i] / edimj);
        einstc[i] = (int)(einst[i] % edimj);
      }

      CommonTools.ArgQsort(eperm, einstc, einstr, 0L, einst.LongLength);

      int numnz = 0;
      long nnz = 0;

      // this loop counts all nonzeros components
      for (int i = 0, P = 0; i < mnnz; i = P)
      {
        int mrow = msubi[i];
        P = i + 1;
        while (P < mnnz && mrow == msubi[P]) ++P;
        for (int j = 0, K = 0; j < eptrb_len; j = K)
        {
          int ecol = einstc[eperm[j]];
          K = j + 1;
          while (K < eptrb_len && ecol == einstc[eperm[K]]) ++K;

          long snnz = nnz;
          int nmatch = 0;
          for (int t = i, v = j; t < P && v < K; )
          {
            int mcol = msubj[t];
            int erow = einstr[eperm[v]];
            if (mcol < erow) ++t;
            else if (mcol > erow) ++v;
            else
            {
              snnz += eptrb[eperm[v] + 1] - eptrb[eperm[v]];
              ++t; ++v;
              ++nmatch;
            }
          }
          if (nmatch > 0)
          {
            ++numnz;
            nnz = snnz;
          }
        }
      }

      long[] inst = new long[numnz];
      long[] ptrb = new long[numnz + 1];
      long[] nsubj = new long[nnz];
      double[] ncof = new double[nnz];
      double[] nbfix = null;

      int nptrb = 0;
      long tnnz = 0;
      for (int i1 = 0, P = 0; i1 < mnnz; i1 = P)
      {
        int mrow = msubi[i1];
        P = i1 + 1;
        while (P < mnnz && mrow == msubi[P]) ++P;
        for (int j1 = 0, K = 0; j1 < eptrb_len; j1 = K)
        {
          int ecol = einstc[eperm[j1]];
          K = j1 + 1;
          while (K < eptrb_len && ecol == einstc[eperm[K]]) ++K;

          long pos = tnnz;
          int nmatch = 0;
          int i = i1;
          int j = j1;
          while (i < P && j < K)
          {
            int mcol = msubj[i];
            int erow = einstr[eperm[j]];
            if (mcol < erow) ++i;
            else if (mcol > erow) ++j;
            else
            {
              ++nmatch;
              for (long ep = eptrb[eperm[j] + 1], ei = eptrb[eperm[j]]; ei < ep; ++ei)
              {
                nsubj[pos] = esubj[ei];
                ncof[pos] = ecof[ei] * mcof[i];
                ++pos;
              }
              ++i; ++j;
            }
          }
          if (nmatch > 0)
          {
            inst[nptrb] = (long)mrow * (long)edimj + ecol;
            ptrb[nptrb + 1] = pos;
            ++nptrb;
            tnnz = pos;
          }
        }
      }

      if (ebfix != null)
      {
        nbfix = new double[numnz];
        int bpos = 0;

        for (int i1 = 0, P = 0; i1 < mnnz; i1 = P)
        {
          int mrow = msubi[i1];
          P = i1 + 1;
          while (P < mnnz && mrow == msubi[P]) ++P;
          for (int j1 = 0, K = 0; j1 < eptrb_len; j1 = K)
          {
            int ecol = einstc[eperm[j1]];
            K = j1 + 1;
            while (K < eptrb_len && ecol == einstc[eperm[K]]) ++K;

            int nums = 0;
            double s = 0;
            int i = i1;
            int j = j1;
            while (i < P && j < K)
            {
              int mcol = msubj[i];
              int erow = einstr[eperm[j]];
              if (mcol < erow) ++i;
              else if (mcol > erow) ++j;
              else
              {
                s += ebfix[eperm[j]] * mcof[i];
                ++nums;
                ++i; ++j;
              }
            }
            if (nums > 0)
            {
              nbfix[bpos] = s;
              ++bpos;
            }
          }
        }
      }

      // If every element of the result is present, inst is dropped and the result is stored as
      // dense.
      if (inst.Length == ecols * mrows) inst = null;

      e = new Expr(ptrb, x, nsubj, ncof, nbfix, rshape, inst);

      return e;
    }


    /// <summary>
    /// Multiply an expression by scalar
    /// </summary>
    public static Expression Mul(Expression expr, double val)
    {
      if (expr == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      return Mul(val, expr);
    }

    /// <summary>
    /// Eval returns copies of Cof and Bfix, so they are scaled in place without changing expr.
    /// </summary>
    public static Expression Mul(double val, Expression expr)
    {
      if (expr == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      FlatExpr b = expr.Eval();

      for (int i = 0, E = b.Cof.Length; i < E; ++i)
        b.Cof[i] *= val;
      if (b.Bfix != null)
        for (int i = 0, E = b.Bfix.Length; i < E; ++i)
          b.Bfix[i] *= val;

      return new Expr(b.Ptrb, b.X, b.Subj, b.Cof, b.Bfix, b.Shape, b.Inst, 1);
    }

    /// <summary>
    /// Treats vals as a row vector of length n, times expr. A two-dimensional expr gives one row
    /// per column of expr. A scalar expr is multiplied by vals as a 1-by-n matrix.
    /// </summary>
    public static Expression Mul(double[] vals, Expression expr)
    {
      if (vals == null || expr == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      Expression r = null;

      int ncol = 1;
      int nrow = vals.Length;

      FlatExpr pe = expr.Eval();

      if (pe.Shape.Nd == 1 && pe.Shape.Dim(0) == 1)
        r = Mul_0DExpr_Matrix(pe.Subj, pe.Cof, pe.Bfix, pe.X, new DenseMatrix(1, vals.Length, vals));
      else
      {
        int nrows, ncols;
        Set shape = null;
        if (pe.Shape.Nd == 1)
        {
          ncols = 1;
          nrows = pe.Shape.Dim(0);
          shape = new IntSet(1);
        }
        else if (pe.Shape.Nd == 2)
        {
          shape = new IntSet(pe.Shape.Dim(1));
          nrows = pe.Shape.Dim(0);
          ncols = pe.Shape.Dim(1);
        }
        else
          throw new DimensionError("Mismatching dimensions of operands");
        if (nrows != nrow)
          throw new DimensionError("Mismatching dimensions of operands");
        if (pe.Inst == null)
          r = Mul_DMatrix_2DDExpr(pe.Ptrb, pe.Subj, pe.Cof, pe.Bfix, pe.X, shape, nrows, ncols, vals, ncol, nrow);
        else
          r = Mul_SMatrix_2DSExpr(pe.Ptrb, pe.Subj, pe.Cof, pe.Bfix, pe.Inst, pe.X, shape, nrows, ncols, Tools.Makevector(0, nrow), Tools.Range(0, nrow), vals, ncol, nrow);
      }
      return r;
    }

    /// <summary>
    /// expr times vals taken as a column vector. A vector expr is treated as a single row, which
    /// gives a one-element result.
    /// </summary>
    public static Expression Mul(Expression expr, double[] vals)
    {
      if (vals == null || expr == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      Expression r = null;

      int nrow = vals.Length;
      int ncol = 1;

      FlatExpr pe = expr.Eval();

      if (pe.Shape.Nd == 1 && pe.Shape.Dim(0) == 1)
      {
        r = Mul_0DExpr_Matrix(pe.Subj, pe.Cof, pe.Bfix, pe.X, new DenseMatrix(vals.Length, 1, vals));
      }
      else
      {
        int nrows, ncols;
        Set shape = null;
        if (pe.Shape.Nd == 1)
        {
          shape = new IntSet(1);
          ncols = pe.Shape.Dim(0);
          nrows = 1;
        }
        else if (pe.Shape.Realnd() == 2)
        {
          shape = new IntSet(pe.Shape.Dim(0));
          nrows = pe.Shape.Dim(0);
          ncols = pe.Shape.Dim(1);
        }
        else
          throw new DimensionError("Expression operand must be one- or two-dimensional");

        if (ncols != nrow)
          throw new DimensionError("Mismatching dimensions of operands");

        if (pe.Inst == null)
          r = Mul_2DDExpr_DMatrix(pe.Ptrb, pe.Subj, pe.Cof, pe.Bfix, pe.X, shape, nrows, ncols, vals, nrow, ncol);
        else
          r = Mul_2DSExpr_SMatrix(pe.Ptrb,
                                  pe.Subj,
                                  pe.Cof,
                                  pe.Bfix,
                                  pe.Inst,
                                  pe.X,
                                  shape,
                                  nrows,
                                  ncols,
                                  Tools.Range(0, vals.Length),
                                  Tools.Makevector(0, vals.Length),
                                  vals,
                                  vals.Length,
                                  1
                                );
      }
      return r;
    }

    /// <summary>
    /// A dense expression with a dense matrix takes the dense path. Any other combination treats a
    /// dense expression as sparse, with every row listed in order.
    /// </summary>
    public static Expression Mul(Expression e, Matrix mx)
    {
      if (mx == null || e == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      Expression r = null;

      FlatExpr pe = e.Eval();
      int nrows = mx.NumRows(), ncols = mx.NumColumns();

      if (pe.Shape.Nd == 1 && pe.Shape.Dim(0) == 1)
      {
        r = Mul_0DExpr_Matrix(pe.Subj, pe.Cof, pe.Bfix, pe.X, mx);
      }
      else
      {
        Set s = null;
        int n, m;

        if (pe.Shape.Nd == 1 && pe.Shape.Dim(0) == nrows)
        {
          n = 1;
          m = pe.Shape.Dim(0);
          s = new IntSet(ncols);
        }
        else if (pe.Shape.Nd == 2 && pe.Shape.Dim(1) == nrows)
        {
          n = pe.Shape.Dim(0);
          m = pe.Shape.Dim(1);
          s = new NDSet(n, ncols);
        }
        else
          throw new DimensionError("Expression operand must be one- or two-dimensional, and dimensions must match for multiplication");

        if (pe.Inst == null && !mx.IsSparse())
          r = Mul_2DDExpr_DMatrix(pe.Ptrb,
                                  pe.Subj,
                                  pe.Cof,
                                  pe.Bfix,
                                  pe.X,
                                  s, n, m,
                                  mx.GetDataAsArray(), nrows, ncols);
        else
        {
          long nnz = mx.NumNonzeros();
          int[] subi = new int[nnz];
          int[] subj = new int[nnz];
          double[] val = new double[nnz];

          mx.GetDataAsTriplets(subi, subj, val);
          long[] einst = pe.Inst;
          if (einst == null) einst = Tools.Range(0, pe.Ptrb.LongLength - 1);

          r = Mul_2DSExpr_SMatrix(pe.Ptrb,
                                  pe.Subj,
                                  pe.Cof,
                                  pe.Bfix,
                                  einst,
                                  pe.X,
                                  s,
                                  n, m,
                                  subi, subj, val,
                                  nrows, ncols);
        }
      }
      return r;
    }

    /// <summary>
    /// Matrix times expression. It mirrors the function above, with the matrix on the left.
    /// </summary>
    public static Expression Mul(Matrix mx, Expression e)
    {
      if (mx == null || e == null)
        throw new ArgumentNullException("Arguments for mul may not be null");

      Expression r = null;

      FlatExpr pe = e.Eval();
      int nrows = mx.NumRows();
      int ncols = mx.NumColumns();
      Set s = null;

      if (pe.Shape.Nd == 1 && pe.Shape.Dim(0) == 1)
      {
        r = Mul_0DExpr_Matrix(pe.Subj, pe.Cof, pe.Bfix, pe.X, mx);
      }
      else
      {
        int n, m;
        if (pe.Shape.Nd == 1 && pe.Shape.Dim(0) == ncols)
        {
          m = 1;
          n = pe.Shape.Dim(0);
          s = new IntSet(nrows);
        }
        else if (pe.Shape.Nd == 2 && pe.Shape.Dim(0) == ncols)
        {
          n = pe.Shape.Dim(0);
          m = pe.Shape.Dim(1);
          s = new NDSet(nrows, m);
        }
        else
          throw new DimensionError("Expression operand must be one- or two-dimensional, and dimensions must match for multiplication");

        if (pe.Inst == null && !mx.IsSparse())
          r = Mul_DMatrix_2DDExpr(pe.Ptrb,
                                 pe.Subj,
                                 pe.Cof,
                                 pe.Bfix,
                                 pe.X,
                                 s,
                                 n,
                                 m,
                                 mx.GetDataAsArray(),
                                 nrows,
                                 ncols
                                 );
        else
        {
          long nnz = mx.NumNonzeros();
          int[] subi = new int[nnz];
          int[] subj = new int[nnz];
          double[] val = new double[nnz];

          mx.GetDataAsTriplets(subi, subj, val);
          long[] einst = pe.Inst;
          if (einst == null) einst = Tools.Range(0, pe.Ptrb.LongLength - 1);

          r = Mul_SMatrix_2DSExpr(pe.Ptrb,
                                     pe.Subj,
                                     pe.Cof,
                                     pe.Bfix,
                                     einst,
                                     pe.X,
                                     s,
                                     n,
                                     m,
                                     subi, subj, val,
                                     nrows, ncols
            );
        }
      }
      return r;
    }


    /// <summary>
    /// Elementwise multiplication
    /// </summary>
    public static Expression MulElm(double[][] mx, Variable v)
    {
      if (mx == null || v == null)
        throw new ArgumentNullException("Arguments for mulElm may not be null");

      return MulElm(new DenseMatrix(mx), v);
    }

    public static Expression MulElm(Variable v, double[][] mx)
    {
      if (mx == null || v == null)
        throw new ArgumentNullException("Arguments for mulElm may not be null");

      return MulElm(new DenseMatrix(mx), v);
    }

    public static Expression MulElm(Variable v, double[] a)
    {
      if (a == null || v == null)
        throw new ArgumentNullException("Arguments for mulElm may not be null");

      return MulElm(a, v);
    }

    public static Expression MulElm(double[] a, Variable v)
    {
      if (a == null || v == null)
        throw new ArgumentNullException("Arguments for mulElm may not be null");

      Set Dims;
      Dims = v.Shape;
      if (v.Shape.Nd != 1)
        throw new DimensionError("Variable and vector must have same dimension");
      if (v.Shape.Dim(0) != a.Length)
        throw new DimensionError("Mismatching dimensions of operands");

      long[] Ptrb, Subj;
      double[] bfix;
      Ptrb = Tools.Range(0L, a.LongLength + 1L);
      Subj = Tools.Range(0L, a.LongLength);
      bfix = null;

      return new Expr(Ptrb, v, Subj, a, bfix, Dims, null);
    }

    public static Expression MulElm(Expression e, double[] a)
    {
      if (e == null || a == null)
        throw new ArgumentNullException("Arguments for mulElm may not be null");

      return MulElm(a, e);
    }

    /// <summary>
    /// Scales element i by a[i]. In a sparse expression, the stored row r belongs to element
    /// Inst[r].
    /// </summary>
    public static Expression MulElm(double[] a, Expression e)
    {
      if (a == null || e == null)
        throw new ArgumentNullException("Arguments for mulElm may not be null");

      Expression r;
      if (e.Shape.Nd != 1)
        throw new DimensionError("Expression and vector must have same dimension");
      if (e.Shape.Dim(0) != a.Length)
        throw new DimensionError("Mismatching dimensions of operands");

      FlatExpr E = e.Eval();
      double[] newCof = new double[E.Cof.Length];
      if (E.Inst == null)
      {
        for (int i = 0, M = E.Ptrb.Length - 1; i < M; ++i)
          for (long j = E.Ptrb[i + 1], z = E.Ptrb[i]; z < j; ++z)
            newCof[z] = E.Cof[z] * a[i];
      }
      else
      {
        for (int i = 0, M = E.Inst.Length; i < M; ++i)
        {
          for (long j = E.Ptrb[i + 1], z = E.Ptrb[i]; z < j; ++z)
            newCof[z] = E.Cof[z] * a[E.Inst[i]];
        }
      }
      double[] newBfix = null;
      if (E.Bfix != null)
      {
        newBfix = new double[E.Bfix.Length];
        if (E.Inst == null)
        {
          for (int i = 0, M = E.Bfix.Length; i < M; ++i)
            newBfix[i] = E.Bfix[i] * a[i];
        }
        else
        {
          for (int i = 0, M = E.Inst.Length; i < M; ++i)
            newBfix[i] = E.Bfix[i] * a[E.Inst[i]];
        }
      }

      r = new Expr(E.Ptrb, E.X, E.Subj, newCof, newBfix, E.Shape, E.Inst);
      return r;
    }

    /// <summary>
    /// Elementwise product with a matrix variable. Dense case: element k has coefficient Data[k],
    /// row-major.
    /// </summary>
    public static Expression MulElm(Matrix mx, Variable v)
    {
      if (mx == null || v == null)
        throw new ArgumentNullException("Arguments for mulElm may not be null");

      Matrix M = mx;
      Variable X = v;
      Expression r;
      Set shape;

      shape = X.Shape;
      if (shape.Nd != 2)
        throw new DimensionError("Variable and matrix must have same dimension");
      if (shape.Dim(0) != M.Dimi || shape.Dim(1) != M.Dimj)
        throw new DimensionError("Mismatching dimensions of operands");

      long[] ptrb, subj;
      double[] cof = null;
      if (M is DenseMatrix)
      {
        DenseMatrix MM = (DenseMatrix)M;
        ptrb = Tools.Range(0L, MM.Dimi * MM.Dimj + 1);
        subj = Tools.Range(0L, MM.Dimi * MM.Dimj);
        cof = MM.Data;
        r = new Expr(ptrb, X, subj, cof, null, shape, null);
      }
      else
      {
        Matrix MM = M;
        long nnz = MM.NumNonzeros();
        int[] subi = new int[nnz];
        int[] subj2 = new int[nnz];
        double[] val = new double[nnz];
        ptrb = Tools.Range(0, nnz + 1);
        subj = new long[nnz];

        MM.GetDataAsTriplets(subi, subj2, val);
        for (long e = 0; e < nnz; ++e)
          subj[e] = subi[e] * MM.Dimj + subj2[e];

        r = new Expr(ptrb, X, subj, val, null, shape, subj);
      }
      return r;
    }

    /// <summary>
    /// Elementwise product. Evaluating the expression gives copies, so Cof and Bfix are scaled in
    /// place.
    /// </summary>
    public static Expression MulElm(Matrix mx, Expression expr)
    {
      if (mx == null || expr == null)
        throw new ArgumentNullException("Arguments for mulElm may not be null");
      Matrix M = mx;
      Expression e = expr;

      Set shape;
      shape = e.Shape;

      if (shape.Nd != 2)
        throw new DimensionError("Variable and matrix must have same dimension");
      if (shape.Dim(0) != M.Dimi || shape.Dim(1) != M.Dimj)
        throw new DimensionError("Mismatching dimensions of operands");

      FlatExpr flatExpr = e.Eval();
      if (flatExpr.Inst == null)    // no instructions
      {
        if (M is DenseMatrix)
        {
          DenseMatrix dmx = (DenseMatrix)M;
          long rmnnz = dmx.NumNonzeros();
          long[] ptrb = flatExpr.Ptrb;
          // The loop bound is the matrix's nonzero count, which for a dense matrix is taken to
          // equal the number of rows of the expression.
          for (long i = 0; i < rmnnz; ++i)
            for (long j = ptrb[i]; j < ptrb[i + 1]; ++j)
              flatExpr.Cof[j] *= dmx.Data[i];
          if (flatExpr.Bfix != null)
            for (long j = 0; j < rmnnz; ++j)
              flatExpr.Bfix[j] *= dmx.Data[j];
          return new Expr(ptrb, flatExpr.X, flatExpr.Subj, flatExpr.Cof, flatExpr.Bfix, shape, null, 1);
        }
        else
        {
          Matrix mx1 = M;
          long nnz1 = mx1.NumNonzeros();
          int[] subi1 = new int[nnz1];
          int[] subj1 = new int[nnz1];
          double[] val = new double[nnz1];
          int[] subis = new int[nnz1];
          int[] subjs = new int[nnz1];
          double[] vals = new double[nnz1];
          mx1.GetDataAsTriplets(subis, subjs, vals);

          long[] perm = new long[nnz1];
          for (long i = 0; i < nnz1; ++i) perm[i] = i;

          // The triplets are sorted by row and then by column, so the positions written to perm2
          // increase and form a valid inst.
          Sort.Argsort(perm, subis, subjs);

          for (long i = 0; i < nnz1; ++i)
          {
            subi1[i] = subis[perm[i]];
            subj1[i] = subjs[perm[i]];
            val[i] = vals[perm[i]];
          }

          // counting nonzeros
          long nnzend = 0, nnzarr = 0;
          for (int i = 0; i < nnz1; ++i)
          {
            long pos = subi1[i] * mx1.Dimj + subj1[i];
            ++nnzend;
            nnzarr += flatExpr.Ptrb[pos + 1] - flatExpr.Ptrb[pos];
          }
          long[] newptr = new long[nnzend + 1];
          newptr[0] = 0;

          double[] newbfix = null;
          if (flatExpr.Bfix != null) newbfix = new double[nnzend];

          long[] newsubj = new long[nnzarr];
          double[] newcof = new double[nnzarr];
          long[] perm2 = new long[nnzend];

          // Only elements where the matrix has a nonzero are kept. Every other product is zero.
          for (int i = 0; i < nnz1; ++i)
          {
            long pos = subi1[i] * mx1.Dimj + subj1[i];
            long nnzloc = flatExpr.Ptrb[pos + 1] - flatExpr.Ptrb[pos];
            newptr[i + 1] = newptr[i] + nnzloc;
            for (long j = 0; j < nnzloc; ++j)
            {
              newsubj[newptr[i] + j] = flatExpr.Subj[flatExpr.Ptrb[pos] + j];
              newcof[newptr[i] + j] = flatExpr.Cof[flatExpr.Ptrb[pos] + j] * val[i];
            }
            if (flatExpr.Bfix != null)
            {
              newbfix[i] = flatExpr.Bfix[pos] * val[i];
            }
            perm2[i] = pos;
          }

          return new Expr(newptr, flatExpr.X, newsubj, newcof, newbfix, shape, perm2, 1);
        }
      }
      else   // flatExpr.Inst != null
      {
        if (M is DenseMatrix)
        {
          DenseMatrix dmx = (DenseMatrix)M;

          for (long i = 0, q = flatExpr.Ptrb.LongLength - 1; i < q; ++i)
            for (long j = flatExpr.Ptrb[i]; j < flatExpr.Ptrb[i + 1]; ++j)
              flatExpr.Cof[j] *= dmx.Data[flatExpr.Inst[i]];

          if (flatExpr.Bfix != null)
            for (long j = 0, q = flatExpr.Ptrb.LongLength - 1; j < q; ++j)
              flatExpr.Bfix[j] *= dmx.Data[flatExpr.Inst[j]];

          return new Expr(flatExpr.Ptrb, flatExpr.X,
                           flatExpr.Subj, flatExpr.Cof, flatExpr.Bfix,
                           shape, flatExpr.Inst, 1);
        }
        else   // sparse matrix
        {
          Matrix mx1 = M;
          long Ninstnz = mx1.NumNonzeros();
          int[] instsubi = new int[Ninstnz];
          int[] instsubj = new int[Ninstnz];
          double[] val = new double[Ninstnz];
          int[] subis = new int[Ninstnz];
          int[] subjs = new int[Ninstnz];
          double[] vals = new double[Ninstnz];

          mx1.GetDataAsTriplets(subis, subjs, vals);

          long[] perm = new long[Ninstnz];
          for (long i = 0; i < Ninstnz; ++i)
            perm[i] = i;
          Sort.Argsort(perm, subis, subjs);

          for (long i = 0; i < Ninstnz; ++i)
          {
            instsubi[i] = subis[perm[i]];
            instsubj[i] = subjs[perm[i]];
            val[i] = vals[perm[i]];
          }

          long nnzarr = 0, nnzendst = 0;
          int flatp1 = 0, flatp2 = 0;
          while (flatp1 < Ninstnz && flatp2 < flatExpr.Inst.Length)
          {
            int id1 = instsubi[flatp1] * mx1.Dimj + instsubj[flatp1];
            if (id1 < flatExpr.Inst[flatp2])
            {
              ++flatp1;
            }
            else if (id1 > flatExpr.Inst[flatp2])
            {
              ++flatp2;
            }
            else
            {
              nnzarr += flatExpr.Ptrb[flatp2 + 1] - flatExpr.Ptrb[flatp2];
              ++nnzendst;
              ++flatp1; ++flatp2;
            }
          }

          long[] newptr = new long[nnzendst + 1];
          newptr[0] = 0;
          double[] newbfix = null;
          if (flatExpr.Bfix != null)
            newbfix = new double[nnzendst];
          long[] newsubj = new long[nnzarr];
          double[] newcof = new double[nnzarr];
          long[] perm2 = new long[nnzendst];

          int idx1 = 0, idx2 = 0, pos2 = 0;

          while (idx1 < Ninstnz && idx2 < flatExpr.Inst.Length)
          {
            long id1 = instsubi[idx1] * mx1.Dimj + instsubj[idx1];
            if (id1 < flatExpr.Inst[idx2])
            {
              ++idx1;
            }
            else if (id1 > flatExpr.Inst[idx2])
            {
              ++idx2;
            }
            else
            {
              long l1 = flatExpr.Ptrb[idx2 + 1] - flatExpr.Ptrb[idx2];
              long w1 = newptr[pos2];
              newptr[pos2 + 1] = w1 + l1;

              for (int i = 0; i < l1; ++i)
              {
                newsubj[w1 + i] = flatExpr.Subj[flatExpr.Ptrb[idx2] + i];
                newcof[w1 + i] = flatExpr.Cof[flatExpr.Ptrb[idx2] + i] * val[idx1];
              }
              perm2[pos2] = id1;
              if (newbfix != null)
              {
                newbfix[pos2] = flatExpr.Bfix[idx2] * val[idx1];
              }
              ++idx1; ++idx2; ++pos2;
            }
          }

          return new Expr(newptr, flatExpr.X, newsubj, newcof, newbfix, shape, perm2, 1);
        }
      }
    }


    public static Expression MulElm(Expression expr, Matrix mx)
    {
      if (mx == null || expr == null)
        throw new ArgumentNullException("Arguments for mulElm may not be null");
      return MulElm(mx, expr);
    }

    public static Expression MulElm(Variable v, Matrix mx)
    {
      if (mx == null || v == null)
        throw new ArgumentNullException("Arguments for mulElm may not be null");

      return MulElm(mx, v);
    }

    /// <summary>
    /// Diagonal of M*E: element i is the sum over j of M[i,j]*E[j,i]. E is Dimj by Dimi and
    /// row-major, so E[j,i] is row j*Dimi + i.
    /// </summary>
    public static Expression MulDiag(Matrix mx, Expression expr)
    {
      if (mx == null || expr == null)
        throw new ArgumentNullException("Arguments for mulDiag may not be null");

      Matrix mxarg = mx;
      Expression r;

      FlatExpr pex = expr.Eval();
      if (pex.Shape.Nd != 2)
        throw new DimensionError("Expression operand must have 2 dimensions");

      if (pex.Shape.Dim(0) != mxarg.Dimj || pex.Shape.Dim(1) != mxarg.Dimi)
        throw new DimensionError("Mismatching operand dimensions");
      int ncols = pex.Shape.Dim(1);

      if (mxarg is DenseMatrix)
      {
        DenseMatrix mx1 = (DenseMatrix)mxarg;
        if (pex.Inst == null) // non-sparse vars
        {
          int nrowsx = mx1.Dimi;
          long[] ptrb = new long[nrowsx + 1];
          long[] subj = new long[pex.Nnz];
          double[] cof = new double[pex.Nnz];
          double[] bfix = null;
          if (pex.Bfix != null)
          {
            bfix = new double[nrowsx];
          }

          int n1 = 1;
          for (int i = 0; i < mx1.Dimi; ++i)
          {
            int e1 = i;
            ptrb[n1] = ptrb[n1 - 1];
            for (int j = 0; j < mx1.Dimj; ++j)
            {
              long p = pex.Ptrb[e1];
              long p1 = pex.Ptrb[e1 + 1] - p;
              Tools.Arraycopy(pex.Subj, p, subj, ptrb[n1], p1);

              double v = mx1.Data[i * mx1.Dimj + j];
              for (int k = 0; k < p1; k++)
                cof[ptrb[n1] + k] = pex.Cof[p + k] * v;
              if (bfix != null)
                bfix[n1 - 1] += pex.Bfix[e1] * v;
              // Steps down column i of E, one row of E at a time.
              e1 += mx1.Dimi;
              ptrb[n1] += p1;
            }
            ++n1;
          }
          r = new Expr(ptrb, pex.X, subj, cof, bfix, null, null);
        }
        else
        {
          int nm1 = mx1.Dimi;
          long[] ptrb = new long[nm1 + 1];
          long[] subj = new long[pex.Nnz];
          double[] cof = new double[pex.Nnz];

          double[] bfix = null;
          if (pex.Bfix != null) bfix = new double[nm1];

          for (int i = 0, n1 = pex.Inst.Length; i < n1; ++i)
          {
            long ii = pex.Inst[i] / mx1.Dimi;
            long jj = pex.Inst[i] - ii * mx1.Dimi;
            ptrb[jj + 1] += pex.Ptrb[i + 1] - pex.Ptrb[i];
          }

          for (int j = 0; j < mx1.Dimi; ++j)
          {
            ptrb[j + 1] += ptrb[j];
          }

          for (int i = 0, n1 = pex.Inst.Length; i < n1; ++i)
          {
            // In this branch, jj is the column of E, which is the output element it adds to.
            long ii = pex.Inst[i] / ncols, jj = pex.Inst[i] - ii * (ncols);
            long s = pex.Ptrb[i + 1] - pex.Ptrb[i];
            Tools.Arraycopy(pex.Subj, pex.Ptrb[i], subj, ptrb[jj], s);
            double v = mx1.Data[jj * mx1.Dimj + ii];
            for (int z = 0; z < s; ++z)
              cof[ptrb[jj] + z] = pex.Cof[pex.Ptrb[i] + z] * v;
            if (bfix != null)
              bfix[jj] += v * pex.Bfix[i];
            ptrb[jj] += s;
          }

          // The cursors now hold row ends. Shifting right restores the start pointers.
          for (int j = mx1.Dimi; j > 0; --j) ptrb[j] = ptrb[j - 1];
          ptrb[0] = 0;
          r = new Expr(ptrb, pex.X, subj, cof, bfix, null, null);
        }
      }
      else   // matrix is sparse
      {
        Matrix mx1 = mxarg;

        if (pex.Inst == null)
        {
          long nzinst = mx1.NumNonzeros();
          int[] instsubi = new int[nzinst];
          int[] instsubj = new int[nzinst];
          double[] val = new double[nzinst];
          mx1.GetDataAsTriplets(instsubi, instsubj, val);

          int nrowsnew = 1;
          for (int k = 1; k < nzinst; ++k)
            if (instsubi[k] > instsubi[k - 1]) ++nrowsnew;

          long[] ptrb = new long[nrowsnew + 1];
          long[] subj = new long[pex.Nnz];
          double[] cof = new double[pex.Nnz];
          Set listShape = null;
          long[] newinst = null;
          if (nrowsnew < mx1.Dimi)
          {
            listShape = new IntSet(mx1.Dimi);
            newinst = new long[nrowsnew];
          }
          double[] bfix = null;
          if (pex.Bfix != null)
            bfix = new double[nrowsnew];

          int nptrb = 0;
          int oldRow = -1;
          // Rows of M with no nonzero give no output row. When some are missing, newinst records
          // which ones are present.
          for (int k = 0; k < nzinst; ++k)
          {
            if (oldRow < instsubi[k])
            {
              oldRow = instsubi[k];
              if (newinst != null)
                newinst[nptrb] = instsubi[k];
              ++nptrb;
              ptrb[nptrb] = ptrb[nptrb - 1];
            }
            int epos = instsubj[k] * mx1.Dimi + instsubi[k];
            long nnz = pex.Ptrb[epos + 1] - pex.Ptrb[epos];
            Tools.Arraycopy(pex.Subj, pex.Ptrb[epos], subj, ptrb[nptrb], nnz);
            for (int z = 0; z < nnz; ++z)
              cof[ptrb[nptrb] + z] = val[k] * pex.Cof[pex.Ptrb[epos] + z];
            if (bfix != null)
              bfix[nptrb - 1] += val[k] * pex.Bfix[epos];
            ptrb[nptrb] += nnz;
          }

          r = new Expr(ptrb, pex.X, subj, cof, bfix, listShape, newinst);
        }
        else // pex.Inst != null
        {
          long nzinst = mx1.NumNonzeros();
          int[] instsubi = new int[nzinst];
          int[] instsubj = new int[nzinst];
          double[] val = new double[nzinst];
          mx1.GetDataAsTriplets(instsubi, instsubj, val);

          int numinst = pex.Inst.Length;
          int[] exsubi = new int[numinst];
          int[] exsubj = new int[numinst];
          for (int k = 0; k < numinst; ++k)
          {
            exsubi[k] = (int)(pex.Inst[k] / mx1.Dimi);
            exsubj[k] = (int)(pex.Inst[k] - exsubi[k] * mx1.Dimi);
          }

          long[] mperm = new long[numinst];
          for (long k = 0; k < numinst; ++k)
            mperm[k] = k;
          Sort.Argsort(mperm, exsubj, exsubi);

          int newnz_ex = 0;
          long newnnzs_ex = 0;
          int mpos = 0, epos = 0;
          int nrow = -1;
          while (mpos < nzinst && epos < numinst)
          {
            if (instsubi[mpos] < exsubj[mperm[epos]]) ++mpos;
            else if (instsubi[mpos] > exsubj[mperm[epos]]) ++epos;
            else if (instsubj[mpos] < exsubi[mperm[epos]]) ++mpos;
            else if (instsubj[mpos] > exsubi[mperm[epos]]) ++epos;
            else
            {
              if (nrow < instsubi[mpos])
              {
                nrow = instsubi[mpos];
                ++newnz_ex;
              }
              newnnzs_ex += pex.Ptrb[mperm[epos] + 1] - pex.Ptrb[mperm[epos]];
              ++mpos; ++epos;
            }
          }

          long[] newptrb = new long[newnz_ex + 1];
          long[] newsubj = new long[newnnzs_ex];
          double[] newcof = new double[newnnzs_ex];
          long[] newinst = new long[newnz_ex];
          double[] bfix = null;
          if (pex.Bfix != null)
            bfix = new double[newnz_ex];
          Set listShape = new IntSet(mx1.Dimi);

          int nptrb = 0;
          mpos = 0; epos = 0;
          nrow = -1;
          while (mpos < nzinst && epos < numinst)
          {
            if (instsubi[mpos] < exsubj[mperm[epos]]) ++mpos;
            else if (instsubi[mpos] > exsubj[mperm[epos]]) ++epos;
            else if (instsubj[mpos] < exsubi[mperm[epos]]) ++mpos;
            else if (instsubj[mpos] > exsubi[mperm[epos]]) ++epos;
            else
            {
              if (nrow < instsubi[mpos])
              {
                nrow = instsubi[mpos];
                newinst[nptrb] = instsubi[mpos];
                ++nptrb;
                newptrb[nptrb] = newptrb[nptrb - 1];
              }
              long nnz = pex.Ptrb[mperm[epos] + 1] - pex.Ptrb[mperm[epos]];
              Tools.Arraycopy(pex.Subj, pex.Ptrb[mperm[epos]], newsubj, newptrb[nptrb], nnz);
              for (int z = 0; z < nnz; ++z)
                newcof[newptrb[nptrb] + z] = val[mpos] * pex.Cof[pex.Ptrb[mperm[epos]] + z];
              if (bfix != null)
                bfix[nptrb - 1] += val[mpos] * pex.Bfix[mperm[epos]];
              newptrb[nptrb] += nnz;
              ++mpos; ++epos;
            }
          }
          r = new Expr(newptrb, pex.X, newsubj, newcof, bfix,
                            listShape, newinst);
        }
      }
      return r;
    }


    /// <summary>
    /// Diagonal of E*M: element i is the sum over j of E[i,j]*M[j,i]. The matrix data is indexed as
    /// Data[j*nrows + i].
    /// </summary>
    public static Expression MulDiag(Expression expr, Matrix mx)
    {
      if (mx == null || expr == null)
        throw new ArgumentNullException("Arguments for mulDiag may not be null");

      Matrix mxarg = mx;
      Expression r;

      FlatExpr pex = expr.Eval();
      if (pex.Shape.Nd != 2)
        throw new DimensionError("Expression operand must have 2 dimensions");

      if (pex.Shape.Dim(0) != mxarg.Dimj || pex.Shape.Dim(1) != mxarg.Dimi)
        throw new DimensionError("Mismatching operand dimensions");
      int nrows = pex.Shape.Dim(0);
      int ncols = pex.Shape.Dim(1);

      if (mxarg is DenseMatrix)
      {
        DenseMatrix mx1 = (DenseMatrix)mxarg;
        if (pex.Inst == null) // non-sparse vars
        {
          long[] ptrb = new long[nrows + 1];
          long[] subj = new long[pex.Nnz];
          double[] cof = new double[pex.Nnz];
          double[] bfix = null;
          if (pex.Bfix != null)
          {
            bfix = new double[nrows];
          }
          long[] idxs = null;
          Set shape = null;

          int n1 = 0;
          for (int i = 0; i < nrows; ++i)
          {
            ptrb[i + 1] = ptrb[i];
            for (int j = 0; j < ncols; ++j)
            {
              long e = pex.Ptrb[n1 + 1] - pex.Ptrb[n1];
              double val = mx1.Data[j * nrows + i];
              Tools.Arraycopy(pex.Subj, pex.Ptrb[n1], subj, ptrb[i + 1], e);
              for (int k = 0; k < e; ++k)
                cof[ptrb[i + 1] + k] = val * pex.Cof[pex.Ptrb[n1] + k];
              if (bfix != null)
                bfix[i] += val * pex.Bfix[n1];
              ptrb[i + 1] += e;
              ++n1;
            }
          }
          r = new Expr(ptrb, pex.X, subj, cof, bfix, shape, idxs);
        }
        else
        {
          int numSubPtrb = 0; // rows of matrix with nonzero elements
          long maxrows = -1, curr;
          for (int i = 0; i < pex.Inst.Length; ++i)
          {
            curr = pex.Inst[i] / ncols;
            if (maxrows < curr)
            {
              maxrows = curr;
              ++numSubPtrb;
            }
          }
          long[] ptrb = new long[numSubPtrb + 1];
          long[] subj = new long[pex.Nnz];
          double[] cof = new double[pex.Nnz];
          double[] bfix = null;
          if (pex.Bfix != null)
          {
            bfix = new double[numSubPtrb];
          }
          long[] idxs = null;
          if (numSubPtrb < nrows)
          {
            idxs = new long[numSubPtrb];
          }
          Set shape = new IntSet(nrows);

          long maxrow = -1;
          int pNSPtrb = 0;

          for (int i = 0; i < pex.Inst.Length; ++i)
          {
            long row = pex.Inst[i] / ncols;
            long col = pex.Inst[i] - row * ncols;
            if (maxrow < row)
            {
              maxrow = row;
              if (idxs != null)
                idxs[pNSPtrb] = row;
              ++pNSPtrb;
              ptrb[pNSPtrb] = ptrb[pNSPtrb - 1];
            }
            long e1 = pex.Ptrb[i + 1] - pex.Ptrb[i];
            Tools.Arraycopy(pex.Subj, pex.Ptrb[i], subj, ptrb[pNSPtrb], e1);
            double val = mx1.Data[col * nrows + row];
            for (int k = 0; k < e1; ++k)
              cof[ptrb[pNSPtrb] + k] = val * pex.Cof[pex.Ptrb[i] + k];
            if (bfix != null)
              bfix[pNSPtrb - 1] += val * pex.Bfix[i];
            ptrb[pNSPtrb] += e1;
          }
          r = new Expr(ptrb, pex.X, subj, cof, bfix, shape, idxs);
        }
      }
      else
      {
        Matrix mx1 = mxarg;
        long instsz = mx1.NumNonzeros();
        int[] instsubi = new int[instsz];
        int[] instsubj = new int[instsz];
        double[] val = new double[instsz];
        long[] perm = Tools.Range(instsz);

        mx1.GetDataAsTriplets(instsubi, instsubj, val);
        // Sorting the matrix by column and then by row makes each output element, a column of M,
        // one contiguous run.
        Sort.Argsort(perm, instsubj, instsubi);

        if (pex.Inst == null) // non-sparse vars
        {
          int pNPtrb = 0;
          long nnz = 0;
          int col = -1;
          // number of subptrb stuff
          for (int i = 0; i < instsz; ++i)
          {
            if (col < instsubj[perm[i]])
            {
              ++pNPtrb;
              col = instsubj[perm[i]];
            }
            int pos = instsubj[perm[i]] * mx1.Dimi + instsubi[perm[i]];
            nnz += pex.Ptrb[pos + 1] - pex.Ptrb[pos];
          }
          long[] ptrb = new long[pNPtrb + 1];
          long[] subj = new long[nnz];
          double[] cof = new double[nnz];
          double[] bfix = null;
          if (pex.Bfix != null)
            bfix = new double[pNPtrb];
          long[] idxs = null;
          if (pNPtrb < mx1.Dimj)
            idxs = new long[pNPtrb];

          Set shape = new IntSet(mx1.Dimj);

          long lastcol = -1;
          int currPtrb = 0;
          for (int i = 0; i < instsz; ++i)
          {
            if (lastcol < instsubj[perm[i]])
            {
              lastcol = instsubj[perm[i]];
              if (idxs != null)
                idxs[currPtrb] = lastcol;
              currPtrb++;
              ptrb[currPtrb] = ptrb[currPtrb - 1];
            }
            int pos = instsubj[perm[i]] * mx1.Dimi + instsubi[perm[i]];
            long n = pex.Ptrb[pos + 1] - pex.Ptrb[pos];
            Tools.Arraycopy(pex.Subj, pex.Ptrb[pos], subj, ptrb[currPtrb], n);
            for (int k = 0; k < n; ++k)
              cof[ptrb[currPtrb] + k] = pex.Cof[pex.Ptrb[pos] + k] * val[perm[i]];
            if (bfix != null)
              bfix[currPtrb - 1] += pex.Bfix[pos] * val[perm[i]];
            ptrb[currPtrb] += n;
          }
          r = new Expr(ptrb, pex.X, subj, cof, bfix, shape, idxs);
        }
        else // x-inst
        {
          int pNPtrb = 0;
          long tnz = 0;
          int k1 = 0, k2 = 0;
          long prevRow = -1;

          while (k1 < pex.Inst.Length && k2 < instsz)
          {
            long row = pex.Inst[k1] / ncols;
            long col = pex.Inst[k1] - row * ncols;
            if (row < instsubj[perm[k2]]) ++k1;
            else if (row > instsubj[perm[k2]]) ++k2;
            else if (col < instsubi[perm[k2]]) ++k1;
            else if (col > instsubi[perm[k2]]) ++k2;
            else
            {
              if (prevRow < row)
              {
                ++pNPtrb;
                prevRow = row;
              }
              tnz += pex.Ptrb[k1 + 1] - pex.Ptrb[k1];
              ++k1; ++k2;
            }
          }

          long[] ptrb = new long[pNPtrb + 1];
          long[] subj = new long[tnz];
          double[] cof = new double[tnz];
          double[] bfix = null;
          if (pex.Bfix != null)
            bfix = new double[pNPtrb];
          long[] idxs = null;
          if (pNPtrb < nrows)
            idxs = new long[pNPtrb];
          Set shape = new IntSet(nrows);

          int ki1 = 0, ki2 = 0;
          long oldRow = -1;
          int lptrb = 0;

          while (ki1 < pex.Inst.Length && ki2 < instsz)
          {
            long row = pex.Inst[ki1] / ncols;
            long col = pex.Inst[ki1] - row * ncols;
            if (row < instsubj[perm[ki2]]) ++ki1;
            else if (row > instsubj[perm[ki2]]) ++ki2;
            else if (col < instsubi[perm[ki2]]) ++ki1;
            else if (col > instsubi[perm[ki2]]) ++ki2;
            else
            {
              if (oldRow < row)
              {
                if (idxs != null)
                  idxs[lptrb] = row;
                ++lptrb;
                ptrb[lptrb] = ptrb[lptrb - 1];
                oldRow = row;
              }
              long rownz = pex.Ptrb[ki1 + 1] - pex.Ptrb[ki1];
              double mel = val[perm[ki2]];
              Tools.Arraycopy(pex.Subj, pex.Ptrb[ki1], subj, ptrb[lptrb], rownz);
              for (int m = 0; m < rownz; ++m)
                cof[ptrb[lptrb] + m] = mel * pex.Cof[pex.Ptrb[ki1] + m];
              if (bfix != null)
                bfix[lptrb - 1] += mel * pex.Bfix[ki1];
              ptrb[lptrb] += rownz;
              ++ki1; ++ki2;
            }
          }
          r = new Expr(ptrb, pex.X, subj, cof, bfix, shape, idxs);
        }
      }
      return r;
    }

    /// <summary>
    /// Diagonal of M*X for a variable X. Row i has one term for each j, at column j*Dimi + i, with
    /// coefficient M[i,j].
    /// </summary>
    public static Expression MulDiag(Matrix expr, Variable v)
    {
      if (v == null || expr == null)
        throw new ArgumentNullException("Arguments for mulDiag may not be null");

      Matrix M = expr;
      Variable X = v;
      if (X.Shape.Nd != 2 || M.Dimj != X.Shape.Dim(0) || M.Dimi != X.Shape.Dim(1))
        throw new DimensionError("Mismatching dimensions of operands");

      if (M is DenseMatrix)
      {
        DenseMatrix dm = (DenseMatrix)M;
        // Each output row has Dimj terms, so the pointers advance by that step.
        long[] ptrb = Tools.Range(0L, (long)(dm.Dimj * (1 + dm.Dimi)), (long)dm.Dimj);
        long[] subj = new long[dm.Dimi * dm.Dimj];
        double[] cof = dm.Data;
        int pos = 0;
        for (int i = 0; i < dm.Dimi; ++i)
        {
          long idx = i;
          for (int j = 0; j < dm.Dimj; ++j)
          {
            subj[pos] = idx;
            ++pos;
            idx += dm.Dimi;
          }
        }
        return new Expr(ptrb, X, subj, cof, null, null, null, 1);
      }
      if (M is SparseMatrix)
      {
        SparseMatrix sm = (SparseMatrix)M;
        long[] ptrb = new long[sm.Dimi + 1];
        long[] subj = new long[sm.Nnz];
        double[] cof = sm.Val;
        long nnz = sm.Nnz;
        for (int k = 0; k < nnz; ++k)
          ptrb[sm.Subi[k] + 1]++;
        for (int i = 0; i < sm.Dimi; ++i)
          ptrb[i + 1] = ptrb[i] + ptrb[i + 1];
        for (int k = 0; k < nnz; ++k)
          subj[k] = sm.Subj[k] * sm.Dimi + sm.Subi[k];
        return new Expr(ptrb, X, subj, cof, null, null, null, 1);
      }
      throw new MatrixError("Unknown matrix type used.");
    }

    /// <summary>
    /// Diagonal of X*M. Row j collects column j of the matrix. For the sparse case the triplets are
    /// bucketed by column, with the usual count, prefix sum and cursor steps.
    /// </summary>
    public static Expression MulDiag(Variable v, Matrix mx)
    {
      if (v == null || mx == null)
        throw new ArgumentNullException("Arguments for mulDiag may not be null");

      Variable X = v;
      Matrix M = mx;
      if (X.Shape.Nd != 2 || M.Dimj != X.Shape.Dim(0) || M.Dimi != X.Shape.Dim(1))
        throw new DimensionError("Mismatching dimensions of operands");

      long n = M.Dimj;
      if (M is DenseMatrix)
      {
        DenseMatrix dm = (DenseMatrix)M;
        long nelem = n * dm.Dimi;
        long[] ptrb = Tools.Range(0L, dm.Dimi * (1L + n), dm.Dimi);
        long[] subj = Tools.Range(0L, nelem);
        double[] cof = new double[nelem];
        int pos = 0;
        for (long j = 0; j < dm.Dimj; ++j)
          for (long i = 0; i < dm.Dimi; ++i)
          {
            cof[pos] = dm.Data[i * n + j];
            ++pos;
          }
        return new Expr(ptrb, X, subj, cof, null, null, null, 1);
      }

      Matrix sm = M;
      long nnz = sm.NumNonzeros();
      long[] sptrb = new long[n + 1L];
      long[] ssubj = new long[nnz];
      double[] scof = new double[nnz];
      int[] subi = new int[nnz];
      int[] subjm = new int[nnz];
      double[] val = new double[nnz];
      sm.GetDataAsTriplets(subi, subjm, val);
      for (int k = 0; k < nnz; ++k)
        sptrb[subjm[k] + 1]++;
      for (int k = 0; k < n; ++k)
        sptrb[k + 1] = sptrb[k] + sptrb[k + 1];
      for (int k = 0; k < nnz; ++k)
      {
        long pos = sptrb[subjm[k]];
        scof[pos] = val[k];
        ssubj[pos] = subjm[k] * sm.Dimi + subi[k];
        sptrb[subjm[k]]++;
      }
      // The cursors now hold column ends. Shifting right restores the start pointers.
      for (long k = n; k > 0; --k)
        sptrb[k] = sptrb[k - 1];
      sptrb[0] = 0;
      return new Expr(sptrb, X, ssubj, scof, null, null, null, 1);
    }

    /// <summary>
    /// Symbolic pass of the sparse product C = A*B. It counts the distinct columns in each row of
    /// C. Because mark increases every row, flag never needs clearing between rows, and c_ptrb gets
    /// the start of each row.
    /// </summary>
    private static long ComputeNz(long[] a_ptrb, int[] a_subj, long[] b_ptrb, int[] b_subj, int rows, int cols, int[] flag, long[] c_ptrb)
    {
      long nz = 0;
      int mark = 0;
      for (int j = 0; j < cols; ++j)
        flag[j] = 0;
      for (int i = 0; i < rows; ++i)
      {
        ++mark;
        c_ptrb[i] = nz;
        for (long k = a_ptrb[i]; k < a_ptrb[i + 1]; ++k)
        {
          int col = a_subj[k];
          for (long l = b_ptrb[col]; l < b_ptrb[col + 1]; ++l)
          {
            int j = b_subj[l];
            if (flag[j] != mark)
            {
              ++nz;
              flag[j] = mark;
            }
          }
        }
      }
      c_ptrb[rows] = nz;
      return nz;
    }

    /// <summary>
    /// Numeric pass. flag[j] &lt; rowstart means column j has not yet been seen in this row, so the
    /// term is appended. Later hits add into work[j]. Each row's columns are sorted, and work is
    /// cleared after use, ready for the next row.
    /// </summary>
    private static void SparseMatmul(long[] c_ptrb, int[] c_subj, double[] c_cof, long[] a_ptrb, int[] a_subj, double[] a_cof, long[] b_ptrb, int[] b_subj, double[] b_cof, int rows, int cols, int[] flag)
    {
      int nz = 0;
      int rowstart = 0;
      double[] work = new double[cols];
      for (int j = 0; j < cols; ++j)
      {
        flag[j] = -1;
        work[j] = 0.0;
      }
      for (int i = 0; i < rows; ++i)
      {
        rowstart = nz;
        for (long k = a_ptrb[i]; k < a_ptrb[i + 1]; ++k)
        {
          int col = a_subj[k];
          double av = a_cof[k];
          for (long l = b_ptrb[col]; l < b_ptrb[col + 1]; ++l)
          {
            int j = b_subj[l];
            if (flag[j] < rowstart)
            {
              flag[j] = nz;
              work[j] = av * b_cof[l];
              c_subj[nz] = j;
              ++nz;
            }
            else
              work[j] += av * b_cof[l];
          }
        }
        Tools.Sort(c_subj, rowstart, nz);
        for (int k = rowstart; k < nz; ++k)
        {
          c_cof[k] = work[c_subj[k]];
          work[c_subj[k]] = 0.0;
        }
      }
    }

    private static void SparseMatrixVector(long[] aPtrb, int[] aSubj, double[] aCof, double[] b, double[] w, int numARows)
    {
      for (int i = 0; i < numARows; ++i)
        w[i] = 0.0;
      for (int i = 0; i < numARows; ++i)
      {
        for (long k = aPtrb[i]; k < aPtrb[i + 1]; ++k)
        {
          int col = aSubj[k];
          w[i] += b[col] * aCof[col];
        }
      }
    }

    /// <summary>
    /// Matrix times a one- or two-dimensional expression. Row (i,j) of the result sums
    /// A[i,k]*b[k,j].
    /// </summary>
    private static Expression Mul__(Matrix mx, Expression expr)
    {
      Matrix a = mx;
      if (expr.Shape.Nd > 2)
        throw new DimensionError("Expression operand must have 1 or 2 dimensions");
      if (expr.Shape.Dim(0) != a.Dimj)
        throw new DimensionError("Dimensions of operands do not match");

      FlatExpr b = expr.Eval();
      Set shape;
      int n1 = b.Shape.Dim(0);
      int m1 = 1;
      if (b.Shape.Nd == 2)
      {
        m1 = b.Shape.Dim(1);
        shape = new NDSet(a.Dimi, m1);
      }
      else
        shape = new IntSet(a.Dimi);
      Expression e;

      if (a is DenseMatrix)
      {
        DenseMatrix a1 = (DenseMatrix)a;
        if (b.Inst == null)
        {
          int nrowsnew = a1.Dimi * m1;
          long[] ptrb = new long[nrowsnew + 1];
          long[] subj = new long[b.Nnz * a1.Dimi];
          double[] cof = new double[b.Nnz * a1.Dimi];
          double[] bfix = null;
          if (b.Bfix != null)
            bfix = new double[nrowsnew];
          int n = 1;

          // Dense case: a1.Dimi*m1 rows, each concatenating the terms of column j of b scaled by
          // row i of A.
          for (int i = 0; i < a1.Dimi; ++i)
            for (int j = 0; j < m1; ++j)
            {
              long p = ptrb[n - 1];
              for (int k = 0; k < n1; ++k)
              {
                int kjs = k * m1 + j;
                long el = b.Ptrb[kjs + 1] - b.Ptrb[kjs];
                double s = a1.Data[i * a1.Dimj + k];
                for (int t = 0; t < el; t++)
                {
                  cof[p + t] = b.Cof[b.Ptrb[kjs] + t] * s;
                  subj[p + t] = b.Subj[b.Ptrb[kjs] + t];
                }
                p += el;
                if (bfix != null)
                  bfix[n - 1] += b.Bfix[kjs] * s;
              }
              ptrb[n] = p;
              ++n;
            }
          e = new Expr(ptrb, b.X, subj, cof, bfix, shape, null);
        }
        else
        {
          int ninst = b.Inst.Length;
          int[] instsubi = new int[ninst];
          int[] instsubj = new int[ninst];
          long[] perm = Tools.Range(b.Inst.LongLength);
          for (int k = 0; k < ninst; ++k)
          {
            instsubi[k] = (int)(b.Inst[k] / m1);
            instsubj[k] = (int)(b.Inst[k] - instsubi[k]);
          }

          Sort.Argsort(perm, instsubj, instsubi);
          int ncolsnz = 0;
          if (instsubj.Length > 0)
          {
            ncolsnz = 1;
            for (int k = 1; k < ninst; ++k)
              if (instsubj[perm[k]] > instsubj[perm[k - 1]]) ++ncolsnz;
          }
          int numptrb = ncolsnz * a1.Dimi;
          long[] ptrb = new long[numptrb + 1];
          long[] subj = new long[b.Nnz * a1.Dimi];
          double[] cof = new double[b.Nnz * a1.Dimi];
          double[] bfix = null;
          long[] inst = null;
          if (b.Bfix != null)
            bfix = new double[numptrb];
          if (ncolsnz < m1)
            inst = new long[numptrb];

          int kptrb = 0;
          for (int i = 0; i < a1.Dimi; ++i)
          {
            long rowoffset = a1.Dimj * i;
            for (int k = 0; k < ninst; ++k)
            {
              if (k == 0 || instsubj[perm[k]] > instsubj[perm[k - 1]])
              {
                ++kptrb;
                ptrb[kptrb] = ptrb[kptrb - 1];
                if (inst != null)
                  inst[kptrb - 1] = (long)i * (long)m1 + instsubj[perm[k]];
              }
              long p = b.Ptrb[perm[k]];
              long ncopy = b.Ptrb[perm[k] + 1] - p;
              double val = a1.Data[rowoffset + instsubi[perm[k]]];
              for (int t = 0; t < ncopy; ++t)
              {
                subj[ptrb[kptrb] + t] = b.Subj[p + t];
                cof[ptrb[kptrb] + t] = b.Cof[p + t] * val;
              }
              if (bfix != null)
                bfix[kptrb - 1] += b.Bfix[perm[k]] * val;
              if (inst != null)
                inst[kptrb - 1] = instsubj[perm[k]];
              ptrb[kptrb] += ncopy;
            }
          }
          e = new Expr(ptrb, b.X, subj, cof, bfix, shape, inst);
        }
      }
      else
      {
        Matrix a1 = a;
        long mnnz = a1.NumNonzeros();
        int[] msubi = new int[mnnz];
        int[] msubj = new int[mnnz];
        double[] mval = new double[mnnz];
        a1.GetDataAsTriplets(msubi, msubj, mval);

        if (b.Inst == null)
        {
          long nrowsnz = 1;
          for (long k = 1; k < mnnz; ++k)
            if (msubi[k] > msubi[k - 1]) ++nrowsnz;
          long numptrb = nrowsnz * m1;
          long[] ptrb = new long[numptrb + 1];
          long nnz = 0;
          int lastrow = msubi[0];
          long rowbase = 0;
          for (long k = 0; k < mnnz; ++k)
          {
            if (lastrow < msubi[k])
            {
              rowbase += m1;
              lastrow = msubi[k];
            }
            for (int j = 0; j < m1; ++j)
            {
              int pos = msubj[k] * m1 + j;
              long n = b.Ptrb[pos + 1] - b.Ptrb[pos];
              nnz += n;
              ptrb[rowbase + j + 1] += n;
            }
          }
          long[] subj = new long[nnz];
          double[] cof = new double[nnz];
          double[] bfix = null;
          if (b.Bfix != null)
            bfix = new double[numptrb];
          for (int i = 0; i < numptrb; ++i)
            ptrb[i + 1] += ptrb[i];
          long[] inst = null;
          if (nrowsnz < a1.Dimi)
            inst = new long[numptrb];

          rowbase = 0;
          lastrow = msubi[0];
          for (int k = 0; k < mnnz; ++k)
          {
            double val = mval[k];
            if (lastrow < msubi[k])
            {
              rowbase += m1;
              lastrow = msubi[k];
            }
            for (int j = 0; j < m1; ++j)
            {
              int pos = msubj[k] * m1 + j;
              long n = b.Ptrb[pos + 1] - b.Ptrb[pos];
              for (int t = 0; t < n; ++t)
              {
                cof[ptrb[rowbase + j] + t] = b.Cof[b.Ptrb[pos] + t] * val;
                subj[ptrb[rowbase + j] + t] = b.Subj[b.Ptrb[pos] + t];
              }
              if (bfix != null)
                bfix[rowbase + j] += b.Bfix[pos] * val;
              ptrb[rowbase + j] += n;
              if (inst != null)
                inst[rowbase + j] = msubi[k] * m1 + j;
            }
          }
          for (int i = ptrb.Length - 1; i > 0; --i)
            ptrb[i] = ptrb[i - 1];
          ptrb[0] = 0;
          e = new Expr(ptrb, b.X, subj, cof, bfix, shape, inst);
        }
        else
        {
          int ninst = b.Inst.Length;
          int[] instsubi = new int[ninst];
          int[] instsubj = new int[ninst];
          long[] perm = Tools.Range(b.Inst.LongLength);
          for (int k = 0; k < ninst; ++k)
          {
            instsubi[k] = (int)(b.Inst[k] / m1);
            instsubj[k] = (int)(b.Inst[k] - instsubi[k]);
          }
          Sort.Argsort(perm, instsubj, instsubi);

          long numptrb = 0;
          long nnz = 0;
          for (int i = 0, P = 0; i < mnnz; i = P)
          {
            P = i;
            while (P < mnnz && msubi[P] == msubi[i]) ++P;
            for (int j = 0, K = 0; j < ninst; j = K)
            {
              K = j + 1;
              while (K < ninst && instsubj[perm[K]] == instsubj[perm[K - 1]]) ++K;
              int s = i, t = j;
              long oldnnz = nnz;
              while (s < P && t < K)
              {
                if (msubj[s] < instsubi[perm[t]]) ++s;
                else if (msubj[s] > instsubi[perm[t]]) ++t;
                else
                {
                  nnz += b.Ptrb[perm[t] + 1] - b.Ptrb[perm[t]];
                  ++t; ++s;
                }
              }
              if (oldnnz < nnz) ++numptrb;
            }
          }

          long[] ptrb = new long[numptrb + 1];
          long[] subj = new long[nnz];
          double[] cof = new double[nnz];
          long[] inst = new long[numptrb];
          double[] bfix = null;
          if (b.Bfix != null)
            bfix = new double[numptrb];

          long dpos = 0;
          int nptrb = 0;
          for (int i = 0, P = 0; i < mnnz; i = P)
          {
            P = i;
            while (P < mnnz && msubi[P] == msubi[i]) ++P;
            for (int j = 0, K = 0; j < ninst; j = K)
            {
              K = j + 1;
              while (K < ninst && instsubj[perm[K]] == instsubj[perm[K - 1]]) ++K;
              int s = i, t = j;
              long oldpos = dpos;
              while (s < P && t < K)
              {
                if (msubj[s] < instsubi[perm[t]]) ++s;
                else if (msubj[s] > instsubi[perm[t]]) ++t;
                else
                {
                  long p = b.Ptrb[perm[t]];
                  long ncopy = b.Ptrb[perm[t] + 1] - p;
                  Tools.Arraycopy(b.Subj, b.Ptrb[perm[t]], subj, dpos, ncopy);
                  for (int c = 0; c < ncopy; ++c)
                    cof[dpos + c] = b.Cof[p + c] * mval[s];
                  if (bfix != null)
                    bfix[nptrb] += b.Bfix[perm[t]] * mval[s];
                  dpos += ncopy;
                  ++t; ++s;
                }
              }
              if (oldpos < dpos)
              {
                inst[nptrb] = (long)(msubi[i] * m1) + (long)instsubj[perm[j]];
                ++nptrb;
                ptrb[nptrb] = dpos;
              }
            }
          }
          e = new Expr(ptrb, b.X, subj, cof, bfix, shape, inst);
        }
      }
      return e;
    }

    /// <summary>
    /// Expression minus a matrix of the same shape. Only the constants change. A dense expression
    /// subtracts into its copied Bfix, or into a new zero vector if it has none.
    /// </summary>
    public static Expression Sub(Expression lhs, Matrix rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");
      if (lhs.Shape.Nd != 2 || lhs.Shape.Dim(0) != rhs.Dimi || lhs.Shape.Dim(1) != rhs.Dimj)
        throw new DimensionError("Mismatching dimensions of operands");

      FlatExpr flat = lhs.Eval();
      if (flat.Inst == null)
      {
        double[] bfix;
        if (flat.Bfix == null)
          bfix = new double[rhs.Dimi * rhs.Dimj];
        else
          bfix = flat.Bfix;
        if (rhs is DenseMatrix)
        {
          DenseMatrix dm = (DenseMatrix)rhs;
          for (int i = 0, E = bfix.Length; i < E; ++i)
            bfix[i] -= dm.Data[i];
        }
        else
        {
          Matrix sm = rhs;
          int[] subi = new int[sm.NumNonzeros()];
          int[] subj = new int[sm.NumNonzeros()];
          double[] val = new double[sm.NumNonzeros()];
          sm.GetDataAsTriplets(subi, subj, val);
          for (long k = 0, E = sm.NumNonzeros(); k < E; ++k)
          {
            int idx = subi[k] * sm.Dimj + subj[k];
            bfix[idx] -= val[k];
          }
        }
        return new Expr(flat.Ptrb, flat.X, flat.Subj, flat.Cof, bfix, flat.Shape, null, 1);
      }

      // A sparse expression with a dense matrix becomes dense. Pointers are written at the stored
      // rows, then the gaps are filled by carrying the previous value. For example, inst {1,3}
      // with Ptrb [0,2,5] over 4 rows gives [0,0,2,2,5].
      if (rhs is DenseMatrix)
      {
        DenseMatrix dm = (DenseMatrix)rhs;
        long nnz = dm.NumNonzeros();
        long[] ptrb = new long[nnz + 1];
        double[] bfix = new double[nnz];
        for (int i = 0, E = bfix.Length; i < E; ++i)
          bfix[i] = -dm.Data[i];
        if (flat.Bfix != null)
        {
          for (int i = 0, E = flat.Bfix.Length; i < E; ++i)
            bfix[flat.Inst[i]] += flat.Bfix[i];
        }
        for (int i = 0, E = flat.Inst.Length; i < E; ++i)
          ptrb[flat.Inst[i] + 1] = flat.Ptrb[i + 1];
        for (int i = 1, E = ptrb.Length; i < E; ++i)
          if (ptrb[i] == 0)
            ptrb[i] = ptrb[i - 1];
        return new Expr(ptrb, flat.X, flat.Subj, flat.Cof, bfix, flat.Shape, null, 1);
      }

      Matrix smx = rhs;
      int[] msubi = new int[smx.NumNonzeros()];
      int[] msubj = new int[smx.NumNonzeros()];
      double[] mval = new double[smx.NumNonzeros()];
      long[] minst = new long[smx.NumNonzeros()];
      smx.GetDataAsTriplets(msubi, msubj, mval);
      for (long k = 0, E = smx.NumNonzeros(); k < E; ++k)
        minst[k] = msubi[k] * smx.Dimj + msubj[k];

      // A sparse expression with a sparse matrix keeps the union of the two position lists. A
      // position that only the matrix has gets an empty row that holds just the constant.
      int nrows = 0;
      int p1 = 0, p2 = 0;
      while (p1 < flat.Inst.Length && p2 < mval.Length)
      {
        if (flat.Inst[p1] < minst[p2]) { ++p1; ++nrows; }
        else if (flat.Inst[p1] > minst[p2]) { ++p2; ++nrows; }
        else { ++p1; ++p2; ++nrows; }
      }
      if (p1 < flat.Inst.Length) nrows += flat.Inst.Length - p1;
      if (p2 < minst.Length) nrows += minst.Length - p2;

      long[] nptrb = new long[nrows + 1];
      double[] nbfix = new double[nrows];
      long[] ninst = new long[nrows];

      int i1 = 0, i2 = 0, dst = 0;
      while (i1 < flat.Inst.Length && i2 < mval.Length)
      {
        if (flat.Inst[i1] < minst[i2])
        {
          if (flat.Bfix != null)
            nbfix[dst] = flat.Bfix[i1];
          ninst[dst] = flat.Inst[i1];
          ++i1;
        }
        else if (flat.Inst[i1] > minst[i2])
        {
          nbfix[dst] = -mval[i2];
          ninst[dst] = minst[i2];
          ++i2;
        }
        else
        {
          if (flat.Bfix != null)
            nbfix[dst] = flat.Bfix[i1] - mval[i2];
          else
            nbfix[dst] = -mval[i2];
          ninst[dst] = minst[i2];
          ++i1; ++i2;
        }
        ++dst;
        nptrb[dst] = flat.Ptrb[i1];
      }
      while (i1 < flat.Inst.Length)
      {
        if (flat.Bfix != null)
          nbfix[dst] = flat.Bfix[i1];
        ninst[dst] = flat.Inst[i1];
        ++i1;
        ++dst;
        nptrb[dst] = flat.Ptrb[i1];
      }
      while (i2 < minst.Length)
      {
        nbfix[dst] = -mval[i2];
        ninst[dst] = minst[i2];
        ++i2;
        ++dst;
        nptrb[dst] = flat.Ptrb[i1];
      }
      return new Expr(nptrb, flat.X, flat.Subj, flat.Cof, nbfix, flat.Shape, ninst, 1);
    }

    /// <summary>
    /// Expression plus a matrix. It follows the same rules as Sub above, with the signs reversed.
    /// </summary>
    public static Expression Add(Expression lhs, Matrix rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for add may not be null");
      if (lhs.Shape.Nd != 2 || lhs.Shape.Dim(0) != rhs.Dimi || lhs.Shape.Dim(1) != rhs.Dimj)
        throw new DimensionError("Mismatching dimensions of operands");

      FlatExpr flat = lhs.Eval();
      if (flat.Inst == null)
      {
        double[] bfix;
        if (flat.Bfix == null)
          bfix = new double[rhs.Dimi * rhs.Dimj];
        else
          bfix = flat.Bfix;
        if (rhs is DenseMatrix)
        {
          DenseMatrix dm = (DenseMatrix)rhs;
          for (int i = 0, E = bfix.Length; i < E; ++i)
            bfix[i] += dm.Data[i];
        }
        else
        {
          Matrix sm = rhs;
          int[] subi = new int[sm.NumNonzeros()];
          int[] subj = new int[sm.NumNonzeros()];
          double[] val = new double[sm.NumNonzeros()];
          sm.GetDataAsTriplets(subi, subj, val);
          for (long k = 0, E = sm.NumNonzeros(); k < E; ++k)
          {
            int idx = subi[k] * sm.Dimj + subj[k];
            bfix[idx] += val[k];
          }
        }
        return new Expr(flat.Ptrb, flat.X, flat.Subj, flat.Cof, bfix, flat.Shape, null, 1);
      }

      if (rhs is DenseMatrix)
      {
        DenseMatrix dm = (DenseMatrix)rhs;
        long nnz = dm.NumNonzeros();
        long[] ptrb = new long[nnz + 1];
        double[] bfix = Tools.Arraycopy(dm.Data);
        if (flat.Bfix != null)
        {
          for (int i = 0, E = flat.Bfix.Length; i < E; ++i)
            bfix[flat.Inst[i]] += flat.Bfix[i];
        }
        for (int i = 0, E = flat.Inst.Length; i < E; ++i)
          ptrb[flat.Inst[i] + 1] = flat.Ptrb[i + 1];
        for (int i = 1, E = ptrb.Length; i < E; ++i)
          if (ptrb[i] == 0)
            ptrb[i] = ptrb[i - 1];
        return new Expr(ptrb, flat.X, flat.Subj, flat.Cof, bfix, flat.Shape, null, 1);
      }

      Matrix smx = rhs;
      int[] msubi = new int[smx.NumNonzeros()];
      int[] msubj = new int[smx.NumNonzeros()];
      double[] mval = new double[smx.NumNonzeros()];
      long[] minst = new long[smx.NumNonzeros()];
      smx.GetDataAsTriplets(msubi, msubj, mval);
      for (long k = 0, E = smx.NumNonzeros(); k < E; ++k)
        minst[k] = msubi[k] * smx.Dimj + msubj[k];

      int nrows = 0;
      int p1 = 0, p2 = 0;
      while (p1 < flat.Inst.Length && p2 < mval.Length)
      {
        if (flat.Inst[p1] < minst[p2]) { ++p1; ++nrows; }
        else if (flat.Inst[p1] > minst[p2]) { ++p2; ++nrows; }
        else { ++p1; ++p2; ++nrows; }
      }
      if (p1 < flat.Inst.Length) nrows += flat.Inst.Length - p1;
      if (p2 < minst.Length) nrows += minst.Length - p2;

      long[] nptrb = new long[nrows + 1];
      double[] nbfix = new double[nrows];
      long[] ninst = new long[nrows];

      int i1 = 0, i2 = 0, dst = 0;
      while (i1 < flat.Inst.Length && i2 < mval.Length)
      {
        if (flat.Inst[i1] < minst[i2])
        {
          if (flat.Bfix != null)
            nbfix[dst] = flat.Bfix[i1];
          ninst[dst] = flat.Inst[i1];
          ++i1;
        }
        else if (flat.Inst[i1] > minst[i2])
        {
          nbfix[dst] = mval[i2];
          ninst[dst] = minst[i2];
          ++i2;
        }
        else
        {
          if (flat.Bfix != null)
            nbfix[dst] = flat.Bfix[i1] + mval[i2];
          else
            nbfix[dst] = mval[i2];
          ninst[dst] = minst[i2];
          ++i1; ++i2;
        }
        ++dst;
        nptrb[dst] = flat.Ptrb[i1];
      }
      while (i1 < flat.Inst.Length)
      {
        if (flat.Bfix != null)
          nbfix[dst] = flat.Bfix[i1];
        ninst[dst] = flat.Inst[i1];
        ++i1;
        ++dst;
        nptrb[dst] = flat.Ptrb[i1];
      }
      while (i2 < minst.Length)
      {
        nbfix[dst] = mval[i2];
        ninst[dst] = minst[i2];
        ++i2;
        ++dst;
        nptrb[dst] = flat.Ptrb[i1];
      }
      return new Expr(nptrb, flat.X, flat.Subj, flat.Cof, nbfix, flat.Shape, ninst, 1);
    }

    public static Expression Add(Matrix lhs, Expression rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for add may not be null");

      return Add(rhs, lhs);
    }

    public static Expression Sub(Matrix lhs, Expression rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      // M - E is computed as -(E - M).
      return Neg(Sub(rhs, lhs));
    }

    public static Expression Sub(Variable lhs, Matrix rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");
      if (lhs.Shape.Nd != 2 || lhs.Shape.Dim(0) != rhs.Dimi || lhs.Shape.Dim(1) != rhs.Dimj)
        throw new DimensionError("Mismatching dimensions of operands");

      int size = rhs.Dimi * rhs.Dimj;
      double[] bfix = new double[size];
      if (rhs is DenseMatrix)
      {
        DenseMatrix dm = (DenseMatrix)rhs;
        for (int i = 0, E = bfix.Length; i < E; ++i)
          bfix[i] = -dm.Data[i];
      }
      else
      {
        Matrix sm = rhs;
        int[] subi = new int[sm.NumNonzeros()];
        int[] subj = new int[sm.NumNonzeros()];
        double[] val = new double[sm.NumNonzeros()];
        sm.GetDataAsTriplets(subi, subj, val);
        for (long k = 0, E = sm.NumNonzeros(); k < E; ++k)
        {
          int idx = subi[k] * sm.Dimj + subj[k];
          bfix[idx] = -val[k];
        }
      }
      double[] cof = Tools.Ones(size);
      long[] vsubj = Tools.Range(0L, (long)size);
      long[] ptrb = Tools.Range(0L, (long)(size + 1));
      return new Expr(ptrb, lhs, vsubj, cof, bfix, lhs.Shape, null, 1);
    }

    public static Expression Sub(Matrix lhs, Variable rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      return Neg(Sub(rhs, lhs));
    }

    public static Expression Sub(Expression lhs, Expression rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      return Addsub_op(lhs, rhs, false);
    }

    public static Expression Sub(Expression lhs, Variable rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      return Addsub_op(lhs, rhs.AsExpr(), false);
    }

    public static Expression Sub(Variable lhs, Expression rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      return Addsub_op(lhs.AsExpr(), rhs, false);
    }

    public static Expression Sub(double[] lhs, Variable rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      return Addsub_op(ConstTerm(lhs), rhs.AsExpr(), false);
    }

    public static Expression Sub(Variable lhs, double[] rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      return Addsub_op(lhs.AsExpr(), ConstTerm(rhs), false);
    }

    public static Expression Sub(double[] lhs, Expression rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      return Addsub_op(ConstTerm(lhs), rhs, false);
    }

    public static Expression Sub(Expression lhs, double[] rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      return Addsub_op(lhs, ConstTerm(rhs), false);
    }

    public static Expression Sub(Expression lhs, double rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      FlatExpr e = lhs.Eval();
      double[] newBfix = null;
      if (e.Bfix == null)
      {
        newBfix = Tools.Makevector(-rhs, e.Ptrb.Length - 1);
      }
      else
      {
        newBfix = Tools.Arraycopy(e.Bfix);
        for (int i = 0; i < newBfix.Length; ++i) newBfix[i] -= rhs;
      }
      return new Expr(e.Ptrb, e.X, e.Subj, e.Cof, newBfix, e.Shape, e.Inst, 1);
    }

    /// <summary>
    /// lhs - e: every coefficient is negated, and each constant becomes lhs minus the old constant.
    /// </summary>
    public static Expression Sub(double lhs, Expression rhs)
    {
      if (rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      FlatExpr e = rhs.Eval();
      double[] newBfix = null;
      int nrows = e.Ptrb.Length - 1;
      if (e.Bfix == null)
      {
        newBfix = Tools.Makevector(lhs, nrows);
      }
      else
      {
        newBfix = new double[nrows];
        for (int i = 0; i < nrows; ++i) newBfix[i] = lhs - e.Bfix[i];
      }
      double[] newCof = new double[e.Cof.Length];
      for (int i = 0; i < newCof.Length; ++i) newCof[i] = -e.Cof[i];
      return new Expr(e.Ptrb, e.X, e.Subj, newCof, newBfix, e.Shape, e.Inst, 1);
    }

    public static Expression Sub(Variable lhs, double rhs)
    {
      if (lhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      return Sub(lhs.AsExpr(), rhs);
    }

    /// <summary>
    /// Every element gets coefficient -1 and the constant lhs.
    /// </summary>
    public static Expression Sub(double lhs, Variable rhs)
    {
      if (rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      long size = rhs.Shape.Size;
      return new Expr(Tools.Range(0L, size + 1L), rhs,
        Tools.Range(0L, size), Tools.Makevector(-1.0, (int)size),
        Tools.Makevector(lhs, (int)size),
        rhs.Shape, null, 1);
    }

    public static Expression Sub(double[] lhs, double[] rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      return Addsub_op(ConstTerm(lhs), ConstTerm(rhs), false);
    }

    public static Expression Sub(Variable lhs, Variable rhs)
    {
      if (lhs == null || rhs == null)
        throw new ArgumentNullException("Arguments for sub may not be null");

      if (lhs.Shape.Compare(rhs.Shape))
        return Addsub_op(lhs.AsExpr(), rhs.AsExpr(), false);
      throw new DimensionError("Operands have mismatching number of dimensions.");
    }

    /// <summary>
    /// Negates the coefficients and constants. The structure is shared with the evaluated copy.
    /// </summary>
    public static Expression Neg(Expression e)
    {
      if (e == null)
        throw new ArgumentNullException("Arguments for neg may not be null");

      FlatExpr flat = e.Eval();
      double[] newCof = new double[flat.Cof.Length];
      double[] newBfix = null;
      if (flat.Bfix != null)
        newBfix = new double[flat.Bfix.Length];
      for (int i = 0, E = newCof.Length; i < E; ++i)
        newCof[i] = -flat.Cof[i];
      if (flat.Bfix != null)
        for (int i = 0, E = flat.Bfix.Length; i < E; ++i)
          newBfix[i] = -flat.Bfix[i];
      return new Expr(flat.Ptrb, flat.X, flat.Subj, newCof, newBfix, flat.Shape, flat.Inst, 1);
    }

    /// <summary>
    /// One term per element with coefficient -1. The result keeps v's original shape.
    /// </summary>
    public static Expression Neg(Variable v)
    {
      if (v == null)
        throw new ArgumentNullException("Arguments for neg may not be null");

      Variable flat = Variable.Flatten(v);
      long[] ptrb = Tools.Range(flat.Shape.Size + 1L);
      long[] subj = Tools.Range(flat.Shape.Size);
      double[] cof = Tools.Makevector(-1.0, flat.Shape.Dim(0));
      return new Expr(ptrb, flat, subj, cof, null, v.Shape, null, 1);
    }

    /// <summary>
    /// Collapses all rows into one. Terms on the same column are kept as separate entries, and the
    /// constants are added.
    /// </summary>
    public static Expression Sum(Expression expr)
    {
      if (expr == null)
        throw new ArgumentNullException("Arguments for neg may not be null");

      FlatExpr flat = expr.Eval();
      long[] ptrb = new long[] { 0, flat.Cof.LongLength };
      long[] subj = Tools.Arraycopy(flat.Subj);
      double[] cof = Tools.Arraycopy(flat.Cof);
      double[] bfix;
      if (flat.Bfix != null)
      {
        double total = 0.0;
        for (int i = 0; i < flat.Bfix.Length; ++i)
          total += flat.Bfix[i];
        bfix = new double[] { total };
      }
      else
        bfix = null;
      return new Expr(ptrb, flat.X, subj, cof, bfix, null, null, 1);
    }

    public override long NumNonzeros()
    {
      return Cof_v.LongLength;
    }

    public static Expression Sum(Variable v)
    {
      if (v == null)
        throw new ArgumentNullException("Arguments for neg may not be null");

      return Sum(v.AsExpr());
    }

    /// <summary>
    /// Constant vectors with no variable. Every row is empty and holds only its constant.
    /// </summary>
    public static Expression Ones(int num)
    {
      long[] ptrb = Tools.Makevector(0L, 1 + num);
      Variable x = null;
      long[] subj = new long[0];
      double[] cof = new double[0];
      double[] bfix = Tools.Ones(num);
      return new Expr(ptrb, x, subj, cof, bfix, null, null, 1);
    }

    public static Expression ConstTerm(double[] vals)
    {
      if (vals == null)
        throw new ArgumentNullException("Arguments for constTerm may not be null");

      long[] ptrb = Tools.Makevector(0L, vals.Length + 1);
      Variable x = null;
      long[] subj = new long[0];
      double[] cof = new double[0];
      double[] bfix = Tools.Arraycopy(vals);
      return new Expr(ptrb, x, subj, cof, bfix, null, null, 1);
    }

    public static Expression ConstTerm(int size, double val)
    {
      long[] ptrb = Tools.Makevector(0L, size + 1);
      Variable x = null;
      long[] subj = new long[0];
      double[] cof = new double[0];
      double[] bfix = Tools.Makevector(val, size);
      return new Expr(ptrb, x, subj, cof, bfix, null, null, 1);
    }

    public static Expression ConstTerm(double val)
    {
      long[] ptrb = new long[2];
      Variable x = null;
      long[] subj = new long[0];
      double[] cof = new double[0];
      double[] bfix = new double[] { val };
      return new Expr(ptrb, x, subj, cof, bfix, null, null, 1);
    }

    public static Expression Zeros(int num)
    {
      long[] ptrb = Tools.Makevector(0L, 1 + num);
      Variable x = null;
      long[] subj = new long[0];
      double[] cof = new double[0];
      double[] bfix = Tools.Zeros(num);
      return new Expr(ptrb, x, subj, cof, bfix, null, null, 1);
    }

    /// <summary>
    /// Ptrb, Subj, Cof and Bfix are returned as copies, so callers can change them. Inst and Shape
    /// are shared with this object.
    /// </summary>
    public override FlatExpr Eval()
    {
      double[] bfix = null;
      if (Bfix != null)
        bfix = Tools.Arraycopy(Bfix);
      return new FlatExpr(bfix, Tools.Arraycopy(Ptrb), Tools.Arraycopy(Subj), X, Tools.Arraycopy(Cof_v), Shape, Inst);
    }

    public override long Size()
    {
      return Ptrb.LongLength - 1;
    }

    /// <summary>
    /// Only the element count is checked. For an Expr, the arrays are shared without copying, and
    /// inst positions are read as flat positions under the new shape.
    /// </summary>
    public static Expression Reshape(Expression e, Set shp)
    {
      if (e == null || shp == null)
        throw new ArgumentNullException("Arguments for reshape may not be null");
      if (shp.Size != e.Shape.Size)
        throw new DimensionError("New shape has wrong number of elements");

      if (e is Expr)
      {
        Expr ex = (Expr)e;
        return new Expr(ex.Ptrb, ex.X, ex.Subj, ex.Cof_v, ex.Bfix, shp, ex.Inst, 1);
      }
      FlatExpr flat = e.Eval();
      return new Expr(flat.Ptrb, flat.X, flat.Subj, flat.Cof, flat.Bfix, shp, flat.Inst, 1);
    }

    public static Expression Reshape(Expression e, int size)
    {
      if (e == null)
        throw new ArgumentNullException("Arguments for reshape may not be null");

      return Reshape(e, new IntSet(size));
    }

    public static Expression Reshape(Expression e, int dimi, int dimj)
    {
      if (e == null)
        throw new ArgumentNullException("Arguments for reshape may not be null");

      return Reshape(e, new NDSet(dimi, dimj));
    }

    /// <summary>
    /// Reshapes to a vector of all the elements.
    /// </summary>
    public static Expression Flatten(Expression e)
    {
      if (e == null)
        throw new ArgumentNullException("Arguments for flatten may not be null");

      return Reshape(e, (int)e.Shape.Size);
    }
  }
}
