/*
 * Index sets describe the shape of multi-dimensional data: a dimension count, a size per dimension
 * and a total element count. They map between flat row-major indices and per-dimension keys using
 * strides. IntSet is a one-dimensional range, NDSet a box of half-open ranges with precomputed
 * strides, and ProductSet an NDSet whose dimensions are concatenated from component sets and whose
 * indices are formatted by those components. The static Make overloads choose the subclass from
 * the argument types, and Compare and Realnd ignore dimensions of size one.
 */
namespace evnerel.fusion
{
    using Utils;

#pragma warning disable 1591

    public abstract class Set
    {

        /// <summary>
        /// Nd is the number of dimensions. Nd_p starts equal to it and fixes the key length that
        /// Idxtokey returns.
        /// </summary>
        public int Nd;
        protected internal int Nd_p;
        /// <summary>
        /// Total element count, which NDSet computes as the product of its extents.
        /// </summary>
        protected internal long Size;

        public abstract int Dim(int i);
        public abstract long Stride(int i);
        public abstract string Getname(long key);
        public abstract string Getname(int[] key);
        public abstract Set Slice(int first, int last);
        public abstract Set Slice(int[] first, int[] last);
        public abstract string IndexToString(long index);


        public Set(int nd_, long size_)
        {
            Nd = nd_;
            Nd_p = nd_;
            Size = size_;
        }

        public virtual bool Compare(Set other)
        {
            // Two sets match when they have the same size and the same number of dimensions larger
            // than one, and those larger dimensions agree in order; (1,3,4) and (3,1,4) match
            // because i skips the leading 1, 3 meets 3, j skips the 1, and 4 meets 4.
            if (Size != other.Size || Realnd() != other.Realnd())
            {
                return false;
            }
            int i = 0, j = 0;
            while (i < Nd && j < other.Nd)
            {
                if (this.Dim(i) == 1) i++;
                else if (other.Dim(j) == 1) j++;
                else
                {
                    if (this.Dim(i) != other.Dim(j))
                    {
                        return false;
                    }
                    else
                    {
                        i++;
                        j++;
                    }
                }
            }

            return true;
        }

        public virtual long GetSize()
        {
            return Size;
        }

        public virtual int Realnd()
        {
            // A one-dimensional set counts as 1 whatever its size; otherwise only extents above
            // one are counted, with a floor of 1, so (1,1) gives 1.
            if (Nd == 1) return 1;
            int rnd = 0;
            for (int i = 0; i < Nd; i++)
                if (Dim(i) > 1) rnd++;
            if (rnd == 0) rnd++;
            return rnd;
        }

        public static Set Make(string[] names)
        {
            return new StringSet(names);
        }
        public static Set Make(int sz)
        {
            return new IntSet(sz);
        }
        public static Set Make(int s1, int s2)
        {
            int[] sizes = { s1, s2 };
            return new NDSet(sizes);
        }
        public static Set Make(int s1, int s2, int s3)
        {
            int[] sizes = { s1, s2, s3 };
            return new NDSet(sizes);
        }
        public static Set Make(int[] sizes)
        {
            return new NDSet(sizes);
        }
        public static Set Make(Set s1, Set s2)
        {
            Set[] ss = { s1, s2 };
            return new ProductSet(ss);

        }
        public static Set Make(Set[] ss)
        {
            return new ProductSet(ss);

        }

        /// <summary>
        /// Each step divides by the stride and keeps the remainder; with strides (4,1), index 7
        /// becomes key (1,3).
        /// </summary>
        public virtual int[] Idxtokey(long idx)
        {
            int[] key = new int[Nd_p];
            for (int i = 0; i < Nd_p; i++)
            {
                key[i] = (int)(idx / Stride(i)); idx = idx % Stride(i);
            }
            return key;
        }

        protected internal virtual long Linearidx(int[] key)
        {
            // Row-major Horner evaluation of the key: key (1,3) in a 3x4 set gives 1*4+3 = 7, and
            // key[0] is used without reference to Dim(0).
            long rt = key[0];
            for (int i = 1; i < key.Length; i++)
                rt = rt * Dim(i) + key[i];
            return rt;
        }

        protected internal virtual long Linearidx(int key0, int key1)
        {
            return key0 * Dim(1) + key1;
        }

        protected internal virtual long Linearidx(int key0, int key1, int key2)
        {
            return (key0 * (Dim(1)) + key1) * Dim(2) + key2;
        }

        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            // Produces text such as Set(dimensions={3,4}).
            buf.A("Set(dimensions={").A(Dim(0));
            for (int i = 1; i < Nd; i++)
                buf.A(",").A(this.Dim(i));
            buf.A("})");

            return buf.ToString();
        }

    }

    /// <summary>
    /// A single-dimension set whose Dim(0) is its size; asking for any other dimension gives 1.
    /// </summary>
    public abstract class BaseSet : Set
    {
        public BaseSet(long size_)
            : base(1, size_)
        {
        }

        public override int Dim(int i)
        {
            if (i == 0) return (int)Size; else return 1;
        }
    }

    public class IntSet : BaseSet
    {
        /// <summary>
        /// Size is Last - First; Getidx accepts keys from First through Last inclusive and returns
        /// the offset from First.
        /// </summary>
        private int First;
        private int Last;

        public IntSet(int first_, int last_)
            : base(last_ - first_)
        {
            First = first_; Last = last_;
        }
        public IntSet(int length)
            : base(length)
        {
            First = 0; Last = length;
        }

        /// <summary>
        /// Every dimension has stride 1.
        /// </summary>
        public override long Stride(int i)
        {
            return 1;
        }

        public virtual int Getidx(int key)
        {
            if (key < First || key > Last)
                throw new IndexError("Index out of bounds");

            return (key - First);
        }

        public override Set Slice(int firstidx, int lastidx)
        {
            // Slice offsets are relative to First and half-open; IntSet(10,20).Slice(2,5) gives
            // IntSet(12,15) of size 3.
            if (firstidx < 0 || firstidx > lastidx || lastidx > (Last - First)) throw new SliceError("Invalid slice specification");
            return new IntSet(First + firstidx, First + lastidx);
        }

        public override Set Slice(int[] firstidx, int[] lastidx)
        {
            if (firstidx.Length != 1 || lastidx.Length != 1) throw new SliceError("Invalid slice specification");
            return Slice(firstidx[0], lastidx[0]);
        }

        public override string Getname(long key)
        {
            return Utils.Tools.Stringvalue(key);
        }

        public override string Getname(int[] key)
        {
            if (key.Length != 1) throw new IndexError("Invalid key specification");
            return Utils.Tools.Stringvalue(key[0]);
        }

        public override string IndexToString(long index)
        {
            return new StringBuffer().A((double)index).ToString();
        }

    }

    public class NDSet : Set
    {
        /// <summary>
        /// Start and Stop are per-dimension half-open bounds. Strides are row-major with last
        /// stride 1, each earlier one being the next stride times the next extent, so sizes (2,3,4)
        /// give strides (12,4,1).
        /// </summary>
        private int[] Start;
        private int[] Stop;
        private long[] Strides;

        /// <summary>
        /// sumdims runs in the base-constructor call before this body, so mismatched lengths or a
        /// stop below its start throw SetDefinitionError there.
        /// </summary>
        public NDSet(int[] startx, int[] stopx)
            : base(startx.Length, sumdims(startx, stopx))
        {
            if (startx.Length != stopx.Length)
                throw new LengthError("Array lengths do not match.");
            for (int i = 0; i < this.Nd; i++)
                if (stopx[i] < startx[i]) throw new SliceError("Indexes define a range with negative length.");

            // The arrays are cloned, so later changes to the caller's arrays do not alter the set.
            Start = (int[])startx.Clone();
            Stop = (int[])stopx.Clone();
            Strides = new long[this.Nd];
            Strides[this.Nd - 1] = 1;
            for (int i = (this.Nd - 1); i > 0; i--)
                Strides[i - 1] = Strides[i] * (Stop[i] - Start[i]);
        }

        public NDSet(int[] sizes)
            : base(sizes.Length, sumdims(sizes))
        {
            Start = Utils.Tools.Makevector(0, sizes.Length);
            Stop = new int[Nd];
            Strides = new long[Nd];
            for (int i = 0, d = this.Nd; i < d; i++)
                Stop[i] = sizes[i];
            Strides[Nd - 1] = 1;
            for (int i = Nd - 1; i > 0; i--)
                Strides[i - 1] = Strides[i] * sizes[i];
        }

        public NDSet(int size0, int size1)
            : base(2, size0 * size1)
        {
            Start = Utils.Tools.Makevector(0, 2);
            Stop = new int[] { size0, size1 };
            // Start is zero, and the strides are written directly for the row-major layout:
            // (size1, 1).
            Strides = new long[] { size1, 1 };
        }

        public NDSet(int size0, int size1, int size2)
            : base(3, size0 * size1 * size2)
        {
            Start = new int[3];
            Stop = new int[] { size0, size1, size2 };
            // The three-dimensional strides are (size1*size2, size2, 1), with Start left at zero.
            Strides = new long[] { size1 * size2, size2, 1 };

        }

        public override long Stride(int i)
        {
            return this.Strides[i];
        }

        private static long sumdims(int[] startx, int[] stopx)
        {

            if (startx.Length != stopx.Length)
                throw new SetDefinitionError("invalid range arrays");

            // The size is the product of the extents; an empty array gives 1, and any zero extent
            // gives 0.
            long sum = 1;
            for (int d = 0; d < startx.Length; d++)
            {
                if (stopx[d] < startx[d])
                    throw new SetDefinitionError("invalid range arrays");
                sum *= stopx[d] - startx[d];
            }
            return sum;
        }

        private static long sumdims(int[] stopx)
        {
            long sum = 1;
            for (int d = 0; d < stopx.Length; d++)
            {
                if (stopx[d] < 0)
                {
                    throw new SetDefinitionError("invalid size definition");
                }
                sum *= stopx[d];
            }
            return sum;
        }

        private int Lookup(int dim, int idx)
        {
            if (dim < 0 || dim >= Nd || idx < Start[dim] || idx > Stop[dim])
                throw new IndexError("index out of bounds");

            return idx - Start[dim];
        }

        protected internal virtual int Linear_index_in_dim(int dim, int key)
        {
            if (dim < 0 || dim >= Start.Length) throw new IndexError("dimension index out of bounds");
            // The key must lie in [Start, Stop), and the result is its offset from Start.
            if (key < Start[dim] || key >= Stop[dim]) throw new IndexError("key out of bounds");
            return key - Start[dim];
        }

        protected internal virtual int Linear_index_in_dim(int dim, int[] key)
        {
            // Integer-array keys are rejected here.
            throw new IndexError("invalid key type");
        }

        protected internal virtual int[] Selectidxs(string[] key)
        {

            // String keys are rejected here.
            throw new IndexError("invalid key type");
        }


        public override Set Slice(int first, int last)
        {
            if (Nd != 1)
                throw new SliceError("Slice dimensions do not match set dimensions.");
            // Offsets are relative to Start[0], and the returned IntSet covers the absolute range.
            if (first < 0 || last < first || last > Size)
                throw new SliceError("Slice dimensions do not match set dimensions.");

            return new IntSet(first + Start[0], last + Start[0]);
        }

        public override Set Slice(int[] first, int[] last)
        {
            if (this.Nd != first.Length || Nd != last.Length) throw new SliceError("Slice dimensions do not match set dimensions.");

            for (int i = 0; i < Nd; i++)
            {
                // Each first and last pair is an offset from Start, and last+Start may not exceed
                // Stop; for sizes (4,5), Slice({1,2},{3,5}) gives bounds 1..3 and 2..5, a 2x3 set.
                if (first[i] < 0 || last[i] < first[i] || last[i] + Start[i] > Stop[i])
                    throw new SliceError("Slice is out of bounds.");
            }

            int[] start2 = new int[Nd], stop2 = new int[Nd];

            for (int i = 0; i < this.Nd; i++)
            {
                start2[i] = this.Start[i] + first[i];
                stop2[i] = this.Start[i] + last[i];
            }

            return new NDSet(start2, stop2);
        }

        public override int Dim(int i)
        {
            // Dimensions beyond Nd report extent 1, as BaseSet does.
            if (i < Stop.Length)
                return this.Stop[i] - this.Start[i];
            else return 1;
        }

        public override string Getname(long key)
        {
            // A one-dimensional name is the key shifted by Start[0] and formatted through
            // StringBuffer as a double; with more dimensions, the index is converted to a key and
            // named per dimension.
            if (this.Nd == 1)
            {
                long[] idxs = new long[Nd];
                long k = key;
                for (int i = 0; i < Nd; i++)
                {
                    idxs[i] = k / Strides[i];
                    k -= (idxs[i] * Strides[i]);
                }

                StringBuffer buf = new StringBuffer();
                buf.A((double)(key + Start[0]));
                return buf.ToString();
            }
            else
            {
                return Getname(Idxtokey(key));
            }
        }

        public override string Getname(int[] key)
        {
            if (Nd != key.Length)
                throw new DimensionError("Key dimensions do not match set dimensions.");

            // Each key entry is an offset from that dimension's Start, and the name adds Start
            // back and joins with commas, so Start (1,2) and key (0,1) give "1,3".
            for (int i = 0; i < Nd; i++)
                if (key[i] < 0 || key[i] >= Stop[i] - Start[i] + 1)
                    throw new IndexError("Key dimensions do not match set dimensions.");

            StringBuffer buf = new StringBuffer();
            buf.A(key[0] + Start[0]);
            for (int i = 1; i < Nd; i++)
            {
                buf.A(",");
                buf.A(key[i] + Start[i]);
            }
            return buf.ToString();
        }

        public override string IndexToString(long index)
        {
            StringBuffer buf = new StringBuffer();
            // Unlike Getname, this prints the raw per-dimension offsets without adding Start;
            // index 7 in a 3x4 set prints "1,3".
            int[] key = Idxtokey(index);

            buf.A(key[0]);
            for (int d = (key).Length, i = 1; i < d; i++) buf.A(",").A(key[i]);

            return buf.ToString();
        }

    }

    public class ProductSet : NDSet
    {
        /// <summary>
        /// The component sets in order, whose dimensions appear one after another in this set's
        /// dimensions.
        /// </summary>
        private Set[] Sets;

        public ProductSet(Set[] ss)
            : base(computedims(ss))
        {
            Sets = new Set[ss.Length];
            for (int d = 0; d < ss.Length; d++) Sets[d] = ss[d];
        }

        /// <summary>
        /// Concatenates the component dimensions; an IntSet of 3 with a 4x5 NDSet gives dims
        /// (3,4,5) and size 60.
        /// </summary>
        private static int[] computedims(Set[] ss)
        {
            int size = 0;
            for (int d = 0; d < ss.Length; d++) size += ss[d].Nd;

            int[] dims = new int[size];
            int idx = 0;

            for (int i = 0; i < ss.Length; i++)
                for (int t = 0; t < ss[i].Nd; t++)
                {
                    dims[idx] = ss[i].Dim(t);
                    idx++;
                }

            return dims;
        }

        public override string IndexToString(long index)
        {
            StringBuffer buf = new StringBuffer();

            // The full key is cut into one slice per component by each component's Nd, and each
            // slice is relinearised and formatted by its own set. In dims (3,4,5), index 27 gives
            // key (1,1,2), so the IntSet formats 1 and the NDSet formats 1*5+2 = 7 as "1,2", and
            // the parts are joined with commas.
            int[] key = Idxtokey(index);

            int[] compkey = new int[Sets[0].Nd];
            for (int i = 0; i < compkey.Length; i++)
                compkey[i] = key[i];

            buf.A(Sets[0].IndexToString(Sets[0].Linearidx(compkey)));

            int pos = Sets[0].Nd;

            for (int i = 1, d = Sets.Length; i < d; i++)
            {
                int oldpos = pos;
                pos += Sets[i].Nd;
                compkey = new int[pos - oldpos];
                for (int j = 0; j < compkey.Length; j++) compkey[j] = key[j + oldpos];

                buf.A(",").A(Sets[i].IndexToString(Sets[i].Linearidx(compkey)));

            }
            return buf.ToString();
        }

    }

#pragma warning restore 1591
}
