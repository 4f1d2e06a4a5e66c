using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;


namespace evnerel
{
  public partial class Task : System.IDisposable
  {
    /// <summary>
    /// <para>Obtains a textual string from a <c>problemtype</c> code.</para>
    /// <para>If <c>probtype</c> is equal to <c>evnerel.PROBTYPE.LO</c> , for instance, and <c>str</c> is the address of a 256 character buffer, then the response buffer <c>str</c> will contain the string:</para>
    /// <para>"PROBTYPE.LO - Linear problem"</para>
    /// </summary>
    /// <param name="probtype">The given problem type</param>
    /// <param name="str">String corresponding to the variable.</param>
    public void probtypetostr(
      problemtype probtype,
      [MarshalAs(UnmanagedType.I1)] StringBuilder str
      )
    {
      // Every call locks on the Task instance itself, so calls on one Task from several threads
      // run one at a time. Code elsewhere that takes lock(task) joins the same serialization.
      // Monitor is re-entrant, so a thread already holding the lock can call in again.
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      byte[] str_local;
      
      
      // The output buffer is a fixed Val.max_str_len (1024) bytes. The native side writes a UTF-8
      // string into it, and the text is read from that buffer.
      str_local = new byte[Val.max_str_len];
      

      
      // The raw problemtype value is passed straight through. A result code other than ok is
      // turned into an exception by handle_res before str is touched.
      res = MSK_XX_probtypetostr(task,probtype,
                                 str_local);
      handle_res(res);
      
      // Clearing first makes str hold only the new text. Without it the result would be appended
      // to whatever the caller's builder already held.
      str.Length = 0;
      str.Append(Utils.UTF8_to_String(str_local));
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Obtains a textual string from a <c>prosta</c> code.</para>
    /// </summary>
    /// <param name="prosta">A problem status key</param>
    /// <param name="str">String corresponding to the variable</param>
    public void prostatostr(
      prosta prosta,
      [MarshalAs(UnmanagedType.I1)] StringBuilder str
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      byte[] str_local;
      
      
      // Same fixed 1024-byte UTF-8 buffer as in probtypetostr. The text for a prosta key is read
      // only from the bytes the native call fills.
      str_local = new byte[Val.max_str_len];
      

      
      res = MSK_XX_prostatostr(task,prosta,
                               str_local);
      handle_res(res);
      
      // The builder is reset so the call replaces, rather than extends, the caller's contents.
      str.Length = 0;
      str.Append(Utils.UTF8_to_String(str_local));
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Confirms that any pending linear coefficient matrix modifications have been carried out or discarded.</para>
    /// </summary>
    public void commitchanges()
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      // This takes no arguments besides the native handle. Any failure reported by the native side
      // surfaces as an exception from handle_res.
      res = MSK_XX_commitchanges(task
                                 );
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Changes a single value in the linear coefficient matrix.</para>
    /// </summary>
    /// <param name="i">Row index in the coefficient matrix.</param>
    /// <param name="j">Column index in the coefficient matrix.</param>
    /// <param name="aij">New coefficient.</param>
    public void putaij(
      int i,
      int j,
      double aij
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      // No index or range check is made here. Bounds on i and j are left to the native side, and a
      // violation comes back as a result code that handle_res rejects.
      res = MSK_XX_putaij(task,i,
                          j,
                          aij);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Changes one or more coefficients in the linear constraint matrix.</para>
    /// <para>All elements in the lists <c>subi</c> , <c>subj</c> , <c>valij</c> must satisfy the bounds on constraint, variable and coefficient indexes, respectively.</para>
    /// </summary>
    /// <param name="subi">Constraint indexes.</param>
    /// <param name="subj">Variable index.</param>
    /// <param name="valij">New coefficient value.</param>
    public void putaijlist(
      int[] subi,
      int[] subj,
      double[] valij
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      // The entry count is not passed in. It is taken from the first non-null array among subi,
      // subj, valij, in that order. Empty arrays give a count of 0.
      int num_len_local = 0;

      
      
      // Length agreement is checked before nulls. If one array is null and the other two differ in
      // length, an ArrayLengthException is thrown, not a NullArrayException. Example: subi null,
      // subj length 3, valij length 4 reports "valij".
      if (
          subi != null ||
          subj != null ||
          valij != null )
      {
        bool found_length = false;
          if (subi != null)
          {
            if (!found_length)
            {
              num_len_local = subi.Length;
              found_length = true;
            }
            else if (num_len_local != subi.Length)
            {
              throw new ArrayLengthException("putaijlist", "subi");
            }
          }
          if (subj != null)
          {
            if (!found_length)
            {
              num_len_local = subj.Length;
              found_length = true;
            }
            else if (num_len_local != subj.Length)
            {
              throw new ArrayLengthException("putaijlist", "subj");
            }
          }
          if (valij != null)
          {
            if (!found_length)
            {
              num_len_local = valij.Length;
              found_length = true;
            }
            else if (num_len_local != valij.Length)
            {
              throw new ArrayLengthException("putaijlist", "valij");
            }
          }
      }
      
      // After the lengths agree, each of the three arrays must still be non-null. The native call
      // always receives three arrays of exactly num_len_local entries.
      if (subi == null)
      {
        throw new NullArrayException("Array argument \"subi\" may not be null");
      }
      
      if (subj == null)
      {
        throw new NullArrayException("Array argument \"subj\" may not be null");
      }
      
      if (valij == null)
      {
        throw new NullArrayException("Array argument \"valij\" may not be null");
      }
      



      
      // Entry k sets the coefficient at row subi[k], column subj[k] to valij[k]. Index bounds are
      // enforced only by the native result code.
      res = MSK_XX_putaijlist(task,num_len_local,
                              subi,
                              subj,
                              valij);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    






    /// <summary>
    /// Explicit-count overload. Only the first num entries of each array are used, so the arrays
    /// may be longer than num. Example: num = 2 with arrays of length 5 sends entries 0 and 1 only.
    /// </summary>
    public void putaijlist(
      int num,
      int[] subi,
      int[] subj,
      double[] valij
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      
      
      
      
      
      
      // A null array fails the length test here. With this overload, null is therefore reported as
      // an ArrayLengthException naming the argument, not as a NullArrayException.
      if  (subi == null || subi.Length < num)
      {
        throw new ArrayLengthException("putaijlist", "subi");
      }
      
      if  (subj == null || subj.Length < num)
      {
        throw new ArrayLengthException("putaijlist", "subj");
      }
      
      if  (valij == null || valij.Length < num)
      {
        throw new ArrayLengthException("putaijlist", "valij");
      }
      
      if (subi == null)
      {
        throw new NullArrayException("Array argument \"subi\" may not be null");
      }
      
      if (subj == null)
      {
        throw new NullArrayException("Array argument \"subj\" may not be null");
      }
      
      if (valij == null)
      {
        throw new NullArrayException("Array argument \"valij\" may not be null");
      }
      



      
      // num goes to the native side unchanged. A negative num passes every Length comparison here,
      // so its handling rests with the native result code.
      res = MSK_XX_putaijlist(task,num,
                              subi,
                              subj,
                              valij);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Replaces all elements in one column of the linear constraint matrix.</para>
    /// <para>More specifically, all elements in column <c>j</c> in the constraint matrix are set to zero and then the non-zero elements of vector <c>valj</c> are inserted into appropriate positions in column <c>j</c> of the constraint matrix.</para>
    /// <para>The list of subscripts <c>subj</c> may not contain the same index more than once.</para>
    /// </summary>
    /// <param name="j">Column of A to be replaced.</param>
    /// <param name="subj">Row indexes of non-zero values in valj.</param>
    /// <param name="valj">New non-zero values of A.</param>
    public void putacol(
      int j,
      int[] subj,
      double[] valj
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      // The nonzero count for the column comes from subj or, if subj is null, valj. When both are
      // given, their lengths must match.
      int nzj_len_local = 0;

      
      
      // The mismatch test runs before the null tests. A length disagreement is therefore reported
      // even when the other argument is null.
      if (
          subj != null ||
          valj != null )
      {
        bool found_length = false;
          if (subj != null)
          {
            if (!found_length)
            {
              nzj_len_local = subj.Length;
              found_length = true;
            }
            else if (nzj_len_local != subj.Length)
            {
              throw new ArrayLengthException("putacol", "subj");
            }
          }
          if (valj != null)
          {
            if (!found_length)
            {
              nzj_len_local = valj.Length;
              found_length = true;
            }
            else if (nzj_len_local != valj.Length)
            {
              throw new ArrayLengthException("putacol", "valj");
            }
          }
      }
      
      if (subj == null)
      {
        throw new NullArrayException("Array argument \"subj\" may not be null");
      }
      
      if (valj == null)
      {
        throw new NullArrayException("Array argument \"valj\" may not be null");
      }
      



      
      // The native call first zeroes column j and then stores valj[k] at row subj[k]. Passing
      // empty arrays sends a count of 0, which leaves the column with no entries.
      res = MSK_XX_putacol(task,j,
                           nzj_len_local,
                           subj,
                           valj);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    






    /// <summary>
    /// Explicit-count overload for a column. Only the first nzj entries of subj and valj are sent,
    /// and longer arrays are allowed.
    /// </summary>
    public void putacol(
      int j,
      int nzj,
      int[] subj,
      double[] valj
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      
      
      
      
      
      
      // A null subj or valj is caught by this length test, so it surfaces as an
      // ArrayLengthException.
      if  (subj == null || subj.Length < nzj)
      {
        throw new ArrayLengthException("putacol", "subj");
      }
      
      if  (valj == null || valj.Length < nzj)
      {
        throw new ArrayLengthException("putacol", "valj");
      }
      
      if (subj == null)
      {
        throw new NullArrayException("Array argument \"subj\" may not be null");
      }
      
      if (valj == null)
      {
        throw new NullArrayException("Array argument \"valj\" may not be null");
      }
      



      
      // Duplicate row indexes within the first nzj entries are not screened here. Any rejection
      // comes back through handle_res.
      res = MSK_XX_putacol(task,j,
                           nzj,
                           subj,
                           valj);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Replaces all elements in one row of the linear constraint matrix.</para>
    /// <para>More specifically, all elements in row <c>i</c> in the constraint matrix are set to zero and then the non-zero elements of vector <c>vali</c> are inserted into appropriate positions in row <c>i</c> of the constraint matrix.</para>
    /// <para>The list of subscripts <c>subi</c> may not contain the same index more than once.</para>
    /// </summary>
    /// <param name="i">Row of A to be replaced.</param>
    /// <param name="subi">Column indexes of non-zero values in vali.</param>
    /// <param name="vali">New non-zero values in row i of A.</param>
    public void putarow(
      int i,
      int[] subi,
      double[] vali
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      // The row's nonzero count is inferred from subi, then vali, exactly as putacol infers it
      // from subj and valj.
      int nzi_len_local = 0;

      
      
      // Length mismatch between subi and vali is reported before any null argument.
      if (
          subi != null ||
          vali != null )
      {
        bool found_length = false;
          if (subi != null)
          {
            if (!found_length)
            {
              nzi_len_local = subi.Length;
              found_length = true;
            }
            else if (nzi_len_local != subi.Length)
            {
              throw new ArrayLengthException("putarow", "subi");
            }
          }
          if (vali != null)
          {
            if (!found_length)
            {
              nzi_len_local = vali.Length;
              found_length = true;
            }
            else if (nzi_len_local != vali.Length)
            {
              throw new ArrayLengthException("putarow", "vali");
            }
          }
      }
      
      if (subi == null)
      {
        throw new NullArrayException("Array argument \"subi\" may not be null");
      }
      
      if (vali == null)
      {
        throw new NullArrayException("Array argument \"vali\" may not be null");
      }
      



      
      // Row i is cleared and then vali[k] is placed at column subi[k]. A count of 0 from empty
      // arrays leaves the row with no entries.
      res = MSK_XX_putarow(task,i,
                           nzi_len_local,
                           subi,
                           vali);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    






    /// <summary>
    /// Explicit-count overload for a row. Only the first nzi entries are sent, and the arrays may
    /// be longer.
    /// </summary>
    public void putarow(
      int i,
      int nzi,
      int[] subi,
      double[] vali
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      
      
      
      
      
      
      // Null arrays fail this comparison and are reported as ArrayLengthException naming the
      // argument.
      if  (subi == null || subi.Length < nzi)
      {
        throw new ArrayLengthException("putarow", "subi");
      }
      
      if  (vali == null || vali.Length < nzi)
      {
        throw new ArrayLengthException("putarow", "vali");
      }
      
      if (subi == null)
      {
        throw new NullArrayException("Array argument \"subi\" may not be null");
      }
      
      if (vali == null)
      {
        throw new NullArrayException("Array argument \"vali\" may not be null");
      }
      



      
      // Index uniqueness and bounds within the first nzi entries are checked only on the native
      // side.
      res = MSK_XX_putarow(task,i,
                           nzi,
                           subi,
                           vali);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    
    /// <summary>
    /// <para>Replaces all elements in set of rows of the linear constraint matrix.</para>
    /// <para>More specifically, for each row <c>i</c> in the set <c>sub</c> the following operations are performed:</para>
    /// <list type="bullet">
    /// <item>All elements in row <c>i</c> in :math:`\mathbf{A}` are set to zero.</item>
    /// <item>The pairs (:index:`asub[ptrb[i]]` , :index:`aval[ptrb[i]]`) ,... , (:index:`asub[ptre[i]-1]` , :index:`aval[ptre[i]-1]`) are inserted into row :math:`i` in :math:`\mathbf{A}`.</item>
    /// </list>
    /// <para>The untouched parts of the constraint matrix are not changed. Note that all indexes in <c>sub</c> must be unique, and so must the column indexes within each row.</para>
    /// </summary>
    /// <param name="sub">Indexes of rows that should be replaced.</param>
    /// <param name="ptrb">See ptre.</param>
    /// <param name="ptre">Matrix rows are stored in compressed form using a sparse representation. Therefore the arguments <c>ptrb</c> , <c>ptre</c> , <c>asub</c> and <c>aval</c> specify the rows of :math:`\mathbf{A}` to be replaced. For row <c>sub[k]</c> the column indexes are stored in positions <c>asub[ptrb[k]],..., asub[ptre[k]-1]</c> and the corresponding values are stored in the same positions in <c>aval</c>.</param>
    /// <param name="asub">See ptrb.</param>
    /// <param name="aval">See ptrb.</param>
    public void putarowlist(
      int[] sub,
      long[] ptrb,
      long[] ptre,
      int[] asub,
      double[] aval
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      // The number of rows to replace is inferred from sub, ptrb and ptre only. asub and aval are
      // not length-checked against anything here, because the span each row uses is defined by its
      // ptrb/ptre pair.
      int num_len_local = 0;

      
      
      // The exception names "putarowlist64" match the native entry point called below, not this
      // method's name.
      if (
          sub != null ||
          ptrb != null ||
          ptre != null )
      {
        bool found_length = false;
          if (sub != null)
          {
            if (!found_length)
            {
              num_len_local = sub.Length;
              found_length = true;
            }
            else if (num_len_local != sub.Length)
            {
              // sub, ptrb and ptre must all have one entry per replaced row. Example: sub = {2,
              // 5}, ptrb = {0, 3}, ptre = {3, 4} gives row 2 the pairs at asub/aval positions 0..2
              // and row 5 the pair at position 3.
              throw new ArrayLengthException("putarowlist64", "sub");
            }
          }
          if (ptrb != null)
          {
            if (!found_length)
            {
              num_len_local = ptrb.Length;
              found_length = true;
            }
            else if (num_len_local != ptrb.Length)
            {
              throw new ArrayLengthException("putarowlist64", "ptrb");
            }
          }
          if (ptre != null)
          {
            if (!found_length)
            {
              num_len_local = ptre.Length;
              found_length = true;
            }
            else if (num_len_local != ptre.Length)
            {
              throw new ArrayLengthException("putarowlist64", "ptre");
            }
          }
      }
      
      if (sub == null)
      {
        throw new NullArrayException("Array argument \"sub\" may not be null");
      }
      
      if (ptrb == null)
      {
        throw new NullArrayException("Array argument \"ptrb\" may not be null");
      }
      
      if (ptre == null)
      {
        throw new NullArrayException("Array argument \"ptre\" may not be null");
      }
      
      // asub and aval must be non-null even when every ptrb[k] equals ptre[k]. In that case no
      // element would be read, yet the check still applies.
      if (asub == null)
      {
        throw new NullArrayException("Array argument \"asub\" may not be null");
      }
      
      if (aval == null)
      {
        throw new NullArrayException("Array argument \"aval\" may not be null");
      }
      



      
      // ptrb and ptre are 64-bit offsets into asub and aval. Whether each ptre[k] stays within
      // those arrays is not checked here. That check rests with the native side.
      res = MSK_XX_putarowlist64(task,num_len_local,
                                 sub,
                                 ptrb,
                                 ptre,
                                 asub,
                                 aval);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    






    /// <summary>
    /// Explicit-count overload. Only the first num entries of sub, ptrb and ptre are used, and
    /// longer arrays are allowed.
    /// </summary>
    public void putarowlist(
      int num,
      int[] sub,
      long[] ptrb,
      long[] ptre,
      int[] asub,
      double[] aval
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      
      
      
      
      
      
      
      
      // A null sub, ptrb or ptre fails this length test and is reported as an
      // ArrayLengthException. asub and aval have only the plain null checks below.
      if  (sub == null || sub.Length < num)
      {
        throw new ArrayLengthException("putarowlist64", "sub");
      }
      
      if  (ptrb == null || ptrb.Length < num)
      {
        throw new ArrayLengthException("putarowlist64", "ptrb");
      }
      
      if  (ptre == null || ptre.Length < num)
      {
        throw new ArrayLengthException("putarowlist64", "ptre");
      }
      
      if (sub == null)
      {
        throw new NullArrayException("Array argument \"sub\" may not be null");
      }
      
      if (ptrb == null)
      {
        throw new NullArrayException("Array argument \"ptrb\" may not be null");
      }
      
      if (ptre == null)
      {
        throw new NullArrayException("Array argument \"ptre\" may not be null");
      }
      
      if (asub == null)
      {
        throw new NullArrayException("Array argument \"asub\" may not be null");
      }
      
      if (aval == null)
      {
        throw new NullArrayException("Array argument \"aval\" may not be null");
      }
      



      
      // The first num entries of sub, ptrb and ptre describe the rows. Their ranges into asub and
      // aval are validated only by the native result code.
      res = MSK_XX_putarowlist64(task,num,
                                 sub,
                                 ptrb,
                                 ptre,
                                 asub,
                                 aval);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    








    
    /// <summary>
    /// <para>Replaces all elements in set of columns of the linear constraint matrix.</para>
    /// <para>More specifically, for each column <c>j</c> in the set <c>sub</c> the following operations are performed:</para>
    /// <list type="bullet">
    /// <item>All elements in column <c>j</c> in :math:`\mathbf{A}` are set to zero.</item>
    /// <item>The pairs (:index:`asub[ptrb[j]]` , :index:`aval[ptrb[j]]`) ,... , (:index:`asub[ptre[j]-1]` , :index:`aval[ptre[j]-1]`) are inserted into column :math:`j` in :math:`\mathbf{A}`.</item>
    /// </list>
    /// <para>The untouched parts of the constraint matrix are not changed. Note that all indexes in <c>sub</c> must be unique, and so must the row indexes within each column.</para>
    /// </summary>
    /// <param name="sub">Indexes of variables whose column should be replaced.</param>
    /// <param name="ptrb">Please see the description of the argument <c>ptre</c> .</param>
    /// <param name="ptre">Matrix columns are stored in compressed form using a sparse representation. Therefore the arguments <c>ptrb</c> , <c>ptre</c> , <c>asub</c> and <c>aval</c> specify the columns of :math:`\mathbf{A}` to be replaced. For column <c>sub[k]</c> the row indexes are stored in positions <c>asub[ptrb[k]],..., asub[ptre[k]-1]</c> and the corresponding values are stored in the same positions in <c>aval</c>.</param>
    /// <param name="asub">Please see the description of the argument <c>ptrb</c> .</param>
    /// <param name="aval">Please see the description of the argument <c>ptrb</c> .</param>
    public void putacollist(
      int[] sub,
      long[] ptrb,
      long[] ptre,
      int[] asub,
      double[] aval
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      // The column count is inferred from sub, ptrb and ptre, as in putarowlist. asub and aval
      // carry no length check of their own.
      int num_len_local = 0;

      
      
      // Mismatched lengths among sub, ptrb and ptre are reported before any null argument.
      if (
          sub != null ||
          ptrb != null ||
          ptre != null )
      {
        bool found_length = false;
          if (sub != null)
          {
            if (!found_length)
            {
              num_len_local = sub.Length;
              found_length = true;
            }
            else if (num_len_local != sub.Length)
            {
              // For column sub[k], the row indexes are asub[ptrb[k]] through asub[ptre[k]-1], with
              // matching values in aval. Example: ptrb[k] = 4 and ptre[k] = 6 sends the entries at
              // positions 4 and 5.
              throw new ArrayLengthException("putacollist64", "sub");
            }
          }
          if (ptrb != null)
          {
            if (!found_length)
            {
              num_len_local = ptrb.Length;
              found_length = true;
            }
            else if (num_len_local != ptrb.Length)
            {
              throw new ArrayLengthException("putacollist64", "ptrb");
            }
          }
          if (ptre != null)
          {
            if (!found_length)
            {
              num_len_local = ptre.Length;
              found_length = true;
            }
            else if (num_len_local != ptre.Length)
            {
              throw new ArrayLengthException("putacollist64", "ptre");
            }
          }
      }
      
      if (sub == null)
      {
        throw new NullArrayException("Array argument \"sub\" may not be null");
      }
      
      if (ptrb == null)
      {
        throw new NullArrayException("Array argument \"ptrb\" may not be null");
      }
      
      if (ptre == null)
      {
        throw new NullArrayException("Array argument \"ptre\" may not be null");
      }
      
      // asub and aval are required to be non-null regardless of whether any column range is empty.
      if (asub == null)
      {
        throw new NullArrayException("Array argument \"asub\" may not be null");
      }
      
      if (aval == null)
      {
        throw new NullArrayException("Array argument \"aval\" may not be null");
      }
      



      
      // The exception names use "putacollist64" after this native entry point, which takes 64-bit
      // ptrb/ptre offsets.
      res = MSK_XX_putacollist64(task,num_len_local,
                                 sub,
                                 ptrb,
                                 ptre,
                                 asub,
                                 aval);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    






    /// <summary>
    /// Explicit-count overload. Only the first num entries of sub, ptrb and ptre are sent.
    /// </summary>
    public void putacollist(
      int num,
      int[] sub,
      long[] ptrb,
      long[] ptre,
      int[] asub,
      double[] aval
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      
      
      
      
      
      
      
      
      // Null sub, ptrb or ptre is reported through the length check as an ArrayLengthException.
      if  (sub == null || sub.Length < num)
      {
        throw new ArrayLengthException("putacollist64", "sub");
      }
      
      if  (ptrb == null || ptrb.Length < num)
      {
        throw new ArrayLengthException("putacollist64", "ptrb");
      }
      
      if  (ptre == null || ptre.Length < num)
      {
        throw new ArrayLengthException("putacollist64", "ptre");
      }
      
      if (sub == null)
      {
        throw new NullArrayException("Array argument \"sub\" may not be null");
      }
      
      if (ptrb == null)
      {
        throw new NullArrayException("Array argument \"ptrb\" may not be null");
      }
      
      if (ptre == null)
      {
        throw new NullArrayException("Array argument \"ptre\" may not be null");
      }
      
      if (asub == null)
      {
        throw new NullArrayException("Array argument \"asub\" may not be null");
      }
      
      if (aval == null)
      {
        throw new NullArrayException("Array argument \"aval\" may not be null");
      }
      



      
      res = MSK_XX_putacollist64(task,num,
                                 sub,
                                 ptrb,
                                 ptre,
                                 asub,
                                 aval);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    





    /// <summary>
    /// <para>Inputs an element of barA.</para>
    /// </summary>
    /// <param name="i">Row index in barA.</param>
    /// <param name="j">Column index in barA.</param>
    /// <param name="sub">Element indexes in vec(barA)</param>
    /// <param name="weights">Weights of positions.</param>
    public void putbaraij(
      int i,
      int j,
      long[] sub,
      double[] weights
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;

      
      
      // This count is a long because the native call takes a 64-bit term count. It is still filled
      // from an array Length, which is an int.
      long num_len_local = 0;

      
      
      // The term count comes from sub or weights, and the two must agree in length when both are
      // given. Mismatch is reported before null.
      if (
          sub != null ||
          weights != null )
      {
        bool found_length = false;
          if (sub != null)
          {
            if (!found_length)
            {
              num_len_local = sub.Length;
              found_length = true;
            }
            else if (num_len_local != sub.Length)
            {
              throw new ArrayLengthException("putbaraij", "sub");
            }
          }
          if (weights != null)
          {
            if (!found_length)
            {
              num_len_local = weights.Length;
              found_length = true;
            }
            else if (num_len_local != weights.Length)
            {
              throw new ArrayLengthException("putbaraij", "weights");
            }
          }
      }
      
      if (sub == null)
      {
        throw new NullArrayException("Array argument \"sub\" may not be null");
      }
      
      if (weights == null)
      {
        throw new NullArrayException("Array argument \"weights\" may not be null");
      }
      



      
      // The element at (i, j) of barA becomes the weighted sum given by sub and weights. Empty
      // arrays send a count of 0.
      res = MSK_XX_putbaraij(task,i,
                             j,
                             num_len_local,
                             sub,
                             weights);
      handle_res(res);
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Obtains the number of semidefinite variables involved in nonzero block entries in the vector c.</para>
    /// </summary>
    /// <param name="nz">The number of variables in barc with nonzero blocks.</param>
    public void getnumbarcnz(
      out long nz
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      // The count comes straight from the native side. nz is assigned by the native call, not by
      // this wrapper.
      res = MSK_XX_getnumbarcnz(task, out nz
                                );
      handle_res(res);
      
      
      
      

      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    






    /// <summary>
    /// <para>Obtains the number of semidefinite variables involved nonzero block entries in A.</para>
    /// </summary>
    /// <param name="nz">The number of variables in barA with nonzero blocks.</param>
    public void getnumbaranz(
      out long nz
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      res = MSK_XX_getnumbaranz(task, out nz
                                );
      handle_res(res);
      
      
      
      

      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Obtains a sparsity pattern of barc.</para>
    /// <para>In this case the output is in the from of a list of numbers indexes, which are represented using af column major rule.</para>
    /// </summary>
    /// <param name="numnz">The length of the idxj.</param>
    /// <param name="idxj">Internal indexes of nonzeros.</param>
    public void getbarcsparsity(
      out long numnz,
      long[] idxj
      )
    {
      // The capacity is queried first because the native call needs to know how many slots idxj
      // provides. idxj must hold at least getnumbarcnz entries.
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      long maxnumnz_local;
      // This query, and its error check, run before idxj is checked for null. A failing native
      // call is therefore reported even when idxj is null.
      res = MSK_XX_getnumbarcnz(task, out maxnumnz_local);
      handle_res(res);
        
      
      if (idxj == null)
      {
        throw new NullArrayException("Array argument \"idxj\" may not be null");
      }
      
      if  (idxj != null)
      {
        long alloc_local = maxnumnz_local;
        long req_local = alloc_local;
        // Example: if getnumbarcnz reports 7, idxj needs length 7 or more. A length-6 array throws
        // before the native call.
        if  (req_local > idxj.Length)
        {
          throw new ArrayLengthException("getbarcsparsity", "idxj");
        }
      }
      // The queried count, not idxj.Length, is passed as the capacity. numnz reports how many
      // entries were actually written.
      res = MSK_XX_getbarcsparsity(task,maxnumnz_local,
                                   out numnz,
                                   idxj);
      handle_res(res);
      
      
      
      
      
      
      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    






    /// <summary>
    /// <para>Obtains a sparsity pattern of barA.</para>
    /// <para>In this case the output is in the from of a list of numbers indexes, which are represented using af column major rule.</para>
    /// </summary>
    /// <param name="numnz">The length of the idxij array.</param>
    /// <param name="idxij">Internal indexes of nonzeros.</param>
    public void getbarasparsity(
      out long numnz,
      long[] idxij
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      
      long maxnumnz_local;
      // The capacity for idxij is the barA nonzero count queried here. This query happens before
      // the argument checks.
      res = MSK_XX_getnumbaranz(task, out maxnumnz_local);
      handle_res(res);
      
      
      
      if (idxij == null)
      {
        throw new NullArrayException("Array argument \"idxij\" may not be null");
      }
      
      if  (idxij != null)
      {
        long alloc_local = maxnumnz_local;
        long req_local = alloc_local;
        // idxij must be at least as long as that count. A longer array is accepted, and only the
        // leading part is written.
        if  (req_local > idxij.Length)
        {
          throw new ArrayLengthException("getbarasparsity", "idxij");
        }
      }
      // numnz receives the number of indexes written. It is bounded by the capacity passed in.
      res = MSK_XX_getbarasparsity(task,maxnumnz_local,
                                   out numnz,
                                   idxij);
      handle_res(res);
      
      
      
      
      
      
      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Obtains information about a value in barc.</para>
    /// </summary>
    /// <param name="idx">Value position.</param>
    public long getbarcidxinfo(
      long idx
      )
    {
      Monitor.Enter(this); try {
      long result;
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      // The returned value is the number of terms for the barc element at idx. getbarcidx uses the
      // same call to size its sub and weights arrays.
      res = MSK_XX_getbarcidxinfo(task,idx, out result
                                  );
      handle_res(res);
      
      
      
      
      

      
      
      
      
      return result;
      } finally { Monitor.Exit(this); }
    }
    






    /// <summary>
    /// <para>Obtains information about a value in barc.</para>
    /// </summary>
    /// <param name="idx">Value position.</param>
    /// <param name="num">Num</param>
    public void getbarcidxinfo(
      long idx,
      out long num
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      // Overload returning the same count through an out parameter instead of the return value.
      res = MSK_XX_getbarcidxinfo(task,idx, out num
                                  );
      handle_res(res);
      
      
      
      
      

      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    






    /// <summary>
    /// <para>Obtains information about a value in barc.</para>
    /// </summary>
    /// <param name="idx">Value position.</param>
    /// <param name="j">Semidefinite variables to which the value belongs.</param>
    public void getbarcidxj(
      long idx,
      out int j
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      // An idx the native side rejects raises an exception from handle_res, and j is then not
      // meaningful to the caller.
      res = MSK_XX_getbarcidxj(task,idx, out j
                               );
      handle_res(res);
      
      
      
      
      

      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Get coordinates and value of a given element in the vectorized form of barc.</para>
    /// </summary>
    /// <param name="idx">Index of the element.</param>
    /// <param name="j">Semidefinite variables to which the value belongs.</param>
    /// <param name="num">Num</param>
    /// <param name="sub">Internal indexes of elements that appear as terms in the element of barc.</param>
    /// <param name="weights">Weights of the elements that appear as terms in the element of barc.</param>
    public void getbarcidx(
      long idx,
      out int j,
      out long num,
      long[] sub,
      double[] weights
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      long maxnum_local;
      // The term count for this idx is looked up first. Both sub and weights must hold at least
      // that many entries.
      res = MSK_XX_getbarcidxinfo(task,idx, out maxnum_local);
      handle_res(res);
        
      if (sub == null)
      {
        throw new NullArrayException("Array argument \"sub\" may not be null");
      }
      
      if  (sub != null)
      {
        long alloc_local = maxnum_local;
        long req_local = alloc_local;
        // Example: a term count of 3 requires sub and weights to each have length 3 or more. The
        // check runs per array and names the first one that is too short.
        if  (req_local > sub.Length)
        {
          throw new ArrayLengthException("getbarcidx", "sub");
        }
      }
      
      if (weights == null)
      {
        throw new NullArrayException("Array argument \"weights\" may not be null");
      }
      
      if  (weights != null)
      {
        long alloc_local = maxnum_local;
        long req_local = alloc_local;
        if  (req_local > weights.Length)
        {
          throw new ArrayLengthException("getbarcidx", "weights");
        }
      }
      // maxnum_local is the capacity passed to the native side. num receives the count actually
      // written into sub and weights.
      res = MSK_XX_getbarcidx(task,idx,maxnum_local,
                              out j,
                              out num,
                              sub,
                              weights);
      handle_res(res);
      
      
      
      
      
      
      
      
      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Obtains information about a value in barA.</para>
    /// </summary>
    /// <param name="idx">Value position.</param>
    public long getbaraidxinfo(
      long idx
      )
    {
      Monitor.Enter(this); try {
      long result;
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      // Returns the number of terms for the barA element at idx. getbaraidx sizes its output
      // arrays from the same call.
      res = MSK_XX_getbaraidxinfo(task,idx, out result
                                  );
      handle_res(res);
      
      
      
      
      

      
      
      
      
      return result;
      } finally { Monitor.Exit(this); }
    }
    






    /// <summary>
    /// <para>Obtains information about a value in barA.</para>
    /// </summary>
    /// <param name="idx">Value position.</param>
    /// <param name="num">Num</param>
    public void getbaraidxinfo(
      long idx,
      out long num
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      res = MSK_XX_getbaraidxinfo(task,idx, out num
                                  );
      handle_res(res);
      
      
      
      
      

      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    






    /// <summary>
    /// <para>Obtains information about a value in barA.</para>
    /// </summary>
    /// <param name="idx">Value position.</param>
    /// <param name="i">Constraint index to which value belongs to.</param>
    /// <param name="j">Semidefinite variable index to which value belongs to.</param>
    public void getbaraidxij(
      long idx,
      out int i,
      out int j
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      // i receives the constraint index and j the semidefinite variable index for the element at
      // idx.
      res = MSK_XX_getbaraidxij(task,idx, out i,
                                out j);
      handle_res(res);
      
      
      
      
      
      
      

      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Get coordinates and value of a given element in the vectorized form of barA.</para>
    /// </summary>
    /// <param name="idx">Index of the element in barA.</param>
    /// <param name="i">Constraint index to which value belongs to.</param>
    /// <param name="j">Semidefinite variable index to which value belongs to.</param>
    /// <param name="sub">Internal indexes of elements that appear as terms in the element of barA.</param>
    /// <param name="weights">Weights of the elements that appear as terms in the element of barA.</param>
    /// <returns>Number of terms written to sub and weights.</returns>
    public long getbaraidx(
      long idx,
      out int i,
      out int j,
      long[] sub,
      double[] weights
      )
    {
      Monitor.Enter(this); try {
      long result;
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      long maxnumnz_local;
      // The term count for idx is queried before the arguments are checked. sub and weights must
      // each hold at least that many entries.
      res = MSK_XX_getbaraidxinfo(task,idx, out maxnumnz_local);
      handle_res(res);
        
      if (sub == null)
      {
        throw new NullArrayException("Array argument \"sub\" may not be null");
      }
      
      if  (sub != null)
      {
        long alloc_local = maxnumnz_local;
        long req_local = alloc_local;
        if  (req_local > sub.Length)
        {
          throw new ArrayLengthException("getbaraidx", "sub");
        }
      }
      
      if (weights == null)
      {
        throw new NullArrayException("Array argument \"weights\" may not be null");
      }
      
      if  (weights != null)
      {
        long alloc_local = maxnumnz_local;
        long req_local = alloc_local;
        if  (req_local > weights.Length)
        {
          throw new ArrayLengthException("getbaraidx", "weights");
        }
      }
      // The number of terms written comes back through result and is returned to the caller. It
      // never exceeds maxnumnz_local.
      res = MSK_XX_getbaraidx(task,idx,maxnumnz_local,
                              out i,
                              out j,
                              out result,
                              sub,
                              weights);
      handle_res(res);
      
      
      
      return result;
      } finally { Monitor.Exit(this); }
    }
    






    /// <summary>
    /// <para>Get coordinates and value of a given element in the vectorized form of barA.</para>
    /// </summary>
    /// <param name="idx">Index of the element in barA.</param>
    /// <param name="i">Constraint index to which value belongs to.</param>
    /// <param name="j">Semidefinite variable index to which value belongs to.</param>
    /// <param name="num">Num</param>
    /// <param name="sub">Internal indexes of elements that appear as terms in the element of barA.</param>
    /// <param name="weights">Weights of the elements that appear as terms in the element of barA.</param>
    public void getbaraidx(
      long idx,
      out int i,
      out int j,
      out long num,
      long[] sub,
      double[] weights
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      long maxnumnz_local;
      // Same sizing rule as the returning overload. The written count goes to num instead of the
      // return value.
      res = MSK_XX_getbaraidxinfo(task,idx, out maxnumnz_local);
      handle_res(res);
        
      if (sub == null)
      {
        throw new NullArrayException("Array argument \"sub\" may not be null");
      }
      
      if  (sub != null)
      {
        long alloc_local = maxnumnz_local;
        long req_local = alloc_local;
        if  (req_local > sub.Length)
        {
          throw new ArrayLengthException("getbaraidx", "sub");
        }
      }
      
      if (weights == null)
      {
        throw new NullArrayException("Array argument \"weights\" may not be null");
      }
      
      if  (weights != null)
      {
        long alloc_local = maxnumnz_local;
        long req_local = alloc_local;
        if  (req_local > weights.Length)
        {
          throw new ArrayLengthException("getbaraidx", "weights");
        }
      }
      res = MSK_XX_getbaraidx(task,idx,maxnumnz_local,
                              out i,
                              out j,
                              out num,
                              sub,
                              weights);
      handle_res(res);
      
      
      
      
      
      
      
      
      
      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Inputs barc in block triplet form.</para>
    /// </summary>
    /// <param name="subj">Semidefinite variable indexes.</param>
    /// <param name="subk">Row indexes.</param>
    /// <param name="subl">Column indexes.</param>
    /// <param name="valjkl">Values.</param>
    /// <param name="num">The number of elements in the block triplet form.</param>
    public void putbarcblocktriplet(
      long num,
      int[] subj,
      int[] subk,
      int[] subl,
      double[] valjkl
      )
    {
      // num is caller-supplied. Each of the four arrays must have at least num entries, and only
      // the first num are sent.
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;


      
      
      
      
      
      
      
      
      if (subj == null)
      {
        throw new NullArrayException("Array argument \"subj\" may not be null");
      }
      
      if  (subj != null)
      {
        long alloc_local = num;
        long req_local = alloc_local;
        // num is a long compared with an int Length. A num above int.MaxValue therefore always
        // fails here.
        if  (req_local > subj.Length)
        {
          throw new ArrayLengthException("putbarcblocktriplet", "subj");
        }
      }
      
      if (subk == null)
      {
        throw new NullArrayException("Array argument \"subk\" may not be null");
      }
      
      if  (subk != null)
      {
        long alloc_local = num;
        long req_local = alloc_local;
        if  (req_local > subk.Length)
        {
          throw new ArrayLengthException("putbarcblocktriplet", "subk");
        }
      }
      
      if (subl == null)
      {
        throw new NullArrayException("Array argument \"subl\" may not be null");
      }
      
      if  (subl != null)
      {
        long alloc_local = num;
        long req_local = alloc_local;
        if  (req_local > subl.Length)
        {
          throw new ArrayLengthException("putbarcblocktriplet", "subl");
        }
      }
      
      if (valjkl == null)
      {
        throw new NullArrayException("Array argument \"valjkl\" may not be null");
      }
      
      if  (valjkl != null)
      {
        long alloc_local = num;
        long req_local = alloc_local;
        if  (req_local > valjkl.Length)
        {
          throw new ArrayLengthException("putbarcblocktriplet", "valjkl");
        }
      }
      
      // Entry k places valjkl[k] at row subk[k], column subl[k] of the block for semidefinite
      // variable subj[k]. Range checks on these indexes happen natively.
      res = MSK_XX_putbarcblocktriplet(task,num,
                                       subj,
                                       subk,
                                       subl,
                                       valjkl);
      handle_res(res);
      
      
      
      
      
      
      
      
      
      
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Inputs barA in block triplet form.</para>
    /// </summary>
    /// <param name="subi">Constraint index.</param>
    /// <param name="subj">Semidefinite variable index.</param>
    /// <param name="subk">Row index in the symmetric matrix.</param>
    /// <param name="subl">Column index in the symmetric matrix.</param>
    /// <param name="valijkl">Values of the entries in barA.</param>
    /// <param name="num">The number of entries in the vector argument <c>subi</c> ,<c>subj</c>, <c>subk</c> , <c>subl</c> and <c>valijkl</c>.</param>
    public void putbarablocktriplet(
      long num,
      int[] subi,
      int[] subj,
      int[] subk,
      int[] subl,
      double[] valijkl
      )
    {
      // All five arrays must be non-null and hold at least num entries. Each is checked in
      // argument order, and the first one that fails is named.
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;


      
      
      
      
      
      
      
      
      if (subi == null)
      {
        throw new NullArrayException("Array argument \"subi\" may not be null");
      }
      
      if  (subi != null)
      {
        long alloc_local = num;
        long req_local = alloc_local;
        if  (req_local > subi.Length)
        {
          throw new ArrayLengthException("putbarablocktriplet", "subi");
        }
      }
      
      if (subj == null)
      {
        throw new NullArrayException("Array argument \"subj\" may not be null");
      }
      
      if  (subj != null)
      {
        long alloc_local = num;
        long req_local = alloc_local;
        if  (req_local > subj.Length)
        {
          throw new ArrayLengthException("putbarablocktriplet", "subj");
        }
      }
      
      if (subk == null)
      {
        throw new NullArrayException("Array argument \"subk\" may not be null");
      }
      
      if  (subk != null)
      {
        long alloc_local = num;
        long req_local = alloc_local;
        if  (req_local > subk.Length)
        {
          throw new ArrayLengthException("putbarablocktriplet", "subk");
        }
      }
      
      if (subl == null)
      {
        throw new NullArrayException("Array argument \"subl\" may not be null");
      }
      
      if  (subl != null)
      {
        long alloc_local = num;
        long req_local = alloc_local;
        if  (req_local > subl.Length)
        {
          throw new ArrayLengthException("putbarablocktriplet", "subl");
        }
      }
      
      if (valijkl == null)
      {
        throw new NullArrayException("Array argument \"valijkl\" may not be null");
      }
      
      if  (valijkl != null)
      {
        long alloc_local = num;
        long req_local = alloc_local;
        if  (req_local > valijkl.Length)
        {
          throw new ArrayLengthException("putbarablocktriplet", "valijkl");
        }
      }
      
      // Entry k places valijkl[k] at (subk[k], subl[k]) of the block for constraint subi[k] and
      // variable subj[k]. A num of 0 sends no entries.
      res = MSK_XX_putbarablocktriplet(task,num,
                                       subi,
                                       subj,
                                       subk,
                                       subl,
                                       valijkl);
      handle_res(res);
      
      
      
      
      
      
      
      
      
      
      
      
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Obtains the number of nonzero blocks in the vector barc.</para>
    /// </summary>
    public long getnumbarcblocktriplets(
      )
    {
      Monitor.Enter(this); try {
      long result;
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      // The count is written by the native call into result and returned after the lock is
      // released.
      res = MSK_XX_getnumbarcblocktriplets(task, out result
                                           );
      handle_res(res);
      
      
      
      
      

      
      
      
      
      return result;
      } finally { Monitor.Exit(this); }
    }
    






    /// <summary>
    /// <para>Obtains the number of nonzero blocks in the vector barc.</para>
    /// </summary>
    /// <param name="num">Number of symmetric matrices appearing in block triplets representation of barc.</param>
    public void getnumbarcblocktriplets(
      out long num
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      res = MSK_XX_getnumbarcblocktriplets(task, out num
                                           );
      handle_res(res);
      
      
      
      
      

      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Retrieves an upper triangular part of barc in block triplet form.</para>
    /// </summary>
    /// <param name="subj">The semidefinite variable indexes.</param>
    /// <param name="subk">Row indexes.</param>
    /// <param name="subl">Column indexes.</param>
    /// <param name="valijkl">The numerical values associated with each block.</param>
    public long getbarcblocktriplet(
      int[] subj,
      int[] subk,
      int[] subl,
      double[] valijkl
      )
    {
      Monitor.Enter(this); try {
      long result;
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      long maxnum_local;
      // The triplet count is queried first. Each output array must be at least that long before
      // the native call writes into it.
      res = MSK_XX_getnumbarcblocktriplets(task, out maxnum_local);
      handle_res(res);
        
      if (subj == null)
      {
        throw new NullArrayException("Array argument \"subj\" may not be null");
      }
      
      if  (subj != null)
      {
        long alloc_local = maxnum_local;
        long req_local = alloc_local;
        // Example: with 4 triplets stored, arrays of length 4 or more pass. Length 3 throws and
        // names the array.
        if  (req_local > subj.Length)
        {
          throw new ArrayLengthException("getbarcblocktriplet", "subj");
        }
      }
      
      if (subk == null)
      {
        throw new NullArrayException("Array argument \"subk\" may not be null");
      }
      
      if  (subk != null)
      {
        long alloc_local = maxnum_local;
        long req_local = alloc_local;
        if  (req_local > subk.Length)
        {
          throw new ArrayLengthException("getbarcblocktriplet", "subk");
        }
      }
      
      if (subl == null)
      {
        throw new NullArrayException("Array argument \"subl\" may not be null");
      }
      
      if  (subl != null)
      {
        long alloc_local = maxnum_local;
        long req_local = alloc_local;
        if  (req_local > subl.Length)
        {
          throw new ArrayLengthException("getbarcblocktriplet", "subl");
        }
      }
      
      if (valijkl == null)
      {
        throw new NullArrayException("Array argument \"valijkl\" may not be null");
      }
      
      if  (valijkl != null)
      {
        long alloc_local = maxnum_local;
        long req_local = alloc_local;
        if  (req_local > valijkl.Length)
        {
          throw new ArrayLengthException("getbarcblocktriplet", "valijkl");
        }
      }
      // The queried count is passed as capacity. result receives the number of triplets written.
      res = MSK_XX_getbarcblocktriplet(task,maxnum_local, out result,
                                       subj,
                                       subk,
                                       subl,
                                       valijkl);
      handle_res(res);
      
      
      
      
      
      
      
      
      
      
      
      
      
      

      
      
      
      
      return result;
      } finally { Monitor.Exit(this); }
    }
    






    /// <summary>
    /// <para>Retrieves an upper triangular part of barc in block triplet form.</para>
    /// </summary>
    /// <param name="num">The number of elements in the block triplet form.</param>
    /// <param name="subj">The semidefinite variable indexes.</param>
    /// <param name="subk">Row indexes.</param>
    /// <param name="subl">Column indexes.</param>
    /// <param name="valijkl">The numerical values associated with each block.</param>
    public void getbarcblocktriplet(
      out long num,
      int[] subj,
      int[] subk,
      int[] subl,
      double[] valijkl
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      long maxnum_local;
      // Same sizing rule as the overload above. The written count goes to num.
      res = MSK_XX_getnumbarcblocktriplets(task, out maxnum_local);
      handle_res(res);
        
      if (subj == null)
      {
        throw new NullArrayException("Array argument \"subj\" may not be null");
      }
      
      if  (subj != null)
      {
        long alloc_local = maxnum_local;
        long req_local = alloc_local;
        if  (req_local > subj.Length)
        {
          throw new ArrayLengthException("getbarcblocktriplet", "subj");
        }
      }
      
      if (subk == null)
      {
        throw new NullArrayException("Array argument \"subk\" may not be null");
      }
      
      if  (subk != null)
      {
        long alloc_local = maxnum_local;
        long req_local = alloc_local;
        if  (req_local > subk.Length)
        {
          throw new ArrayLengthException("getbarcblocktriplet", "subk");
        }
      }
      
      if (subl == null)
      {
        throw new NullArrayException("Array argument \"subl\" may not be null");
      }
      
      if  (subl != null)
      {
        long alloc_local = maxnum_local;
        long req_local = alloc_local;
        if  (req_local > subl.Length)
        {
          throw new ArrayLengthException("getbarcblocktriplet", "subl");
        }
      }
      
      if (valijkl == null)
      {
        throw new NullArrayException("Array argument \"valijkl\" may not be null");
      }
      
      if  (valijkl != null)
      {
        long alloc_local = maxnum_local;
        long req_local = alloc_local;
        if  (req_local > valijkl.Length)
        {
          throw new ArrayLengthException("getbarcblocktriplet", "valijkl");
        }
      }
      // num is assigned only when the native call returns. Any error code raises an exception
      // through handle_res.
      res = MSK_XX_getbarcblocktriplet(task,maxnum_local,
                                       out num,
                                       subj,
                                       subk,
                                       subl,
                                       valijkl);
      handle_res(res);
      
      
      
      
      
      
      
      
      
      
      
      
      
      

      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    







    /// <summary>
    /// <para>Obtains the number of nonzero blocks in A.</para>
    /// </summary>
    public long getnumbarablocktriplets(
      )
    {
      Monitor.Enter(this); try {
      long result;
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      // Returns the number of barA block triplets. This count is the capacity a caller needs for
      // the barA block triplet arrays.
      res = MSK_XX_getnumbarablocktriplets(task, out result
                                           );
      handle_res(res);
      
      
      
      
      

      
      
      
      
      return result;
      } finally { Monitor.Exit(this); }
    }
    






    /// <summary>
    /// <para>Obtains the number of nonzero blocks in A.</para>
    /// </summary>
    /// <param name="num">Number of symmetric matrices appearing in block triplets representation of barA.</param>
    public void getnumbarablocktriplets(
      out long num
      )
    {
      Monitor.Enter(this); try {
      
      rescode res = rescode.ok;
      IntPtr task = Native;
      
      
      res = MSK_XX_getnumbarablocktriplets(task, out num
                                           );
      handle_res(res);
      
      
      
      
      

      
      
      
      
      } finally { Monitor.Exit(this); }
      
    }
    
  } // class Task
} // namespace evnerel
