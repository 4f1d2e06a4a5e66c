/*
 * One-dimensional set whose positions are labelled by the given strings; Getname and IndexToString
 * return the label at a given index.
 */
using evnerel;
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
	///<summary>
	/// A set object containing ordered String keys.
	///</summary>
	public class StringSet : BaseSet
	{
		private string[] Keys;
		/// <summary>
		/// Defines a 1-dimensional set with the supplied string keys.
		/// </summary>
		/// <param name="ks">Contains the keys of This being defined.</param>
		public StringSet(string[] ks) : base(ks.Length)
		{
			Keys = Tools.Arraycopy(ks);
		}
		/// <summary>
		/// Returns 1 for any i, since the set has a single dimension.
		/// </summary>
		public override long Stride(int i)
		{
			return 1;
		}
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();

			// Reads Keys[0] first, so an empty key array throws IndexOutOfRangeException here.
			sb.A("{'").A(Keys[0]).A("'");
			for (int i = 1; i < Keys.Length; i++)
				sb.A(",'").A(Keys[i]).A("'");
			sb.A("}");

			return sb.ToString();
		}

		public override Set Slice(int first_, int last_)
		{
			return Slice_(first_, last_);
		}
		public override Set Slice(int[] first_, int[] last_)
		{
			return Slice_(first_, last_);
		}

		/// <summary>
		/// Half-open range: first 1 and last 3 take keys 1 and 2, and last may equal the key count.
		/// </summary>
		protected internal virtual BaseSet Slice_(int first, int last)
		{
			if (first < 0 || first > last || last > Keys.Length)
				throw new SliceError("Invalid slice specification");

			string[] nshape = new string[last - first];
			for (int i = 0; i < last - first; ++i)
				nshape[i] = Keys[i + first];
			return new StringSet(nshape);
		}
		/// <summary>
		/// Inclusive range given in one-element arrays: {1} and {3} take keys 1 to 3, and last must
		/// be below the key count.
		/// </summary>
		protected internal virtual BaseSet Slice_(int[] first, int[] last)
		{
			if (first.Length != 1 || last.Length != 1 || first[0] < 0 || first[0] > last[0] || last[0] >= Keys.Length)
				throw new SliceError("Invalid slice specification");

			string[] nshape = new string[last[0] - first[0] + 1];
			for (int i = 0; i < nshape.Length; ++i)
				nshape[i] = Keys[i + first[0]];
			return new StringSet(nshape);
		}

		public override string Getname(long key)
		{
			return Keys[key];
		}
		public override string Getname(int[] key)
		{
			if (key.Length != 1)
				throw new IndexError("Invalid key specification");
			return Keys[key[0]];
		}
		public override string IndexToString(long index)
		{
			return Keys[index];
		}
	}
}
