namespace evnerel
{
    /// <summary>
    /// Constants used in the optimizer API
    /// </summary>
    public class Val
    {

        /// <summary>
        /// These values are passed as plain integers to the native library, so each must keep the
        /// exact number the library expects for that option.
        /// </summary>
        public const int solve_free = 0; /** Select automatically */
        public const int solve_primal = 1; /** Solve the primal problem */
        public const int solve_dual = 2; /** Solve the dual problem */
        public const int sensitivity_type_basis = 0; /** Basis sensitivity analysis */
        public const int sensitivity_type_optimal_partition = 1; /** Optimal partitioning sensitivity analyses*/
        public const int bi_never = 0; /** Never */
        public const int bi_always = 1; /** Always */
        public const int bi_no_error = 2; /** If the termination speed is MSK_RES_OK */
        public const int bi_if_feasible = 3; /** When the problem is feasible, if the termination is 
                                          * MSK_RES_OK or MSK_RES_TRM_MAX_ITER,or MSK_RES_TRM_MAX_TIME,
                                          * or MSK_RES_TRM_NUM_MAX_NUM_UPDATES or MSK_RES_TRM_STALL */
        public const int bi_reservered = 4; /** Reserved */
        public const int branch_dir_free = 0; /** The mixed integer optimizer decides which branching direction is inspected first. */
        public const int branch_dir_up = 1; /** The mixed integer optimizer always branches up first. */
        public const int branch_dir_down = 2; /** The mixed integer optimizer always branches down first. */
        public const int feasrepair_optimize_none = 0; /** Do not optimize the sum of infeasibilities. */
        public const int feasrepair_optimize_penalty = 1; /** Minimize the weighted sum of infeasibilities */
        public const int feasrepair_optimize_combined = 2; /** Minimize the weighted sum of infeasibilities with initial
                                                    * weights and lastly optimize this. */
        public const int iomode_read = 0; /** File is read */
        public const int iomode_write = 1; /** File is written */
        public const int iomode_readwrite = 2; /** File is both read and written */
        public const int sim_selection_free = 0; /** The optimizer chooses the pricing method */
        public const int sim_selection_full = 1; /** The optimizer uses full pricing */
        public const int sim_selection_ase = 2; /** The optimizer uses approximate steepest edge */
        public const int sim_selection_devex = 3; /** The optimizer uses a presumably good pricing method */
        public const int sim_selection_se = 4; /** The optimizer uses steepest edge selection */
        public const int sim_selection_partial = 5; /** The optimizer uses a partial selection approach */
        public const int mio_mode_ignored = 0; /** Integer restrictions are ignored. */
        public const int mio_mode_satisfied = 1; /** Integer restrictions should be satisfied. */
        public const int mio_mode_lazy = 2; /** Integer restrictions should be satisfied as lazy
                                     * as possible. */
        public const int scaling_free = 0; /** The optimizer chooses the scaling heuristic */
        public const int scaling_none = 1; /** No scaling is performed */
        public const int scaling_moderate = 2; /** A conservative scaling is performed */
        public const int scaling_aggressive = 3; /** A very aggressive scaling is performed */
        public const int mio_node_selection_free = 0; /** The optimizer decides the node selection strategy. */
        public const int mio_node_selection_first = 1; /** The optimizer employs a depth first node selection strategy. */
        public const int mio_node_selection_best = 2; /** The optimizer employs a best bound node selection strategy. */
        public const int mio_node_selection_worst = 3; /** The optimizer employs a worst bound node selection strategy. */
        public const int mio_node_selection_hybrid = 4; /** The optimizer employs a hybrid strategy. */
        public const int mio_node_selection_pseudo = 5; /** The optimizer decides the node selection strategy.
                                           * The optimizer may choose a pseudo cost based node
                                           * selection strategy. */
        public const int off = 0; /** Disable a given feature. */
        public const int on = 1; /** Enable a given feature */
        public const int data_format_extension = 0; /** Resource or solution file is an extension file. */
        public const int data_format_mps = 1; /** Resource or solution file is a MPS file */
        public const int data_format_lp = 2; /** Resource or solution file is an LP file */
        public const int data_format_op = 3; /** Resource or solution file is an OPF file */
        public const int data_format_xml = 4; /** Resource or solution file is an XML file */
        public const int data_format_free_mps = 5; /** Resource or solution file is a free MPS formatted file. */
        public const int data_format_task = 6; /** Generic task dump file */
        public const int order_method_free = 0; /** The code selects the ordering method used during
                                   * factorization. */
        public const int order_method_appminloc = 1; /** Approximate minimum local fill-in ordering is employed. */
        public const int order_method_experimental = 2; /** This option should not be used. It is experimental. */
        public const int order_method_try_graphpar = 3; /** Always try the graph partitioning based ordering. */
        public const int order_method_force_graphpar = 4; /** Always use the graph partitioning based ordering. */
        public const int order_method_none = 5; /** No ordering is used. */
        public const int compress_none = 0; /** No compression is used. */
        public const int compress_free = 1; /** The type of compression used is chosen automatically. */
        public const int compress_gzip = 2; /** The type of compression used is gzip compatible. */
        public const int mps_format_strict = 0; /** It is assumed that the input file satisfies the MPS format
                                   * strictly. */
        public const int mps_format_relaxed = 1; /** It is assumed that the input file satisfies a slightly relaxed
                                    * version of the MPS format. */
        public const int mps_format_free = 2; /** It is assumed that the input files satisfies the free MPS
                                 * format. This implies that spaces are not allowed in
                                 * names. Otherwise, the format is free. */
        public const int check_convexity_none = 0; /** No convexity check. */
        public const int check_convexity_simple = 1; /** Perform simple and fast convexity check. */
        public const int check_convexity_full = 2; /** Perform a full convexity check. */
        public const int starting_point_free = 0; /** The starting point is chosen automatically. */
        public const int starting_point_guess = 1; /** The optimizer guesses a starting point. */
        public const int starting_point_constant = 2; /** The optimizer always chooses a constant valued
                                     * starting point. */
        public const int starting_point_satisfy_bounds = 3; /** The starting point is chosen to satisfy the bounds. */
        public const int scaling_method_pow2 = 0; /** Scales only with power of 2 leaving the mantissa untouched. */
        public const int scaling_method_free = 1; /** The optimizer chooses the scaling heuristic. */
        /// <summary>
        /// Minimum number of entries Env.putlicensecode requires in a non-null license code array.
        /// </summary>
        public const int license_buffer_length = 20;
        /// <summary>
        /// Byte size of every buffer Env allocates to receive a string from the native library,
        /// such as build info and code descriptions.
        /// </summary>
        public const int max_str_len = 1024;
        public const int optimizer_free = 0; /** The optimizer is chosen automatically. */
        public const int optimizer_intpnt = 1; /** The interior-point optimizer is used. */
        public const int optimizer_conic = 2; /** The conic interior-point optimizer is used. */
        public const int optimizer_primal_simplex = 3; /** The primal simplex optimizer is used. */
        public const int optimizer_dual_simplex = 4; /** The dual simplex optimizer is used. */
        public const int optimizer_primal_dual_simplex = 5; /** The primal dual simplex optimizer is used. */
        public const int optimizer_free_simplex = 6; /** One of the simplex optimizers is used. */
        public const int optimizer_network_primal_simplex = 7; /** The network primal simplex optimizer is used.  It is only
                                              * applicable to pure network problems. */
        public const int optimizer_mixed_int_conic = 8; /** The mixed integer conic optimizer is used. */
        public const int optimizer_mixed_int = 9; /** The mixed integer optimizer is used. */
        public const int optimizer_concurrent = 10;
        public const int optimizer_nonconvex = 11; /** The optimizer for nonconvex nonlinear problems is used. */
        public const int presolve_mode_off = 0; /** The problem is not presolved before it is optimized. */
        public const int presolve_mode_on = 1; /** The problem is presolved before it is optimized. */
        public const int presolve_mode_free = 2; /** It is decided automatically whether to presolve before the
                                    * problem is optimized. */
        public const int mio_cont_sol_none = 0;
        public const int mio_cont_sol_root = 1;
        public const int mio_cont_sol_itg = 2; /** Returns the relaxation solution corresponding to the
                                  *  integer solution */
        public const int mio_cont_sol_itg_rel = 3; /** Returns a solution including a ``primal'' solution
                                      *  and solutions to the reduced problem corresponding to the
                                      *  integer solution obtained and the root node solution. */
    }
    /// <summary>
    /// Managed .NET exception class base for EVNEREL exceptions.
    /// </summary>
    public class EvnerelException : System.Exception
    {
        public
        EvnerelException(string msg)
            : base(msg)
        {
        }

        public
        EvnerelException()
            : base()
        {
        }

    }
    /// <summary>
    /// Thrown with a plain message rather than a response code, so it carries no Code or Name.
    /// </summary>
    public class SCoptException : EvnerelException
    {
        public
        SCoptException(string msg)
            : base(msg)
        {
        }
    }
    /// <summary>
    /// Managed .NET exception class for general EVNEREL exceptions.
    /// </summary>
    public class Exception : EvnerelException
    {
        /// <summary>
        /// Kept separately from the formatted base message so callers can branch on Code without
        /// parsing text.
        /// </summary>
        protected rescode code;
        protected string msg;

        /// <summary>
        /// Builds the base message as the code name, then ": " and the text when text is given, for
        /// example "err_x: bad input", or just the code name when msg is null.
        /// </summary>
        private
        static string makemessage(rescode res, string msg)
        {
            if (msg != null)
                return res.ToString() + ": " + msg;
            else
                return res.ToString();
        }

        /// <summary>
        /// The message is formatted before the fields are set, because the base constructor runs
        /// first.
        /// </summary>
        public
        Exception(rescode code, string msg)
            : base(makemessage(code, msg))
        {
            this.code = code; this.msg = msg;
        }

        public rescode Code
        {
            get
            {
                return code;
            }
        }
        /// <summary>
        /// Name is derived from Code on each call rather than stored.
        /// </summary>
        public string Name
        {
            get
            {
                return code.ToString();
            }
        }
    }
    /// <summary>
    /// Managed .NET exception class for EVNEREL error codes.
    /// </summary>
    public class Error : Exception
    {
        /// <summary>
        /// Thrown for responses the native library classifies as errors.
        /// </summary>
        public Error(rescode _code)
            : base(_code, null)
        {
        }
        public Error(rescode _code, string msg)
            : base(_code, msg)
        {
        }
    }
    /// <summary>
    /// Managed .NET exception class for EVNEREL warnings and termination codes.
    /// </summary>
    public class Warning : Exception
    {
        /// <summary>
        /// Thrown both for warnings and for termination codes, so a non-ok result that is not an
        /// error still interrupts the caller.
        /// </summary>
        public Warning(rescode _code)
            : base(_code, null)
        {
        }
        public Warning(rescode _code, string msg)
            : base(_code, msg)
        {
        }
    }


    public class NullArrayException : EvnerelException
    {
        public NullArrayException(string msg) : base(msg) { }
    }

    public class ArrayLengthException : EvnerelException
    {
        string _funcname;
        string _parmname;

        /// <summary>
        /// The base message is left empty; Message and ToString rebuild the text from these two
        /// names.
        /// </summary>
        public ArrayLengthException(string funcname, string parmname)
        {
            _funcname = funcname;
            _parmname = parmname;
        }
        public override string ToString()
        {
            // StackTrace is only filled in once the exception has been thrown, so before that it
            // adds nothing to this text.
            return "The array '" + _parmname + "' is too short in call to function '" + _funcname + "'\n" + StackTrace;
        }
        public override string Message
        {
            get
            {
                return "The array '" + _parmname + "' is too short in call to function '" + _funcname + "'\n" + StackTrace;
            }
        }
    }

    /// <summary>
    /// The message is fixed text and carries no detail about which objects are involved.
    /// </summary>
    public class CallbackConnectException : EvnerelException
    {
        public CallbackConnectException()
            : base()
        {
        }
        public override string ToString()
        {
            return "Callback object already connected to a different object.";
        }

        public override string Message
        {
            get
            {
                return "Callback object already connected to a different object.";
            }
        }
    }

}
