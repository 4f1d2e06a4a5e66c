/*
 * Stacks several constraints of matching shape into one constraint along a stacking dimension, and
 * passes value queries and row additions on to the member that owns each position. The constructor
 * checks shapes through Compute_shape, keeps the members in Cons and builds Consb. Consb is a
 * running sum of member extents along Stackdim that marks where each member starts. Level_values,
 * Dual_values and Add_l each split a global index into per-dimension coordinates and scan Consb to
 * find the owning member. They then subtract that member's start and relinearise the coordinates
 * in the member's own shape before delegating.
 */
using evnerel;
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
	public class CompoundConstraint : Constraint
	{
		/// <summary>
		/// Members in stacking order; member c covers the positions from Consb[c] up to, but not
		/// including, Consb[c+1] along Stackdim.
		/// </summary>
		private Constraint[] Cons;
		/// <summary>
		/// Boundaries along the stacking dimension, one more entry than the member count. For
		/// members with extents 2 and 3, Consb is {0, 2, 5}, so coordinate 3 belongs to member 1 at
		/// local coordinate 1.
		/// </summary>
		private int[] Consb;
		/// <summary>
		/// Dimension along which the members are stacked; the constructor sets it to 0.
		/// </summary>
		private int Stackdim;

		/// <summary>
		/// The base call evaluates Model_from_con and Compute_shape before this body runs. So an
		/// empty array fails on c[0], and any empty or mismatched member raises DimensionError
		/// before any field is set.
		/// </summary>
		public CompoundConstraint(Constraint[] c) : base(Model_from_con(c), Compute_shape(c, 0))
		{
			int dim = 0;
			int numrows = 0;
			int stackdim = 0;
			// Counts members with at least one element. A scalar member adds one position along
			// the stack; a larger member adds its extent along dimension 0.
			int i; for (i = 0; i < c.Length; i++)
			{
				if (c[i].Shape.Size == 1)
				{
					numrows = numrows + 1;
					stackdim = stackdim + 1;
				}
				else
					if (c[i].Shape.Size > 1)
					{
						numrows = numrows + 1;
						stackdim = stackdim + c[i].Shape.Dim(dim);
					}
			}

			{
				Cons = new Constraint[numrows];
				Consb = new int[numrows + 1];
				Consb[0] = (0);
				Stackdim = (dim);

				// Compute_shape has already rejected empty members, so every member passes this
				// test and j keeps pace with i.
				int j = 0;
				for (i = 0; i < c.Length; i++)
					if (c[i].Shape.Size > 0)
					{
						Cons[j] = c[i]; j++;
						if (c[i].Shape.Size == 1)
							Consb[i + 1] = Consb[i] + 1;
						else
							Consb[i + 1] = Consb[i] + c[i].Shape.Dim(dim);
					}
			}
		}
		/// <summary>
		/// Takes the model of the first member; the other members' models are not compared with it.
		/// </summary>
		private static Model Model_from_con(Constraint[] c)
		{
			return c[0].Model;
		}
		/// <summary>
		/// Counts constraints, where a compound member counts as the number of members it holds,
		/// one level deep.
		/// </summary>
		private static int Count_numcon(Constraint[] c)
		{
			int n = 0;
			for (int i = 0; i < c.Length; i++)
			{
				Constraint con = c[i];
				if (con is CompoundConstraint)
				{
					CompoundConstraint ccon = (CompoundConstraint)con;
					n += ccon.Cons.Length;
				}
				else
					n++;
			}
			return n;
		}
		/// <summary>
		/// Every member must have the same number of dimensions and the same extent in each
		/// dimension except dim. The result takes the first member's extents with dim replaced by
		/// the sum along dim; for example, shapes (2,4) and (3,4) stacked on dimension 0 give
		/// (5,4).
		/// </summary>
		private static Set Compute_shape(Constraint[] v, int dim)
		{
			Set shape0 = v[0].Shape;
			int dimlen = 0;

			for (int i = 0, ie = v.Length; i < ie; ++i)
				if (v[i].Shape.Size > 0)
				{
					if (v[i].Shape.Nd != shape0.Nd)
						throw new DimensionError("Mismatching variable shape");
					for (int k = 0; k < shape0.Nd; ++k)
						if (k != dim && shape0.Dim(k) != v[i].Shape.Dim(k))
							throw new DimensionError("Mismatching variable shape");

					dimlen += v[i].Shape.Dim(dim);
				}
				else
					throw new DimensionError("Empty element in compound variable");

			if (shape0.Nd == 1)
			{
				return new IntSet(dimlen);
			}
			else
			{
				int[] finaldims = new int[shape0.Nd];
				for (int i = 0; i < shape0.Nd; ++i)
					finaldims[i] = shape0.Dim(i);
				finaldims[dim] = dimlen;

				return new NDSet(finaldims);
			}
		}

		public override Constraint Slice(int first, int last)
		{
			throw new UnimplementedError("Compound constraints cannot be sliced");
		}

		public override Constraint Slice(int[] first, int[] last)
		{
			throw new UnimplementedError("Compound constraints cannot be sliced");
		}

		protected internal virtual void Add(long[] eptrb, int[] esubj, double[] ecof, double[] ebfix, int firstrow, int[] tgtidxs, int num)
		{
			throw new UnimplementedError("Functionality not implemented yet.");
		}

		/// <summary>
		/// For each flat index in idxs, writes the owning member's level value to target[offset +
		/// p].
		/// </summary>
		protected internal override void Level_values(long[] idxs, int offset, double[] target)
		{
			long[] idx1 = new long[1];
			int[] multi = new int[Shape.Nd];

			for (int p = 0; p < idxs.Length; ++p)
			{
				long key = idxs[p];

				// Peels off coordinates from the outermost dimension inward using this shape's
				// strides; with shape (5,4), index 13 gives (3,1).
				for (int q = 0; q < Shape.Nd; q++)
				{
					multi[q] = (int)(key / Shape.Stride(q));
					key -= multi[q] * Shape.Stride(q);
				}
				int c = 0;
				// Linear scan of the boundaries; with Consb {0,2,5}, coordinate 3 stops at c = 1
				// and becomes local coordinate 1.
				while (multi[Stackdim] >= Consb[c + 1])
					c++;
				multi[Stackdim] -= Consb[c];

				// Each member gets a one-element index array, so each member call writes exactly
				// one value.
				idx1[0] = Cons[c].Shape.Linearidx(multi);
				Cons[c].Level_values(idx1, offset + p, target);
			}
		}


		/// <summary>
		/// Visits the block of nsize positions that begins at start, stepping by the given strides
		/// in row-major order, and writes the t-th value to target[offset + t]. cidx[0] holds the
		/// current flat index, and the higher cidx entries hold the start of each enclosing run.
		/// </summary>
		protected internal override void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target)
		{
			int snd = strides.Length;
			int n = nsize[0]; for (int d = 1; d < nsize.Length; ++d) n *= nsize[d];
			long[] cidx = new long[nsize.Length];
			for (int p = 0; p < nsize.Length; ++p) cidx[p] = start;
			int[] cdim = new int[nsize.Length];

			int[] multi = new int[Shape.Nd];
			// Row-major strides rebuilt from this shape's extents, with 1 for the last dimension;
			// shape (5,4) gives {4,1}.
			long[] strds = new long[Shape.Nd]; strds[Shape.Nd - 1] = 1;
			for (int p = 1; p < Shape.Nd; ++p) strds[Shape.Nd - p - 1] = strds[Shape.Nd - p] * Shape.Dim(Shape.Nd - p);
			long[] idx1 = new long[1];

			for (int t = 0; t < n; ++t)
			{
				long key = cidx[0];

				for (int nd = Shape.Nd, p = 0; p < nd; p++)
				{
					multi[p] = (int)(key / strds[p]);
					key -= multi[p] * strds[p];
				}

				int c = 0;
				while (multi[Stackdim] >= Consb[c + 1])
					c++;
				multi[Stackdim] -= Consb[c];
				idx1[0] = Cons[c].Shape.Linearidx(multi);
				Cons[c].Level_values(idx1, offset + t, target);

				// Moves the slice counters on like an odometer: counter j runs over dimension
				// snd-1-j, the innermost steps by the last stride, and when a counter wraps the next
				// one is raised by its stride and the lower start positions are reset from it.
				cdim[0]++;
				cidx[0] += strides[snd - 1];
				int j;
				for (j = 0; j < snd - 1 && cdim[j] == nsize[snd - 1 - j]; j++)
				{
					cdim[j] = 0;
					cdim[j + 1]++;
					cidx[j + 1] += strides[snd - j - 2];
				}
				for (int p = j; p > 0; --p) cidx[p - 1] = cidx[j];
			}
		}

		/// <summary>
		/// Same index split and member lookup as Level_values, passing each position to the
		/// member's Dual_values.
		/// </summary>
		protected internal override void Dual_values(long[] idxs, int offset, double[] target)
		{
			long[] idx1 = new long[1];
			int[] multi = new int[Shape.Nd];

			for (int p = 0; p < idxs.Length; ++p)
			{
				long key = idxs[p];

				for (int q = 0; q < Shape.Nd; q++)
				{
					multi[q] = (int)(key / Shape.Stride(q));
					key -= multi[q] * Shape.Stride(q);
				}
				int c = 0;
				while (multi[Stackdim] >= Consb[c + 1])
					c++;
				multi[Stackdim] -= Consb[c];

				idx1[0] = Cons[c].Shape.Linearidx(multi);
				Cons[c].Dual_values(idx1, offset + p, target);
			}
		}

		/// <summary>
		/// Same strided walk as the strided Level_values, reading dual values instead.
		/// </summary>
		protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
		{
			int snd = strides.Length;
			int n = nsize[0]; for (int d = 1; d < nsize.Length; ++d) n *= nsize[d];
			long[] cidx = new long[nsize.Length];
			for (int p = 0; p < nsize.Length; ++p) cidx[p] = start;
			int[] cdim = new int[nsize.Length];

			int[] multi = new int[Shape.Nd];
			long[] strds = new long[Shape.Nd]; strds[Shape.Nd - 1] = 1;
			for (int p = 1; p < Shape.Nd; ++p) strds[Shape.Nd - p - 1] = strds[Shape.Nd - p] * Shape.Dim(Shape.Nd - p);
			long[] idx1 = new long[1];

			for (int t = 0; t < n; ++t)
			{
				long key = cidx[0];

				for (int nd = Shape.Nd, p = 0; p < nd; p++)
				{
					multi[p] = (int)(key / strds[p]);
					key -= multi[p] * strds[p];
				}

				int c = 0;
				while (multi[Stackdim] >= Consb[c + 1])
					c++;
				multi[Stackdim] -= Consb[c];
				idx1[0] = Cons[c].Shape.Linearidx(multi);
				Cons[c].Dual_values(idx1, offset + t, target);

				cdim[0]++;
				cidx[0] += strides[snd - 1];
				int j;
				for (j = 0; j < snd - 1 && cdim[j] == nsize[snd - 1 - j]; j++)
				{
					cdim[j] = 0;
					cdim[j + 1]++;
					cidx[j + 1] += strides[snd - j - 2];
				}
				for (int p = j; p > 0; --p) cidx[p - 1] = cidx[j];
			}
		}

		/// <summary>
		/// Splits num rows among the members. The rows are given in CSR form starting at srcoffset,
		/// with global row indexes offset by subibase. They are reordered by stacking coordinate
		/// and repacked into fresh arrays with member-local row indexes, and each run of rows owned
		/// by one member is passed on in a single call.
		/// </summary>
		protected internal override void Add_l(long[] subi, long[] ptrb, int[] subj, int[] subk, int[] subl, double[] cof, double[] bfix, long subibase, int srcoffset, int num)
		{
			long[] _subi = new long[num];
			for (int j = 0; j < num; ++j) _subi[j] = subi[srcoffset + j] - subibase;
			long[] p = new long[num];
			for (int j = 0; j < num; ++j) p[j] = j;
			long[] keys = new long[num];
			// The sort key is the row's coordinate along the stacking dimension, so rows of the
			// same member sit next to each other after sorting.
			for (int j = 0; j < num; ++j) keys[j] = Shape.Idxtokey(subi[srcoffset + j] - subibase)[Stackdim];
			CommonTools.ArgQsort(p, keys, _subi, 0, num);
			int[] offsets = new int[num];
			// Requires num of at least 1, because p[0] is read first. After the sort, keys[p[i]]
			// is nondecreasing, so the boundary scan only ever moves forward.
			int c = 0;
			while (keys[p[0]] >= Consb[c + 1])
				++c;
			offsets[0] = c;
			for (int i = 1; i < num; ++i)
			{
				while (keys[p[i]] >= Consb[c + 1])
					++c;
				offsets[i] = c;
			}

			long[] cisubi = new long[num];
			long[] cptrb = new long[num + 1];
			// Total nonzeros of the given rows: the ptrb value one past the last row minus the
			// value at the first row.
			long cnum = ptrb[srcoffset + num] - ptrb[srcoffset];
			int[] cisubj = new int[cnum];
			int[] cisubk = new int[cnum];
			int[] cisubl = new int[cnum];
			double[] ccof = new double[cnum];
			double[] cbfix = null;
			if (bfix != null) cbfix = new double[num];
			cptrb[0] = (0);
			for (int j = 0; j < num; ++j)
			{
				int off = offsets[j];
				// A scalar member has only row 0. Otherwise the stacking coordinate is shifted
				// back by the member's start and relinearised in the member's shape.
				if (Cons[off].Shape.Size == 1)
				{
					cisubi[j] = (0);
				}
				else
				{
					int[] _multisubi = Shape.Idxtokey(_subi[p[j]]);
					_multisubi[Stackdim] -= Consb[off];
					cisubi[j] = Cons[off].Shape.Linearidx(_multisubi);
				}
				// Copies row p[j]'s nonzeros in sorted order, so cptrb becomes the prefix sum of
				// row lengths in the new order.
				long cl = ptrb[srcoffset + p[j] + 1] - ptrb[srcoffset + p[j]];
				cptrb[j + 1] = cptrb[j] + cl;
				Tools.Arraycopy(subj, ptrb[srcoffset + p[j]], cisubj, cptrb[j], cl);
				Tools.Arraycopy(subk, ptrb[srcoffset + p[j]], cisubk, cptrb[j], cl);
				Tools.Arraycopy(subl, ptrb[srcoffset + p[j]], cisubl, cptrb[j], cl);
				Tools.Arraycopy(cof, ptrb[srcoffset + p[j]], ccof, cptrb[j], cl);
			}
			if (bfix != null)
			{
				// The constants follow the same permutation as the rows.
				for (int j = 0; j < num; ++j)
					cbfix[j] = bfix[srcoffset + p[j]];
			}

			int k = 0;
			// Groups consecutive rows that share a member; offsets {0,0,1} gives one call for rows
			// 0 and 1 to member 0 and one for row 2 to member 1. Each call uses srcoffset k-1 into
			// the repacked arrays and subibase 0.
			while (k < num)
			{
				int off = offsets[k];
				int j;
				++k;
				for (j = k; j < num && offsets[j] == offsets[k - 1]; j++)
				{
				}
				Cons[off].Add_l(cisubi, cptrb, cisubj, cisubk, cisubl, ccof, cbfix, 0, k - 1, j - (k - 1));
				k = j;
			}
		}

		protected internal override void ToStringArray(long[] subi, long dstidx, string[] result)
		{
			throw new UnimplementedError("SliceConstraint.toStringArray() not implemented");
		}
	}
}
