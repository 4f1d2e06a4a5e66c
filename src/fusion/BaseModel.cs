/*
 * Wraps one native Task that is created in a single Env shared by every model, and records the
 * variables and constraints registered by name on the managed side. The Alloc_, Task_append_,
 * Task_put and bound methods write structure straight into the task, and the ones that change data
 * clear Synched. Task_solve runs the optimizer and copies each defined solution (interior, basic,
 * integer) into its own SolutionStruct; it sets Synched only if that whole read succeeds. Log
 * output from the task goes through msgclass to the writer chosen by Task_setLogHandler, and
 * Dispose releases the task.
 */
using System;
using System.Collections.Generic;
using System.IO;
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
  /// <summary>
  /// Wrapper around native EvnerelTask instance.
  /// Provides common helper functions. By default a task
  /// is created in the _global_env environment object.
  /// </summary>
  public class BaseModel : IDisposable
  {
    /// <summary>
    /// Log stream callback that keeps a back-reference to its model; any message that arrives while
    /// the model has no log writer is dropped.
    /// </summary>
    class msgclass : Stream
    {
      readonly BaseModel m;
      public msgclass(BaseModel mi) { m = mi; }
      public override void streamCB(string msg)
      {
        if (m.logwriter != null)
          m.logwriter.Write(msg);
      }
    }

    /// <summary>
    /// A solution struct. This structure captures a full solution
    /// reported by EvnerelTask.
    /// </summary>
    protected SolutionStruct Sol_itr;
    /// <summary>
    /// Each solution is filled by Task_solve and stays null when the task defines no solution of
    /// that type or when the last solve failed.
    /// </summary>
    protected SolutionStruct Sol_bas;
    protected SolutionStruct Sol_itg;

    /// <summary>
    /// Cleared by each method here that changes variables, bounds, coefficients, objective or
    /// integrality; set true only at the end of a Task_solve that read every solution without an
    /// exception.
    /// </summary>
    protected bool Synched;


    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for an unknown name; unnamed objects are
    /// never in the map, so HasVariable can be checked first.
    /// </summary>
    protected internal Variable Get_variable(string name)
    { return varNameMap[name]; }

    protected internal Constraint Get_constraint(string name)
    { return conNameMap[name]; }

    static Env _global_env;
    static int env_counter;

    /// <summary>
    /// Creates and initialises the shared Env the first time it is needed and returns that same
    /// instance on every later call; any failure during creation is rethrown as UnexpectedError
    /// carrying the original exception text.
    /// </summary>
    protected internal static Env globalEnv()
    {
      if (_global_env == null)
      {
        try
        {
          _global_env = new Env();
          _global_env.init();
          env_counter++;
        }
        catch (Exception ex)
        {
          throw new UnexpectedError(ex.ToString());
        }
      }
      return _global_env;
    }

    // The task
    Task task;

    // Model name 'model name'
    string modelname;

    //Model objective sense
    ObjectiveSense objsense;

    // Model objective expression
    FlatExpr objexpr;

    // Holds variable objects
    List<Variable> vars;

    // Holds constraint objects
    List<Constraint> cons;

    //Mapping from unique name to variable and constraint objects
    Dictionary<string, Variable> varNameMap;
    Dictionary<string, Constraint> conNameMap;

    //log handling
    TextWriter logwriter;

    /// <summary>
    /// The task is created before the try block, so if any later setup step throws, the half-built
    /// task is disposed and the exception rethrown unchanged.
    /// </summary>
    protected internal BaseModel(string name, string licpath)
    {
      modelname = name;
      task = new Task(globalEnv(), 0, 0);
      try
      {
        task.putintparam(iparam.log_expand, 0);

        if (name != null) task.puttaskname(name);

        vars = new List<Variable>();
        cons = new List<Constraint>();

        varNameMap = new Dictionary<string, Variable>();
        conNameMap = new Dictionary<string, Constraint>();

        // Log messages are discarded until Task_setLogHandler supplies a writer.
        logwriter = null;

        task.set_Stream(streamtype.log, new msgclass(this));
      }
      catch (Exception e)
      {
        task.Dispose(); task = null;
        throw;
      }
    }

 
    protected internal void Task_put_param(string name, string value)
    {
      task.putnastrparam(name, value);
    }

    protected internal void Task_put_param(string name, double value)
    {
      task.putnadouparam(name, value);
    }

    protected internal void Task_put_param(string name, int value)
    {
      task.putnaintparam(name, value);
    }

    protected internal void Task_setLogHandler(TextWriter h)
    { logwriter = h; }

    /// <summary>
    /// Null names are never stored in the maps, so a null name always gives false.
    /// </summary>
    protected internal bool HasVariable(string name)
    {
      return name != null && varNameMap.ContainsKey(name);
    }

    protected internal bool HasConstraint(string name)
    {
      return name != null && conNameMap.ContainsKey(name);
    }

    /// <summary>
    /// Every object goes into the list, but only named ones into the map; Dictionary.Add throws
    /// ArgumentException when the name is already present.
    /// </summary>
    protected internal void AddVariable(string name, Variable x)
    {
      vars.Add(x); if (name != null) varNameMap.Add(name, x);
    }

    protected internal void AddConstraint(string name, Constraint c)
    {
      cons.Add(c); if (name != null) conNameMap.Add(name, c);
    }
    
    protected internal int NumVariables() { return vars.Count; }
    protected internal int NumConstraints() { return cons.Count; }

    /// <summary>
    /// Create a new scalar variable in the underlying EvnerelTask instance.
    /// </summary>
    protected internal int Alloc_rangedvar(string name, 
                                         double lb, double ub)
    {
      // The current variable count becomes the index of the appended variable, e.g. a task with 4
      // variables gives the new one index 4.
      Synched = false;
      int j = task.getnumvar();
      task.appendvars(1);
      if (name != null)
        task.putvarname(j, name);
      task.putbound(accmode.var, j, boundkey.ra, lb, ub);
      return j;
    }

    /// <summary>
    /// Create a new scalar variable in the underlying EvnerelTask instance.
    /// </summary>
    protected internal int Alloc_linearvar(string name, RelationKey relkey, double bnd)
    {
      Synched = false;

      int j = task.getnumvar();
      task.appendvars(1);
      if (name != null) task.putvarname(j, name);

      // Only the bound that the key uses carries bnd, and the unused side is set to 0; any
      // relation other than the three listed, such as equality, fixes the variable at bnd.
      switch (relkey)
      {
        case RelationKey.IsFree:
          task.putbound(accmode.var, j, boundkey.fr, 0, 0);
          break;
        case RelationKey.LessThan:
          task.putbound(accmode.var, j, boundkey.up, 0, bnd);
          break;
        case RelationKey.GreaterThan:
          task.putbound(accmode.var, j, boundkey.lo, bnd, 0);
          break;
        default:
          task.putbound(accmode.var, j, boundkey.fx, bnd, bnd);
          break;
      }

      return j;
    }

    protected internal void Task_con_name(int idx, string name)
    { task.putconname(idx, name); }

    protected internal void Task_var_name(int idx, string name)
    { task.putvarname(idx, name); }

    protected internal void Task_cone_name(int idx, string name)
    { task.putconename(idx, name); }
    
    protected void Task_barvar_name(int idx, string name)
    { task.putbarvarname(idx, name); }

    protected internal int Task_barvardim(int index)
    { return task.getdimbarvarj(index); }

    protected internal int Task_numcon() { return task.getnumcon(); }
    protected internal int Task_numvar() { return task.getnumvar(); }
    protected internal int Task_numcone() { return task.getnumcone(); }
    protected internal int Task_numbarvar() { return task.getnumbarvar(); }

    /// <summary>
    /// Applies one bound key to the half-open index range [first,last), e.g. first 3 and last 6
    /// give n = 3 entries for indices 3, 4 and 5. A null bound array is replaced by n zeros, which
    /// is how the fr variants supply values.
    /// </summary>
    void task_putboundslice(accmode acc, int first, int last, double[] bl, double[] bu, boundkey bk)
    {
      int n = last - first;
      if (bl == null)
        bl = new double[n];
      if (bu == null)
        bu = new double[n];

      boundkey[] bkv = new boundkey[n];
      for (int i = 0; i < n; ++i)
        bkv[i] = bk;
      task.putboundslice(acc, first, last, bkv, bl, bu);
    }

    /// <summary>
    /// Same as the slice form but for an explicit index list, so n is the list length and bl and bu
    /// must be aligned with idxs.
    /// </summary>
    void task_putboundlist(accmode acc, int[] idxs, double[] bl, double[] bu, boundkey bk)
    {
      int n = idxs.Length;
      if (bl == null)
        bl = new double[n];
      if (bu == null)
        bu = new double[n];

      boundkey[] bkv = new boundkey[n];
      for (int i = 0; i < n; ++i)
        bkv[i] = bk;
      task.putboundlist(acc, idxs, bkv, bl, bu);  
    }

    protected internal void Task_con_putboundslice_fx(int first, int last, double[] rhs)
    {
      // The one rhs array is passed as both lower and upper bound, so for fx both sides equal rhs.
      task_putboundslice(accmode.con, first, last, rhs, rhs, boundkey.fx);
    }

    protected internal void Task_con_putboundslice_lo(int first, int last, double[] rhs)
    {
      task_putboundslice(accmode.con, first, last, rhs, rhs, boundkey.lo);
    }

    protected internal void Task_con_putboundslice_up(int first, int last, double[] rhs)
    {
      task_putboundslice(accmode.con, first, last, rhs, rhs, boundkey.up);
    }

    protected internal void Task_con_putboundslice_ra(int first, int last, double[] lb, double[] ub)
    {
      task_putboundslice(accmode.con, first, last, lb, ub, boundkey.ra);
    }

    protected internal void Task_con_putboundslice_fr(int first, int last)
    {
      task_putboundslice(accmode.con, first, last, null, null, boundkey.fr);
    }

    protected internal void Task_var_putboundslice_fx(int first, int last, double[] rhs)
    {
      task_putboundslice(accmode.var, first, last, rhs, rhs, boundkey.fx);
    }

    protected internal void Task_var_putboundslice_lo(int first, int last, double[] rhs)
    {
      task_putboundslice(accmode.var, first, last, rhs, rhs, boundkey.lo);
    }

    protected internal void Task_var_putboundslice_up(int first, int last, double[] rhs)
    {
      task_putboundslice(accmode.var, first, last, rhs, rhs, boundkey.up);
    }

    protected internal void Task_var_putboundslice_ra(int first, int last, double[] lb, double[] ub)
    {
      task_putboundslice(accmode.var, first, last, lb, ub, boundkey.ra);
    }

    protected internal void Task_var_putboundslice_fr(int first, int last)
    {
      task_putboundslice(accmode.var, first, last, null, null, boundkey.fr);
    }

    protected internal void Task_con_putboundlist_fx(int[] idxs, double[] rhs)
    {
      task_putboundlist(accmode.con, idxs, rhs, rhs, boundkey.fx);
    }

    protected internal void Task_con_putboundlist_lo(int[] idxs, double[] rhs)
    {
      task_putboundlist(accmode.con, idxs, rhs, rhs, boundkey.lo);
    }

    protected internal void Task_con_putboundlist_up(int[] idxs, double[] rhs)
    {
      task_putboundlist(accmode.con, idxs, rhs, rhs, boundkey.up);
    }

    protected internal void Task_con_putboundlist_ra(int[] idxs, double[] lb, double[] ub)
    {
      task_putboundlist(accmode.con, idxs, lb, ub, boundkey.ra);
    }

    /// <summary>
    /// The solution summary is written to the log stream, which reaches the model's log writer
    /// through msgclass. A solver Error becomes OptimizeError, and a Warning is caught without
    /// further action.
    /// </summary>
    protected internal void Task_optimize()
    {
      try
      {
        task.optimize();
        task.solutionsummary(streamtype.log);
      }
      catch (Error e)
      {
        throw new OptimizeError("Error occurred while optimizeing");
      }
      catch (Warning w) { }
    }

    /// <summary>
    /// Returns the variable count before appending, which is the index of the first new variable.
    /// </summary>
    int task_appendvars(int num)
    {
      int j0 = task.getnumvar();
      task.appendvars(num);
      return j0;
    }

    int task_appendcons(int num)
    {
      int i0 = task.getnumcon();
      task.appendcons(num);
      return i0;
    }

    /// <summary>
    /// Append num variables to the underlying task and return
    /// the index of the first one.
    /// </summary>
    protected internal int Task_append_var(int num)
    {    
      int j0 = task_appendvars(num);
      return j0;
    }

    /// <summary>
    /// All num new matrix variables share the dimension size, e.g. size 3 and num 2 give dims
    /// {3,3}; the returned index is that of the first new one.
    /// </summary>
    protected internal int Task_append_barvar(int size, int num)
    {
      int j0 = task.getnumbarvar();
      int[] dims = new int[num];
      for (int i=0;i<num;++i) dims[i]=size;
      task.appendbarvars(dims);
      return j0;
    }
    /// <summary>
    /// Append num constraints to the underlying task and return
    /// the index of the first one.
    /// </summary>
    protected internal int Task_append_con(int num)
    {  return task_appendcons(num); }

    /// <summary>
    /// Appends num quadratic cones of conesize members each, with the member block starting at
    /// first; cparam stays all zeros. Library exceptions are rethrown as UnexpectedError, and the
    /// returned value is the index of the first new cone.
    /// </summary>
    protected internal int Task_append_quadcone(int conesize, int first, int num)
    {
      try
      {
        int i0 = task.getnumcone();

        conetype[] ct = new conetype[num];
        int[] csizes = new int[num];
        double[] cparam = new double[num];

        for (int k = 0; k < num; ++k)
          ct[k] = conetype.quad;

        for (int k = 0; k < num; ++k)
          csizes[k] = conesize;

        task.appendconesseq(ct, cparam, csizes, first);

        return i0;
      }
      catch (EvnerelException e)
      {
        throw new UnexpectedError(e.ToString());
      }
    }

    // Create rotated quadratic cone
    protected internal int Task_append_rquadcone(int conesize, int first, int num)
    {
      try
      {
        int i0 = task.getnumcone();

        conetype[] ct = new conetype[num];
        int[] csizes = new int[num];
        double[] cparam = new double[num];

        for (int k = 0; k < num; ++k)
          ct[k] = conetype.rquad;

        for (int k = 0; k < num; ++k)
          csizes[k] = conesize;

        task.appendconesseq(ct, cparam, csizes, first);

        return i0;
      }
      catch (EvnerelException e)
      {
        throw new UnexpectedError(e.ToString());
      }
    }

    /// <summary>
    /// Set row-contiguous data indexed by a slice
    /// [first,last). This data arrangement
    /// corresponds to a contiguous set of
    /// linear constraints.
    /// </summary>
    protected internal void Task_putarowslice(int first, int last, long[] ptrb_, int[] subj, double[] cof)
    {
      Synched = false;
      int n = last - first;
      long[] ptb = new long[n];
      long[] pte = new long[n];
      int[] ridxj = new int[n];

      // A row may hold a column more than once, as x - x does, while the task takes each entry
      // of a row once, so repeated columns are summed into their first entry.
      int[] msubj = new int[subj.Length];
      double[] mcof = new double[subj.Length];
      Dictionary<int, long> pos = new Dictionary<int, long>();
      long nz = 0;

      // Rows are contigous and one-to-one with their indexes,
      // so listing them in order is enough.
      for (int i = 0; i < n; ++i)
      {
        ridxj[i] = i + first;
        ptb[i] = nz;
        // The position map is cleared per row, so a column is only merged with repeats inside the
        // same row. For example subj {2,5,2} with cof {1,3,-1} becomes msubj {2,5} and mcof {0,3},
        // with nz advancing by 2.
        pos.Clear();
        for (long k = ptrb_[i]; k < ptrb_[i + 1]; ++k)
        {
          long p;
          if (pos.TryGetValue(subj[k], out p))
            mcof[p] += cof[k];
          else
          {
            pos[subj[k]] = nz;
            msubj[nz] = subj[k];
            mcof[nz] = cof[k];
            ++nz;
          }
        }
        // ptb[i] and pte[i] bound row i's merged entries inside msubj and mcof.
        pte[i] = nz;
      }

      task.putarowlist(ridxj, ptb, pte, msubj, mcof);
    }

    protected internal void Task_putaijlist(int[] subi, int[] subj, double[] cof, long num)
    {
      Synched = false;
      // num is narrowed from long to int before being passed as the entry count.
      task.putaijlist((int)num, subi, subj, cof);
    }

    protected internal int Task_append_barmatrix(int dim, int[] subi, int[] subj, double[] cof)
    {
      Synched = false;
      // Returns the index of the stored symmetric matrix, narrowed from long to int.
      return (int)task.appendsparsesymmat(dim, subi, subj, cof);
    }
    /// <summary>
    /// Puts matrix k_ with weight 1.0 as the bar coefficient of constraint i and matrix variable j.
    /// </summary>
    protected internal void Task_putbaraij(int i, int j, int k_)
    {
      Synched = false;
      task.putbaraij(i, j, new long[] { k_ }, new double[] { 1.0 });
    }

    protected internal void Task_putbaraij(int i, int j, int[] k_)
    {
      Synched = false;
      
      // Indices are widened to long and each listed matrix gets weight 1.0, so the entry is their
      // plain sum.
      long[] ix8 = new long[k_.Length];
      int k;
      for (k = 0; k < k_.Length; ++k) ix8[k] = k_[k];
      double[] ones = new double[k_.Length];
      for (int l = 0; l < k_.Length; ++l) ones[l] = 1.0;

      task.putbaraij(i, j, ix8, ones);
    }

    protected internal void Task_putbarcj(int j, int[] k_)
    {
      Synched = false;
      
      long[] ix8 = new long[k_.Length];
      int k;
      for (k = 0; k < k_.Length; ++k) ix8[k] = k_[k];
      double[] ones = new double[k_.Length];
      for (int l = 0; l < k_.Length; ++l) ones[l] = 1.0;

      task.putbarcj(j, ix8, ones);
    }

    /// <summary>
    /// Single-matrix form of the above: matrix k_ with weight 1.0 becomes the objective coefficient
    /// of matrix variable j.
    /// </summary>
    protected internal void Task_putbarcj(int j, int k_)
    {
      Synched = false;
      task.putbarcj(j, new long[] { k_ }, new double[] { 1.0 });
    }


    protected internal void Task_putobjectivename(string name)
    {
      // A null name is sent as an empty string.
      task.putobjname((name != null) ? name : "");
    }

    protected internal void Task_putobjective(bool maximize,
                                            int[] subj,
                                            double[] cof,
                                            double cfix)
    {
      Synched = false;

      // Builds a dense coefficient vector over every variable, so variables absent from subj get 0
      // and any earlier coefficient is overwritten. Repeated indices add up, e.g. numvar 4, subj
      // {1,1,3} and cof {2,5,-1} give C = {0,7,0,-1}; each subj index must be below the variable
      // count.
      double[] C = new double[task.getnumvar()];
      int[] rgvar = Tools.Range(C.Length);

      for (int i = 0; i < subj.Length; ++i)
        C[subj[i]] += cof[i];

      task.putclist(rgvar, C);
      task.putcfix(cfix);
      task.putobjsense(maximize ? evnerel.objsense.maximize : evnerel.objsense.minimize);
    }


    /// <summary>
    /// Removes every cone, variable, constraint and matrix variable appended after the given
    /// counts. All current counts are read before any removal, so each comparison uses the sizes
    /// from before cleanup.
    /// </summary>
    protected internal void Task_cleanup(int inumvar,
      int inumcon,
      int inumcone,
      int inumbarvar)
    {
      int firstvar = inumvar;
      int firstcon = inumcon;
      int firstcone = inumcone;
      int firstbarvar = inumbarvar;

      int numvar = task.getnumvar();
      int numcon = task.getnumcon();
      int numcone = task.getnumcone();
      int numbarvar = task.getnumbarvar();

      if (firstcone < numcone)
      {
        int[] rgrem = Tools.Range(firstcone, numcone);
        task.removecones(rgrem);
      }
      if (firstvar < numvar)
      {
        int[] rgrem = Tools.Range(firstvar, numvar);
        task.removevars(rgrem);
      }
      if (firstcon < numcon)
      {
        int[] rgrem = Tools.Range(firstcon, numcon);
        task.removecons(rgrem);
      }
      if (firstbarvar < numbarvar)
      {
        int[] rgrem = Tools.Range(firstbarvar, numbarvar);
        task.removebarvars(rgrem);
      }
    }

    protected void Task_write(string filename) 
    {
      // Solution output is switched on before writing, so the written file carries solutions as
      // well as the model.
      task.putintparam(iparam.opf_write_solutions, (int)onoffkey.on);
      task.writedata(filename);
    }

    /// <summary>
    /// Maps the solver status to a primal and a dual status. Integer statuses leave the dual
    /// Unknown. A primal infeasibility certificate is recorded on the dual side and a dual
    /// infeasibility certificate on the primal side. Any status not listed sets both to Unknown.
    /// </summary>
    void convertSolutionStatus(soltype soltype, SolutionStruct sol, solsta status)
    {
      switch (status)
      {
        case solsta.optimal:   // Optimal bfs
          sol.Pstatus = SolutionStatus.Optimal;
          sol.Dstatus = SolutionStatus.Optimal;
          break;
        case solsta.near_optimal:
          sol.Pstatus = SolutionStatus.NearOptimal;
          sol.Dstatus = SolutionStatus.NearOptimal;
          break;
        case solsta.integer_optimal:
          sol.Pstatus = SolutionStatus.Optimal;
          sol.Dstatus = SolutionStatus.Unknown;
          break;
        case solsta.near_integer_optimal:
          sol.Pstatus = SolutionStatus.NearOptimal;
          sol.Dstatus = SolutionStatus.Unknown;
          break;
        case solsta.prim_and_dual_feas:
          sol.Pstatus = SolutionStatus.Feasible;
          sol.Dstatus = SolutionStatus.Feasible;
          break;
        case solsta.near_prim_and_dual_feas:
          sol.Pstatus = SolutionStatus.NearFeasible;
          sol.Dstatus = SolutionStatus.NearFeasible;
          break;
        case solsta.prim_feas:
          sol.Pstatus = SolutionStatus.Feasible;
          sol.Dstatus = SolutionStatus.Unknown;
          break;
        case solsta.near_prim_feas:
          sol.Pstatus = SolutionStatus.NearFeasible;
          sol.Dstatus = SolutionStatus.Unknown;
          break;
        case solsta.dual_feas:
          sol.Pstatus = SolutionStatus.Unknown;
          sol.Dstatus = SolutionStatus.Feasible;
          break;
        case solsta.near_dual_feas:
          sol.Pstatus = SolutionStatus.Unknown;
          sol.Dstatus = SolutionStatus.NearFeasible;
          break;
        case solsta.prim_infeas_cer:
          sol.Pstatus = SolutionStatus.Unknown;
          sol.Dstatus = SolutionStatus.Certificate;
          break;
        case solsta.near_prim_infeas_cer:
          sol.Pstatus = SolutionStatus.Unknown;
          sol.Dstatus = SolutionStatus.NearCertificate;
          break;
        case solsta.near_dual_infeas_cer:
          sol.Pstatus = SolutionStatus.NearCertificate;
          sol.Dstatus = SolutionStatus.Unknown;
          break;
        case solsta.dual_infeas_cer:
          sol.Pstatus = SolutionStatus.Certificate;
          sol.Dstatus = SolutionStatus.Unknown;
          break;
        default:
          sol.Pstatus = SolutionStatus.Unknown;
          sol.Dstatus = SolutionStatus.Unknown;
          break;
      }
    }

    /// <summary>
    /// Marks every listed variable as integer in one call; library exceptions are rethrown as
    /// UnexpectedError.
    /// </summary>
    protected internal void Task_var_putintlist(int[] idxs)
    {
      Synched = false;
      try
      {
        evnerel.variabletype[] vtypes = new evnerel.variabletype[idxs.Length];

        for (int i = 0; i < idxs.Length; ++i)
          vtypes[i] = evnerel.variabletype.type_int;

        task.putvartypelist(idxs, vtypes);

      }
      catch (EvnerelException e)
      {
        throw new UnexpectedError(e.ToString());
      }
    }

    // This is the place where we perform reading of the solution from the underlying EvnerelTask. 
    protected internal void Task_solve()
    {
      bool success = false;
      try
      {
        
        try
        {
          task.optimize();
        }
        catch (Error ex)
        {
          throw new OptimizeError(ex.ToString());
        }
        catch (Warning w) { }

        // determine size of objects
        int numcon = task.getnumcon();
        int numvar = task.getnumvar();
        int numcone = task.getnumcone();
        int numbarvar = task.getnumbarvar();

        bool basisdef = (0 != task.solutiondef(soltype.bas));
        bool itrdef = (0 != task.solutiondef(soltype.itr));
        bool itgdef = (0 != task.solutiondef(soltype.itg));

        // Old solutions are cleared first, so a type that is no longer defined ends up null and is
        // not left over from a previous solve.
        Sol_itr = null;
        Sol_bas = null;
        Sol_itg = null;

        prosta prosta;
        solsta solsta;

        if (itrdef)
        {
          Sol_itr = new SolutionStruct(numvar, numcon, numcone, numbarvar);

          task.getsolution(soltype.itr, out prosta, out solsta,
                           null,
                           null,
                           null,
                           Sol_itr.Xc, // Constraint activity
                           Sol_itr.Xx, // Variable activity
                           Sol_itr.Y,  // Lagrangian
                           Sol_itr.Slc,
                           Sol_itr.Suc,
                           Sol_itr.Slx,
                           Sol_itr.Sux,
                           Sol_itr.Snx);
          if (numbarvar > 0)
          {
            for (int i = 0; i < numbarvar; ++i)
            {
              int dim = task.getdimbarvarj(i);
              // Matrix variables are held in packed triangular form of dim*(dim+1)/2 values, e.g.
              // dim 3 gives 6 entries.
              Sol_itr.Barx[i] = new double[dim * (dim + 1) / 2];
              Sol_itr.Bars[i] = new double[dim * (dim + 1) / 2];
              task.getbarxj(soltype.itr, i, Sol_itr.Barx[i]);
              task.getbarsj(soltype.itr, i, Sol_itr.Bars[i]);
            }
          }
          task.getprimalobj(soltype.itr, out Sol_itr.Pobj);
          task.getdualobj(soltype.itr, out Sol_itr.Dobj);
          convertSolutionStatus(soltype.itr, Sol_itr, solsta);
        }

        if (basisdef)
        {
          Sol_bas = new SolutionStruct(numvar, numcon, numcone, numbarvar);

          task.getsolution(soltype.bas, out prosta, out solsta, null,
                           null,
                           null,
                           Sol_bas.Xc, // Constraint activity
                           Sol_bas.Xx, // Variable activity
                           Sol_bas.Y,  // Lagrangian
                           Sol_bas.Slc,
                           Sol_bas.Suc,
                           Sol_bas.Slx,
                           Sol_bas.Sux,
                           Sol_bas.Snx);
          if (numbarvar > 0)
          {
            for (int i = 0; i < numbarvar; ++i)
            {
              int dim = task.getdimbarvarj(i);
              Sol_bas.Barx[i] = new double[dim * (dim + 1) / 2];
              Sol_bas.Bars[i] = new double[dim * (dim + 1) / 2];
              task.getbarxj(soltype.bas, i, Sol_bas.Barx[i]);
              task.getbarsj(soltype.bas, i, Sol_bas.Bars[i]);
            }
          }
          task.getprimalobj(soltype.bas, out Sol_bas.Pobj);
          task.getdualobj(soltype.bas, out Sol_bas.Dobj);
          convertSolutionStatus(soltype.bas, Sol_bas, solsta);
        }

        if (itgdef)
        {
          Sol_itg = new SolutionStruct(numvar, numcon, numcone, numbarvar);
          // The integer solution carries only activities, so the dual arrays are passed as null
          // and no dual objective is read.
          task.getsolution(soltype.itg, out prosta, out solsta, null,
                           null,
                           null,
                           Sol_itg.Xc, // Constraint activity
                           Sol_itg.Xx, // Variable activity
                           null,
                           null,
                           null,
                           null,
                           null,
                           null);
          if (numbarvar > 0)
          {
            for (int i = 0; i < numbarvar; ++i)
            {
              int dim = task.getdimbarvarj(i);
              Sol_itg.Barx[i] = new double[dim * (dim + 1) / 2];
              Sol_itg.Bars[i] = new double[dim * (dim + 1) / 2];
              task.getbarxj(soltype.itg, i, Sol_itg.Barx[i]);
              task.getbarsj(soltype.itg, i, Sol_itg.Bars[i]);

            }
          }
          task.getprimalobj(soltype.itg, out Sol_itg.Pobj);
          convertSolutionStatus(soltype.itg, Sol_itg, solsta);
        }
        success = true;
      }
      finally
      {
        // On any exception all three solutions are dropped, so callers never see a mix of new and
        // stale results; Synched also stays as it was because the line after the finally block is
        // skipped.
        if (!success)
        {
          Sol_itr = null;
          Sol_bas = null;
          Sol_itg = null;
        }
      }
      Synched = true;
    }

    /// <summary>
    /// Writes a human readable dump of the internal data structures
    /// to specified file.
    /// </summary>
    /// <param name="filename">filename to dump output into</param>
    public void Dump(string filename)
    {
      using (StreamWriter f = new StreamWriter(filename))
      {
        int numvar = task.getnumvar();
        int numcon = task.getnumcon();
        int numcone = task.getnumcone();

        f.WriteLine("numvar = {0}", numvar);
        f.WriteLine("numcon = {0}", numcon);

        f.WriteLine("Variables:");
        for (int i = 0; i < numvar; ++i)
          f.WriteLine("  x[{0}] = {1}", i, task.getvarname(i));

        f.WriteLine("Constraints:");
        for (int i = 0; i < numcon; ++i)
          f.WriteLine("  c[{0}] = {1}", i, task.getconname(i));

        f.WriteLine("Cones:");
        for (int i = 0; i < numcone; ++i)
          f.WriteLine("  cone[{0}] = {1}", i, task.getconename(i));

      }
    }

    /// <summary>
    /// Frees the underlying task associated with the module.
    /// </summary>
    public void Dispose()
    {
      // The null check makes repeated calls harmless; only the task is disposed, and the shared
      // Env is kept.
      if (task != null)
      {
        task.Dispose();
        task = null;
        --env_counter;
      }  
    }

    /// <summary>
    /// Returns null once Dispose has run.
    /// </summary>
    public Task GetTask()
    {
      return task;
    }
  }
}
