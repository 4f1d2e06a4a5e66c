namespace evnerel.fusion
{
    using evnerel.fusion.Utils;
    /// <summary>
    /// This class represents an immutable real matrix.
    /// </summary>
    public abstract class Matrix
    {
        protected internal int Dimi;
        protected internal int Dimj;

        /// <summary>
        /// Return the number of non-zeros. For a sparse matrix this is the number of stored values. For a dense matrix this is Dimi * Dimj.
        /// </summary>
        /// <returns>Number of non-zeros.</returns>
        public abstract long NumNonzeros();

        /// <summary>
        /// Returns the transposed of this matrix.
        /// </summary>
        /// <returns>Transposed matrix.</returns>
        public abstract Matrix Transpose();

        /// <summary>
        /// Extracts all non-zeros from a matrix as three arrays subi, subj and val, respectively.
        /// </summary>
        /// <param name="subi">Row index of each element.</param>
        /// <param name="subj">Column index of each element.</param>
        /// <param name="val">Value of each element.</param>
        public abstract void GetDataAsTriplets(int[] subi, int[] subj, double[] val);

        /// <summary>
        /// Extracts all non-zeros from a matrix and returns them ordered as column values stored in a single array or i = 0 ... numRows - 1, j = 0 ... numColumns - 1.
        /// </summary>
        public abstract double[] GetDataAsArray();

        /// <summary>
        ///  Returns true if the matrix as a sparse matrix, but this may not actually reduce the memory usage.
        /// </summary>
        public abstract bool IsSparse();

        /// <summary>
        /// Get element i,j of this matrix.
        /// </summary>
        /// <param name="i">first index.</param>
        /// <param name="j">second index.</param>
        public abstract double Get(int i, int j);

        protected internal Matrix(int di, int dj)
        {
            Dimi = di;
            Dimj = dj;
        }

        /// <summary>
        /// Returns the number of rows of the matrix.
        /// </summary>
        public virtual int NumRows()
        {
            return Dimi;
        }

        /// <summary>
        /// Returns the number of columns of the matrix.
        /// </summary>
        public virtual int NumColumns()
        {
            return Dimj;
        }

        /// <summary>
        /// Returns a sparse matrix defined by triplets of the non-zeros. Indexes are zero-based.
        /// </summary>
        /// <param name="nrow">Number of rows.</param>
        /// <param name="ncol">Number of columns.</param>
        /// <param name="subi">Row indices of non-zeros.</param>
        /// <param name="subj">Column indices of non-zeros.</param>
        /// <param name="val">Values of non-zeros.</param>
        /// <returns>A sparse matrix.</returns>
        public static Matrix Sparse(int nrow, int ncol, int[] subi, int[] subj, double[] val)
        {
            // Null arrays count as empty, so all-null input gives a matrix with no stored entries.
            int[] subi_ = subi != null ? subi : new int[0],
                  subj_ = subj != null ? subj : new int[0];
            double[] val_ = val != null ? val : new double[0];

            // All three arrays must have the same length; entries are stored as given, with no
            // bounds or duplicate checks here.
            long size = subi_.LongLength;
            if (subj_.LongLength != size || val_.LongLength != size)
                throw new SparseFormatError("Arrays defining sparse data have different lengths");

            return new SparseMatrix(nrow, ncol, subi_, subj_, val_, size);
        }

        /// <summary>
        /// Returns a sparse matrix defined by triplets of the non-zeros. Indexes are zero-based.
        /// </summary>
        /// <param name="subi">Row indices of non-zeros.</param>
        /// <param name="subj">Column indices of non-zeros.</param>
        /// <param name="val">Values of non-zeros.</param>
        /// <returns>A sparse matrix.</returns>
        public static Matrix Sparse(int[] subi, int[] subj, double[] val)
        {
            // Dimensions are the largest indices seen plus one, so an entry at row 2 gives
            // nrow 3.
            int nrow = 0, ncol = 0;
            // The scan covers only the shortest array; the later call still throws if lengths
            // differ.
            int bound = subi.Length;
            if (bound > subj.Length) bound = subj.Length;
            if (bound > val.Length) bound = val.Length;

            for (int i = 0; i < bound; i++)
            {
                if (nrow < subi[i] + 1) nrow = subi[i] + 1;
                if (ncol < subj[i] + 1) ncol = subj[i] + 1;
            }
            return Sparse(nrow, ncol, subi, subj, val);
        }

        /// <summary>
        /// Returns a sparse matrix defined by triplets of the non-zeros. Indexes are zero-based.
        /// </summary>
        /// <param name="subi">Row indices of non-zeros.</param>
        /// <param name="subj">Column indices of non-zeros.</param>
        /// <param name="val">Values of non-zeros.</param>
        /// <returns>A sparse matrix.</returns>
        public static Matrix Sparse(int[] subi, int[] subj, double val)
        {
            int nrow = 0, ncol = 0;

            int bound = subi.Length;
            if (bound > subj.Length) bound = subj.Length;

            for (int i = 0; i < bound; i++)
            {
                if (nrow < subi[i] + 1) nrow = subi[i] + 1;
                if (ncol < subj[i] + 1) ncol = subj[i] + 1;
            }
            return Sparse(nrow, ncol, subi, subj, val);
        }

        /// <summary>
        /// Returns a sparse matrix defined by triplets of the non-zeros. Indexes are zero-based.
        /// </summary>
        /// <param name="nrow">Number of rows.</param>
        /// <param name="ncol">Number of columns.</param>
        /// <param name="subi">Row indices of non-zeros.</param>
        /// <param name="subj">Column indices of non-zeros.</param>
        /// <param name="val">Values of non-zeros (all being the same).</param>
        /// <returns>A sparse matrix.</returns>
        public static Matrix Sparse(int nrow, int ncol, int[] subi, int[] subj, double val)
        {
            // The length of subi is used first, otherwise subj; with both null the matrix is
            // empty.
            int size = 0;
            if (subi != null) size = subi.Length;
            else if (subj != null) size = subj.Length;

            return Sparse(nrow, ncol, subi, subj, Utils.Tools.Makevector(val, size));
        }

        /// <summary>
        /// Construct an empty sparse matrix.
        /// </summary>
        /// <param name="nrow">Number of rows.</param>
        /// <param name="ncol">Number of columns.</param>
        /// <returns>A sparse matrix with all elements zero.</returns>
        public static Matrix Sparse(int nrow, int ncol)
        {
            return new SparseMatrix(nrow, ncol, null, null, null, 0);
        }

        /// <summary>
        /// Converts a matrix stored as an array of rows to a sparse matrix.
        /// </summary>
        /// <param name="data">Matrix.</param>
        /// <returns>A sparse matrix.</returns>
        public static Matrix Sparse(double[][] data)
        {
            // Assumes a non-empty array whose rows are at least data[0].Length long; every element
            // is stored, zeros included.
            int nrow = data.Length;
            int ncol = data[0].Length;

            // nrow * ncol is done in int before widening.
            long size = nrow * ncol;

            int[] subi = new int[size], subj = new int[size];
            double[] val = new double[size];
            int kk = 0;

            for (int i = 0; i < nrow; i++)
            {
                Utils.Tools.Arraycopy(data[i], 0, val, kk, ncol);
                for (int j = 0; j < ncol; j++)
                {
                    subi[kk + j] = i;
                    subj[kk + j] = j;
                }
                kk += ncol;
            }
            return new SparseMatrix(nrow, ncol, subi, subj, val);
        }

        /// <summary>
        /// Converts a block matrix stored as an array of arrays of matrices to a sparse matrix.
        /// The block sizes must match each other.
        /// </summary>
        /// <param name="blocks">Blocks.</param>
        /// <returns>A sparse matrix consisting of the blocks.</returns>
        public static Matrix Sparse(Matrix[][] blocks)
        {
            // Block rows and columns take their sizes from the first non-null block in each; an
            // all-null block row or column has size 0.
            int blocksi = blocks.Length, blocksj = blocks[0].Length;
            int[] browdims = new int[blocksi], bcoldims = new int[blocksj];

            long nnz = 0;
            int blocksij = 0;
            for (int i = 0; i < blocksi; i++)
                for (int j = 0; j < blocksj; j++)
                {

                    Matrix Bij = blocks[i][j];
                    if (Bij != null)
                    {
                        // A block dimension of 0 counts as "not yet set", so zero-width blocks
                        // never fix the size.
                        if (bcoldims[j] == 0) bcoldims[j] = Bij.Dimj;
                        else if (bcoldims[j] != Bij.Dimj) throw new SparseFormatError("Sparse matrix construction blocks are not aligned");

                        if (browdims[i] == 0) browdims[i] = Bij.Dimi;
                        else if (browdims[i] != Bij.Dimi) throw new SparseFormatError("Sparse matrix construction blocks are not aligned");

                        nnz += Bij.NumNonzeros();
                    }
                    blocksij++;
                }

            // Output is filled row by row across the whole matrix, so entries come out row-major
            // regardless of block order.
            double[] val = new double[nnz];
            int[] subi = new int[nnz], subj = new int[nnz];

            int up = 0, right = 0;
            for (int i = 0; i < blocksi; i++)
            {
                int[] rowidx = new int[blocksj];
                // rowidx[j] is a cursor into block j; it moves forward one block row at a time.
                for (int ri = 0; ri < browdims[i]; ri++)
                {
                    int dr = 0;
                    for (int j = 0; j < blocksj; j++)
                    {
                        Matrix Bij = blocks[i][j];
                        if (Bij != null)
                        {
                            if (Bij is DenseMatrix)
                            {
                                DenseMatrix DB = (DenseMatrix)Bij;
                                // copy entire row
                                int rowelm = rowidx[j];
                                for (int tj = 0; tj < DB.Dimj; tj++)
                                {
                                    val[up] = DB.Data[rowelm];
                                    subi[up] = right + ri;
                                    subj[up] = dr + tj;
                                    rowelm++;
                                    up++;
                                }
                                rowidx[j] = rowelm;
                            }
                            else if (Bij is SparseMatrix)
                            {
                                SparseMatrix SB = (SparseMatrix)Bij;
                                int coord = rowidx[j];
                                // Assumes sparse blocks keep their triplets sorted by row;
                                // unsorted entries stop the cursor early and are dropped.
                                while (coord < SB.Nnz && SB.Subi[coord] == ri)
                                {
                                    val[up] = SB.Val[coord];
                                    subj[up] = SB.Subj[coord] + dr;
                                    subi[up] = right + ri;
                                    up++;
                                    coord++;
                                }
                                rowidx[j] = coord;
                            }
                            else
                            {
                                throw new MatrixError("Unknown matrix type.");
                            }
                        }
                        // Null blocks still move the column offset by the width of their block
                        // column.
                        dr += bcoldims[j];
                    }
                }
                right += browdims[i];
            }

            int M = 0, N = 0;
            for (int i = 0; i < blocksi; i++) M += browdims[i];
            for (int i = 0; i < blocksj; i++) N += bcoldims[i];
            return new SparseMatrix(M, N, subi, subj, val);

        }

        /// <summary>
        /// Returns a sparse matrix with the same content as another matrix.
        /// </summary>
        /// <param name="v_">Matrix.</param>
        /// <returns>A sparse matrix.</returns>
        public static Matrix Sparse(Matrix v_)
        {
            if (v_ is DenseMatrix)
            {
                DenseMatrix v = (DenseMatrix)v_;
                int nz = 0;
                // Every dense element becomes a triplet, so zeros are stored explicitly.
                long nnz = v.Dimi * v.Dimj;
                int[] subi = new int[nnz], subj = new int[nnz];
                for (int i = 0; i < v.Dimi; i++)
                    for (int j = 0; j < v.Dimj; j++)
                    {
                        subi[nz] = i;
                        subj[nz] = j;
                        nz++;
                    }

                double[] val = Utils.Tools.Arraycopy(v.Data);
                return new SparseMatrix(v.Dimi, v.Dimj, subi, subj, val);
            }
            else if (v_ is SparseMatrix)
            {
                SparseMatrix v = (SparseMatrix)v_;

                if (v.Nnz > 0)
                {
                    // Clones the arrays so the result shares no storage with the source.
                    int[] subi = (int[])v.Subi.Clone();
                    int[] subj = (int[])v.Subj.Clone();
                    double[] val = (double[])v.Val.Clone();

                    return new SparseMatrix(v.Dimi, v.Dimj, subi, subj, val);
                }
                else return new SparseMatrix(v.Dimi, v.Dimj, null, null, null, 0);
            }
            else
            {
                throw new MatrixError("Unknown matrix type.");
            }
        }

        /// <summary>
        /// Returns a matrix with data d on the main diagonal and zeros elsewhere.
        /// </summary>
        /// <param name="d">Diagonal elements.</param>
        /// <returns>A matrix.</returns>
        public static Matrix Diag(double[] d)
        {
            return Diag(d, 0);
        }

        /// <summary>
        /// Returns matrix with the elements of the argument array in the k'th diagonal and zeros elsewhere. 
        /// If k is zero the diagonal is the main diagonal. If k is less than zero the diagonal is the k'th 
        /// lower diagonal, while if k is greater than zero, the diagonal is the k'th upper diagonal.
        /// </summary>
        /// <param name="d">Diagonal elements.</param>
        /// <param name="k">Diagonal where the elements should be placed.</param>
        /// <returns>The resulting matrix.</returns>
        public static Matrix Diag(double[] d, int k)
        {
            // For k >= 0, row i maps to column i+k; the matrix is d.Length+k square, so all
            // columns fit.
            if (k >= 0)
            {
                int[] subi = Utils.Tools.Range(0, d.Length);
                int[] subj = Utils.Tools.Range(k, d.Length + k);
                return new SparseMatrix(d.Length + k, d.Length + k, subi, subj, d);
            }
            else
            {
                // For k < 0, rows start at -k and the matrix is d.Length-k square.
                int[] subi = Utils.Tools.Range(-k, d.Length - k);
                int[] subj = Utils.Tools.Range(0, d.Length);
                return new SparseMatrix(d.Length - k, d.Length - k, subi, subj, d);

            }
        }

        /// <summary>
        /// Returns a matrix with the given data in its anti-diagonal.
        /// </summary>
        /// <param name="d">Elements in the anti-diagonal.</param>
        /// <returns>The resulting matrix.</returns>
        public static Matrix Antidiag(double[] d)
        {
            return Antidiag(d, 0);
        }

        /// <summary>
        /// <para>Returns a matrix with the given data in its k'th anti-diagonal.</para>
        /// <para>If k is zero the anti-diagonal is the main diagonal. If k is less than 
        /// zero the anti-diagonal is the k'th lower anti-diagonal, while if k is greater 
        /// than zero, the anti-diagonal is the k'th upper anti-diagonal.</para>
        /// </summary>
        /// <param name="d">Elements.</param>
        /// <param name="k">Index of the diagonal.</param>
        public static Matrix Antidiag(double[] d, int k)
        {
            if (k >= 0)
            {
                int[] subi = Utils.Tools.Range(0, d.Length);
                // Columns count down from d.Length-1, k columns left of the main anti-diagonal.
                int[] subj = Utils.Tools.Range(d.Length - 1, -1);
                return new SparseMatrix(d.Length + k, d.Length + k, subi, subj, d);
            }
            else
            {
                int[] subi = Utils.Tools.Range(-k, d.Length - k);
                int[] subj = Utils.Tools.Range(d.Length - k - 1, -k - 1);
                return new SparseMatrix(d.Length - k, d.Length - k, subi, subj, d);

            }
        }


        /// <summary>
        /// <para>Returns a n-dimensional square identity matrix: m[i,j] = 1 if i = j, and m[i,j] = 0 otherwise.</para>
        /// </summary>
        /// <param name="n">Dimension of the matrix.</param>
        /// <param name="val">Value to place in the diagonal.</param>
        public static Matrix Diag(int n, double val)
        {
            return Diag(Utils.Tools.Makevector(val, n), 0);
        }

        /// <summary>
        /// <para>Returns a n-dimensional square matrix with value val in the k'th diagonal.</para>
        /// <para>If k is zero the diagonal is the main diagonal. If k is less than zero the diagonal is the k'th 
        /// lower diagonal, while if k is greater than zero, the diagonal is the 
        /// k'th upper diagonal.</para>
        /// </summary>
        /// <param name="n">Dimension of the matrix.</param>
        /// <param name="val">Elements to place in the diagonal.</param>
        /// <param name="k">Diagonal where should be placed the elements.</param>
        public static Matrix Diag(int n, double val, int k)
        {
            // A k outside (-n, n) has an empty diagonal, so an all-zero sparse matrix is returned.
            if (k < n && k >= 0)
                return Diag(Utils.Tools.Makevector(val, n - k), k);
            else if (k > -n && k < 0)
                return Diag(Utils.Tools.Makevector(val, n + k), k);
            else
                return Sparse(n, n);
        }

        /// <summary>
        /// <para>Variant with main-anti-diagonal.</para>
        /// </summary>
        public static Matrix Antidiag(int n, double val)
        {
            return Antidiag(Utils.Tools.Makevector(val, n), 0);
        }

        /// <summary>
        /// <para>Variant with k'th anti-diagonal.</para>
        /// </summary>
        public static Matrix Antidiag(int n, double val, int k)
        {
            if (k < n && k >= 0)
                return Antidiag(Utils.Tools.Makevector(val, n - k), k);
            else if (k > -n && k < 0)
                return Antidiag(Utils.Tools.Makevector(val, n + k), k);
            else
                return Sparse(n, n);
        }

        /// <summary>
        /// <para>Blockwise diagonal matrix constructor <![CDATA[B = diag(m_1,m_2, ... ,m_n)]]>.</para>
        /// </summary>
        /// <param name="md">Array of matrices to place in the diagonal.</param>
        public static Matrix Diag(Matrix[] md)
        {
            long nnz = 0;
            int dimi = 0, dimj = 0, n = md.Length;
            // Sizes add up along both axes; blocks need not be square.
            for (int i = 0; i < md.Length; i++)
            {
                dimi += md[i].Dimi;
                dimj += md[i].Dimj;
                nnz += md[i].NumNonzeros();
            }

            int[] subi = new int[nnz], subj = new int[nnz];
            double[] val = new double[nnz];

            int nardi = 0, nardj = 0;
            long locidx = 0;
            for (int k = 0; k < md.Length; k++)
            {
                long nnzk = md[k].NumNonzeros();
                int[] subik = new int[nnzk], subjk = new int[nnzk];
                double[] valk = new double[nnzk];
                md[k].GetDataAsTriplets(subik, subjk, valk);

                Utils.Tools.Arraycopy(valk, 0L, val, locidx, nnzk);
                for (long i = 0; i < nnzk; i++)
                {
                    // Each block's triplets move by the rows and columns of all earlier blocks.
                    subi[locidx + i] = subik[i] + nardi;
                    subj[locidx + i] = subjk[i] + nardj;
                }

                locidx += nnzk;
                nardi += md[k].Dimi;
                nardj += md[k].Dimj;
            }

            return new SparseMatrix(dimi, dimj, subi, subj, val);
        }

        /// <summary>
        /// <para>Blockwise diagonal matrix constructor <![CDATA[B = diag(m,m, ... ,m)]]> with n entries on the diagonal.</para>
        /// </summary>
        /// <param name="num">Number of matrices in the diagonal.</param>
        public static Matrix Diag(int num, Matrix mv)
        {
            Matrix[] md = new Matrix[num];
            // Every slot holds the same matrix instance.
            for (int i = num; i-- > 0; )
                md[i] = mv;
            return Diag(md);
        }

        /// <summary>
        /// <para>Switch dimensions of sparse matrices.</para>
        /// </summary>
        protected internal virtual void SwitchDims()
        {
            // Only the dimensions are swapped; stored entries are left as they are.
            int tmp = Dimi; Dimi = Dimj; Dimj = tmp;
        }

    }
}
