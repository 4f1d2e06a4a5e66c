/*
 * Stores a matrix as coordinate triplets (row, column, value). Both constructors check every
 * subscript against the Dimi and Dimj dimensions from the Matrix base. They then pass the triplets
 * to CommonTools.TripletSort, whose result arrays replace the inputs. Get and FormPtrb assume the
 * stored triplets are ordered by row and then by column. Empty input leaves all three arrays null
 * and Nnz at zero.
 */
using evnerel.fusion.Utils;
using evnerel.fusion;

namespace evnerel.fusion
{
  public class SparseMatrix : Matrix
  {
    protected internal int[] Subi, Subj;
    protected internal double[] Val;
    protected internal long Nnz;

    protected internal SparseMatrix(int dimi_, int dimj_, int[] subi_, int[] subj_, double[] val_)
      : base(dimi_, dimj_)
    {

      // The element count is the shortest of the three array lengths; for example, lengths 5, 4
      // and 6 give 4 triplets, and the surplus entries are ignored.
      long nnz_ = subi_.LongLength;
      if (nnz_ > subj_.Length) nnz_ = subj_.LongLength;
      if (nnz_ > val_.Length) nnz_ = val_.LongLength;

      if (nnz_ > 0)
      {
        if (subi_.Length < nnz_ || subj_.Length < nnz_ || val_.Length < nnz_)
          throw new SparseFormatError("Mismatching arrays in sparse data.");

        // Every row subscript must lie in 0..Dimi-1 and every column subscript in 0..Dimj-1; a
        // single bad entry rejects the whole input.
        for (long i = 0; i < nnz_; ++i)
          if (subi_[i] < 0 || subi_[i] >= Dimi || subj_[i] < 0 || subj_[i] >= Dimj)
            throw new SparseFormatError("Subscript out of bounds.");

        // These one-element jagged arrays serve as output parameters: TripletSort stores its
        // result arrays in slot 0.
        int[][] s = new int[1][];
        int[][] sj = new int[1][];
        double[][] ss = new double[1][];

        CommonTools.TripletSort(subi_, subj_, val_, s, sj, ss, nnz_, Dimi, Dimj);
        Subi = s[0];
        Subj = sj[0];
        Val = ss[0];
        // Nnz is taken from the length of the returned value array, not from the input count.
        Nnz = Val.LongLength;
      }
      else
      {
        Subi = null;
        Subj = null;
        Val = null;
        Nnz = 0L;
      }
    }

    /// <summary>
    /// The caller passes the element count nelm explicitly. All three arrays must hold at least
    /// nelm entries, and entries past nelm are ignored.
    /// </summary>
    public SparseMatrix(int dimi_, int dimj_, int[] subi_, int[] subj_, double[] val_, long nelm)
      : base(dimi_, dimj_)
    {
      if (nelm > 0)
      {
        if (subi_.Length < nelm || subj_.Length < nelm || val_.Length < nelm)
          throw new SparseFormatError("Mismatching arrays in sparse data.");

        for (long i = 0; i < nelm; ++i)
          if (subi_[i] < 0 || subi_[i] >= Dimi || subj_[i] < 0 || subj_[i] >= Dimj)
            throw new SparseFormatError("Subscript out of bounds.");

        int[][] s = new int[1][];
        int[][] sj = new int[1][];
        double[][] ss = new double[1][];

        CommonTools.TripletSort(subi_, subj_, val_, s, sj, ss, nelm, Dimi, Dimj);
        Subi = s[0];
        Subj = sj[0];
        Val = ss[0];
        Nnz = Val.LongLength;
      }
      else
      {
        Subi = null;
        Subj = null;
        Val = null;
        Nnz = 0L;
      }
    }

    /// <summary>
    /// Binary search over the triplets using (row, column) pairs; a position with no stored entry
    /// reads as 0.0. For example, with entries (0,1) and (2,0), Get(2,0) checks index 1 first and
    /// returns its value. Get(1,1) moves idu to 1 and then idl to 1, so the loop ends and the
    /// method returns 0.0.
    /// </summary>
    override public double Get(int i, int j)
    {
      int idl = 0;
      int idu = Subi == null ? 0 : Subi.Length;
      while (idu > idl)
      {
        int mid = (idl + idu) / 2;
        if (Subi[mid] < i || (Subi[mid] == i && Subj[mid] < j))
          idl = mid + 1;
        else if (Subi[mid] > i || (Subi[mid] == i && Subj[mid] > j))
          idu = mid;
        else
          return Val[mid];
      }
      return 0.0;
    }

    override public void GetDataAsTriplets(int[] subi_, int[] subj_, double[] cof_)
    {
      // The caller supplies the output arrays, each at least Nnz long; positions past Nnz are left
      // untouched, and an empty matrix copies nothing.
      if (subi_.LongLength < Nnz || subj_.LongLength < Nnz || cof_.LongLength < Nnz)
        throw new LengthError("Output arrays are not long enough.");

      if (Subi != null && Subi.Length > 0)
      {
        Tools.Arraycopy(Subi, 0, subi_, 0, Nnz);
        Tools.Arraycopy(Subj, 0, subj_, 0, Nnz);
        Tools.Arraycopy(Val, 0, cof_, 0, Nnz);
      }
    }


    override public double[] GetDataAsArray()
    {
      // Builds a dense row-major array in which entry (i,j) lands at i*Dimj+j; for example, in a
      // 2x3 matrix, entry (1,2) goes to index 5. Every cell with no stored entry stays 0.
      double[] data = new double[Dimi * Dimj];
      int len = Subi == null ? 0 : Subi.Length;
      for (int i = 0; i < len; ++i)
      {
        data[Subi[i] * Dimj + Subj[i]] = Val[i];
      }
      return data;
    }

    override public bool IsSparse()
    {
      return true;
    }

    override public Matrix Transpose()
    {
      // Swaps the dimensions and the row and column subscript arrays, and Matrix.Sparse builds the
      // new matrix from them.
      return Matrix.Sparse(Dimj, Dimi, Subj, Subi, Val);
    }

    public override long NumNonzeros()
    {
      return Nnz;
    }

    public override string ToString()
    {
      StringBuffer buf = new StringBuffer();
      // The output looks like "SparseMatrix(2,3, (0,1,v),(1,2,w) )".
      buf.A("SparseMatrix(").A(Dimi).A(",").A(Dimj).A(", ");
      if (Subi != null && Subi.Length > 0)
      {
        buf.A("(").A(Subi[0]).A(",").A(Subj[0]).A(",").A(Val[0]).A(")");
        for (int i = 1; i < Subi.Length; ++i)
        {
          buf.A(",(").A(Subi[i]).A(",").A(Subj[i]).A(",").A(Val[i]).A(")");
        }
      }
      buf.A(" )");
      return buf.ToString();
    }

    /// <summary>
    /// Builds row start offsets, so that row p occupies positions ptrsubi[p] through
    /// ptrsubi[p+1]-1. For rows 0,0,2 in a 3-row matrix, the result is {0,2,2,3}. When Nnz is 0,
    /// the k &lt; Nnz test stops the loop before the null Subi is read.
    /// </summary>
    virtual protected internal long[] FormPtrb()
    {
      long[] ptrsubi = new long[Dimi + 1];
      long k = 0;
      for (int p = 0; p < Dimi; ++p)
      {
        ptrsubi[p] = k;
        while (k < Nnz && Subi[k] == p) ++k;
      }
      ptrsubi[Dimi] = k;

      return ptrsubi;
    }
  }
}
