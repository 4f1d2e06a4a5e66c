/*
 * Holds a real matrix row by row in one flat double array, with element (i,j) at index i*Dimj+j.
 * The constructors fill that array from a constant, an array of rows, a flat array or another
 * dense or sparse matrix. Every position counts as a non-zero, so Nnz is always Dimi*Dimj. Triplet
 * extraction, Transpose and ToString all walk the array in the same row-major order.
 */
namespace evnerel.fusion
{
    using evnerel.fusion.Utils;

    /// <summary>
    /// This class represents a dense matrix stored row by row in a single array.
    /// </summary>
    public class DenseMatrix : Matrix
    {
        /// <summary>
        /// Row-major storage of length Dimi*Dimj; in a 2x3 matrix, element (1,2) sits at index
        /// 1*3+2 = 5.
        /// </summary>
        protected internal double[] Data;
        /// <summary>
        /// Each constructor sets this to Dimi*Dimj, zeros included, and GetDataAsTriplets checks
        /// its output array lengths against it.
        /// </summary>
        protected internal long Nnz;

        public DenseMatrix(int dimi_, int dimj_, double value_)
            : base(dimi_, dimj_)
        {
            Data = new double[dimi_ * dimj_];
            // The test i-- > 0 checks first and then decrements, so the body sees indices n-1 down
            // to 0.
            for (int i = dimi_ * dimj_; i-- > 0; )
                Data[i] = value_;
            Nnz = dimi_ * dimj_;
        }

        public DenseMatrix(double[][] d)
            : base(d.Length, d[0].Length)
        {
            // The column count comes from d[0], and each row then contributes its first Dimj
            // values at offset pos.
            Data = new double[Dimi * Dimj];
            int pos = 0;
            for (int i = 0; i < d.Length; i++)
            {
                Utils.Tools.Arraycopy(d[i], 0, Data, pos, Dimj);
                pos += Dimj;
            }
            Nnz = Dimi * Dimj;
        }

        public DenseMatrix(Matrix m_)
            : base(m_.Dimi, m_.Dimj)
        {
            if (m_ is DenseMatrix)
            {
                DenseMatrix m = (DenseMatrix)m_;
                this.Data = Utils.Tools.Arraycopy(m.Data);
            }
            else if (m_ is SparseMatrix)
            {
                SparseMatrix m = (SparseMatrix)m_;
                // Sparse entries are scattered into a zeroed array, and positions with no stored
                // entry stay 0; when two stored entries share (i,j), the later one overwrites the
                // earlier.
                this.Data = Utils.Tools.Zeros(m.Dimi * m.Dimj);
                for (long idx = 0; idx < m.Nnz; idx++)
                    Data[m.Subi[idx] * Dimj + m.Subj[idx]] = m.Val[idx];
            }
            else
            {
                // Only dense and sparse sources are supported.
                throw new MatrixError("Unknown matrix type.");
            }
            this.Nnz = Dimi * Dimj;
        }

        public DenseMatrix(int dimi_, int dimj_, double[] cof)
            : base(dimi_, dimj_)
        {
            Nnz = dimi_ * dimj_;
            Data = new double[dimi_ * dimj_];
            // The first dimi_*dimj_ values of cof are read in row-major order.
            Utils.Tools.Arraycopy(cof, 0, this.Data, 0, dimi_ * dimj_);
        }

        public override long NumNonzeros()
        {
            return Dimi * Dimj;
        }

        public override double Get(int i, int j)
        {
            return Data[i * Dimj + j];
        }

        public override void GetDataAsTriplets(int[] subi, int[] subj, double[] cof)
        {
            // Values are copied straight from Data and indices are generated row by row, so entry
            // k holds (k / Dimj, k % Dimj), matching the storage order.
            if (subi.Length < Nnz || subj.Length < Nnz || cof.Length < Nnz)
                throw new LengthError("Output arrays are not long enough.");

            Utils.Tools.Arraycopy(Data, 0, cof, 0, Data.Length);
            int idx = 0;
            for (int i = 0; i < Dimi; ++i)
                for (int j = 0; j < Dimj; ++j)
                {
                    subi[idx] = i;
                    subj[idx] = j;
                    idx++;
                }
        }

        public override double[] GetDataAsArray()
        {
            return Utils.Tools.Arraycopy(Data);
        }

        public override bool IsSparse()
        {
            return false;
        }

        public override Matrix Transpose()
        {
            double[] at = new double[Dimi * Dimj];
            int elm = 0;
            // The result is Dimj x Dimi with rows of length Dimi, so (i,j) goes to index j*Dimi+i,
            // reached by starting at i and stepping by Dimi; in a 2x3 matrix, (0,2) at elm 2 lands
            // at at[0+2*2] = at[4].
            int ati = Dimi;
            for (int i = 0; i < Dimi; ++i)
            {
                int atidx = i;
                for (int j = 0; j < Dimj; ++j)
                {
                    at[atidx] = Data[elm];
                    atidx += ati;
                    ++elm;
                }
            }
            // The flat-array constructor copies at into the new matrix's own storage.
            return new DenseMatrix(Dimj, Dimi, at);
        }

        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.A("DenseMatrix(");
            buf.A(Dimi).A(",").A(Dimj).A(": ");

            int elm = 0;
            for (int i = 0; i < Dimi; i++)
            {
                if (i > 0) buf.A(",");
                buf.A("[ ");
                // The first element of each row is written without a leading comma, giving text
                // such as DenseMatrix(2,3: [ a,b,c ],[ d,e,f ]).
                buf.A(Data[elm]); elm++;
                for (int j = 1; j < Dimj; j++) { buf.A(",").A(Data[elm]); elm++; }
                buf.A(" ]");
            }
            buf.A(")");
            return buf.ToString();
        }
    }
}
