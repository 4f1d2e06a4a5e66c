/*
 * Turns a camelCase response-code name, such as "errInvSkx", into the integer value of the
 * matching evnerel.rescode member, here err_inv_skx, and returns -1 when no listed name matches.
 * String_to_rescode_value does all of it with one long chain of if statements. Each statement
 * compares the input against one literal through Utils.Tools.Equals and returns at the first hit.
 * Nothing is stored, cached or shared between calls, so calls need no set order. Because the
 * method is private and static, only code inside the partial Parameters class can call it, and it
 * needs no instance.
 */
namespace evnerel.fusion
{
    using System;
    using evnerel.fusion;
    /// <summary>
    /// <para>
    /// A collection of <c>Parameter</c> objects for setting various optimizer parameters.
    /// </para>
    /// 
    /// <para>
    /// This class allows the user to set the value of all possible parameters of the EVNEREL
    /// optimizer in a statically typed manner. Essentially this class replaces the generic
    /// <c>setSolverParam</c> and <c>getSolverDoubleInfo</c> methods from the
    /// earlier Fusion interface versions.
    /// </para>
    /// </summary>
    public partial class Parameters
    {

  // Static map from name to response code
  static private int String_to_rescode_value(String v) 
  {
    // The chain holds 403 tests, one per four-line block, and control leaves at the first
    // comparison that succeeds. An input that matches none of them runs all 403 comparisons before
    // it reaches the closing return -1. Lookup cost therefore grows with a name's position: this
    // first name takes one comparison, and "errNameIsNull" at the bottom takes all 403.
    if (Utils.Tools.Equals(v,"errParamType"))
    {
      // The cast gives the enum member's underlying integer rather than the rescode type itself.
      // Returning int is what lets the miss value -1 share one return type with every hit.
      return (int)evnerel.rescode.err_param_type;
    }
    // Names follow one pattern: the camelCase string becomes the snake_case member by lowering
    // each capital and putting an underscore before it, so "errInvSkx" splits into err, Inv and
    // Skx and gives err_inv_skx. The same rule gives err_inv_skn and err_inv_skc just below, and
    // err_inv_sk and err_inv_sk_str further down: five distinct members that differ only at the
    // end.
    if (Utils.Tools.Equals(v,"errInvSkx"))
    {
      return (int)evnerel.rescode.err_inv_skx;
    }
    // A single capital letter forms a segment of its own, so "errMulAElement" splits into err,
    // Mul, A and Element and maps to err_mul_a_element. "errUpperBoundIsANan", "errNanInC" and
    // "errYIsUndefined" further down follow the same rule.
    if (Utils.Tools.Equals(v,"errMulAElement"))
    {
      return (int)evnerel.rescode.err_mul_a_element;
    }
    if (Utils.Tools.Equals(v,"errInvalidNameInSolFile"))
    {
      return (int)evnerel.rescode.err_invalid_name_in_sol_file;
    }
    if (Utils.Tools.Equals(v,"errInvalidNetworkProblem"))
    {
      return (int)evnerel.rescode.err_invalid_network_problem;
    }
    // The tests are sorted neither by prefix nor by alphabet. Names beginning "errMps", like this
    // one, turn up again far below (errMpsMulConName, errMpsTabInField3, errMpsNoObjective and
    // more), so checking whether a name is already handled means searching the whole chain.
    if (Utils.Tools.Equals(v,"errMpsMulQsec"))
    {
      return (int)evnerel.rescode.err_mps_mul_qsec;
    }
    if (Utils.Tools.Equals(v,"errSenIndexInvalid"))
    {
      return (int)evnerel.rescode.err_sen_index_invalid;
    }
    if (Utils.Tools.Equals(v,"errInvSkn"))
    {
      return (int)evnerel.rescode.err_inv_skn;
    }
    if (Utils.Tools.Equals(v,"errInvSkc"))
    {
      return (int)evnerel.rescode.err_inv_skc;
    }
    // Each test returns at once, so the result for "errIndexIsTooLarge" does not depend on the
    // bare "errIndex" test much later in the chain. As long as Utils.Tools.Equals reports a match
    // only for the literal it is given, moving a block changes how many comparisons a lookup costs
    // and nothing else.
    if (Utils.Tools.Equals(v,"errIndexIsTooLarge"))
    {
      return (int)evnerel.rescode.err_index_is_too_large;
    }
    if (Utils.Tools.Equals(v,"errFeasrepairCannotRelax"))
    {
      return (int)evnerel.rescode.err_feasrepair_cannot_relax;
    }
    if (Utils.Tools.Equals(v,"errInvConeTypeStr"))
    {
      return (int)evnerel.rescode.err_inv_cone_type_str;
    }
    // Warnings sit among the errors: a name starting with "wrn" maps to the wrn_ member of the
    // same rescode enum. One lookup therefore resolves errors, warnings, "trm" codes and the plain
    // "ok", and the caller does not need to know the category in advance.
    if (Utils.Tools.Equals(v,"wrnLicenseFeatureExpire"))
    {
      return (int)evnerel.rescode.wrn_license_feature_expire;
    }
    if (Utils.Tools.Equals(v,"errInvalidCompression"))
    {
      return (int)evnerel.rescode.err_invalid_compression;
    }
    if (Utils.Tools.Equals(v,"wrnZerosInSparseRow"))
    {
      return (int)evnerel.rescode.wrn_zeros_in_sparse_row;
    }
    if (Utils.Tools.Equals(v,"wrnSolFileIgnoredCon"))
    {
      return (int)evnerel.rescode.wrn_sol_file_ignored_con;
    }
    // The short form "errArgIsTooLarge" is a separate entry from "errArgumentIsTooLarge" further
    // down. Each maps to its own member, err_arg_is_too_large here and err_argument_is_too_large
    // there, so the exact spelling passed in decides which value comes back.
    if (Utils.Tools.Equals(v,"errArgIsTooLarge"))
    {
      return (int)evnerel.rescode.err_arg_is_too_large;
    }
    if (Utils.Tools.Equals(v,"errUserNloFunc"))
    {
      return (int)evnerel.rescode.err_user_nlo_func;
    }
    if (Utils.Tools.Equals(v,"wrnZeroAij"))
    {
      return (int)evnerel.rescode.wrn_zero_aij;
    }
    if (Utils.Tools.Equals(v,"errLpWriteConicProblem"))
    {
      return (int)evnerel.rescode.err_lp_write_conic_problem;
    }
    if (Utils.Tools.Equals(v,"errUpperBoundIsANan"))
    {
      return (int)evnerel.rescode.err_upper_bound_is_a_nan;
    }
    // The "errSymMat" names (this one, and later errSymMatInvalidRowIndex, errSymMatInvalidValue
    // and errSymMatInvalidColIndex) map to err_sym_mat_ members. "SymMat" counts as two capitals
    // and so becomes two segments, sym and mat.
    if (Utils.Tools.Equals(v,"errSymMatDuplicate"))
    {
      return (int)evnerel.rescode.err_sym_mat_duplicate;
    }
    if (Utils.Tools.Equals(v,"errIndexArrIsTooSmall"))
    {
      return (int)evnerel.rescode.err_index_arr_is_too_small;
    }
    if (Utils.Tools.Equals(v,"errLicenseMax"))
    {
      return (int)evnerel.rescode.err_license_max;
    }
    if (Utils.Tools.Equals(v,"wrnDuplicateConstraintNames"))
    {
      return (int)evnerel.rescode.wrn_duplicate_constraint_names;
    }
    if (Utils.Tools.Equals(v,"errInvalidFormatType"))
    {
      return (int)evnerel.rescode.err_invalid_format_type;
    }
    if (Utils.Tools.Equals(v,"errNoPrimalInfeasCer"))
    {
      return (int)evnerel.rescode.err_no_primal_infeas_cer;
    }
    if (Utils.Tools.Equals(v,"errTooManyConcurrentTasks"))
    {
      return (int)evnerel.rescode.err_too_many_concurrent_tasks;
    }
    // This is the first "trm" name in the chain, and the prefix carries straight into the member,
    // so "trmStall" gives trm_stall. As the 29th test, a lookup for it makes 29 comparisons before
    // it returns.
    if (Utils.Tools.Equals(v,"trmStall"))
    {
      return (int)evnerel.rescode.trm_stall;
    }
    if (Utils.Tools.Equals(v,"errOpfPrematureEof"))
    {
      return (int)evnerel.rescode.err_opf_premature_eof;
    }
    if (Utils.Tools.Equals(v,"errLivingTasks"))
    {
      return (int)evnerel.rescode.err_living_tasks;
    }
    if (Utils.Tools.Equals(v,"errMaxnumcone"))
    {
      return (int)evnerel.rescode.err_maxnumcone;
    }
    // Runs of lower-case letters stay joined: "errNumvarlim" has no capital after err except N, so
    // it maps to err_numvarlim and not err_num_var_lim. The same holds for "errNumconlim",
    // "errMaxnumcone" and the other "errMaxnum" names.
    if (Utils.Tools.Equals(v,"errNumvarlim"))
    {
      return (int)evnerel.rescode.err_numvarlim;
    }
    if (Utils.Tools.Equals(v,"wrnUsingGenericNames"))
    {
      return (int)evnerel.rescode.wrn_using_generic_names;
    }
    if (Utils.Tools.Equals(v,"errRepairInvalidProblem"))
    {
      return (int)evnerel.rescode.err_repair_invalid_problem;
    }
    if (Utils.Tools.Equals(v,"errParamValueStr"))
    {
      return (int)evnerel.rescode.err_param_value_str;
    }
    if (Utils.Tools.Equals(v,"errQobjUpperTriangle"))
    {
      return (int)evnerel.rescode.err_qobj_upper_triangle;
    }
    if (Utils.Tools.Equals(v,"errLowerBoundIsANan"))
    {
      return (int)evnerel.rescode.err_lower_bound_is_a_nan;
    }
    // These names are plain text; the method has no separate branch for a null argument. A null v
    // therefore goes straight into Utils.Tools.Equals in the very first test, and whatever that
    // helper does with it decides the outcome.
    if (Utils.Tools.Equals(v,"errNullPointer"))
    {
      return (int)evnerel.rescode.err_null_pointer;
    }
    // Four entries share the stem "errParamName": this one ending in Str, later ones ending in Dou
    // and Int, and the bare "errParamName". Each is tested on its own and returns its own member,
    // err_param_name_str in this case.
    if (Utils.Tools.Equals(v,"errParamNameStr"))
    {
      return (int)evnerel.rescode.err_param_name_str;
    }
    if (Utils.Tools.Equals(v,"errParamIsTooSmall"))
    {
      return (int)evnerel.rescode.err_param_is_too_small;
    }
    if (Utils.Tools.Equals(v,"errSolverProbtype"))
    {
      return (int)evnerel.rescode.err_solver_probtype;
    }
    if (Utils.Tools.Equals(v,"errInfIntIndex"))
    {
      return (int)evnerel.rescode.err_inf_int_index;
    }
    // This test and the next differ only in their final letter, i or j, and return
    // err_user_nlo_eval_hessubi and err_user_nlo_eval_hessubj. The shorter "errUserNloEval" is a
    // third, separate entry much further down.
    if (Utils.Tools.Equals(v,"errUserNloEvalHessubi"))
    {
      return (int)evnerel.rescode.err_user_nlo_eval_hessubi;
    }
    if (Utils.Tools.Equals(v,"errUserNloEvalHessubj"))
    {
      return (int)evnerel.rescode.err_user_nlo_eval_hessubj;
    }
    if (Utils.Tools.Equals(v,"errOpenDl"))
    {
      return (int)evnerel.rescode.err_open_dl;
    }
    // "errLast" is an ordinary entry returning err_last after 47 comparisons. "errLasti",
    // "errLastj", "errFirsti", "errFirstj" and "errFirst" are entries of their own, reached after
    // 295, 298, 305, 316 and 397 comparisons.
    if (Utils.Tools.Equals(v,"errLast"))
    {
      return (int)evnerel.rescode.err_last;
    }
    if (Utils.Tools.Equals(v,"errLpEmpty"))
    {
      return (int)evnerel.rescode.err_lp_empty;
    }
    if (Utils.Tools.Equals(v,"errLicenseServerVersion"))
    {
      return (int)evnerel.rescode.err_license_server_version;
    }
    if (Utils.Tools.Equals(v,"errThreadMutexInit"))
    {
      return (int)evnerel.rescode.err_thread_mutex_init;
    }
    if (Utils.Tools.Equals(v,"errInvNameItem"))
    {
      return (int)evnerel.rescode.err_inv_name_item;
    }
    if (Utils.Tools.Equals(v,"wrnLargeLoBound"))
    {
      return (int)evnerel.rescode.wrn_large_lo_bound;
    }
    if (Utils.Tools.Equals(v,"errSenBoundInvalidUp"))
    {
      return (int)evnerel.rescode.err_sen_bound_invalid_up;
    }
    // The err and wrn forms of the duplicate-name codes are separate entries. This one returns
    // err_duplicate_barvariable_names, while "wrnDuplicateBarvariableNames" later returns
    // wrn_duplicate_barvariable_names, so the prefix alone picks the member.
    if (Utils.Tools.Equals(v,"errDuplicateBarvariableNames"))
    {
      return (int)evnerel.rescode.err_duplicate_barvariable_names;
    }
    if (Utils.Tools.Equals(v,"errConeType"))
    {
      return (int)evnerel.rescode.err_cone_type;
    }
    if (Utils.Tools.Equals(v,"wrnAnaAlmostIntBounds"))
    {
      return (int)evnerel.rescode.wrn_ana_almost_int_bounds;
    }
    if (Utils.Tools.Equals(v,"wrnConstructInvalidSolItg"))
    {
      return (int)evnerel.rescode.wrn_construct_invalid_sol_itg;
    }
    if (Utils.Tools.Equals(v,"errNullTask"))
    {
      return (int)evnerel.rescode.err_null_task;
    }
    if (Utils.Tools.Equals(v,"wrnLicenseExpire"))
    {
      return (int)evnerel.rescode.wrn_license_expire;
    }
    // "errSpace" is the shortest of three related names. "errSpaceNoInfo" and "errSpaceLeaking"
    // come later and reach their own returns only if Utils.Tools.Equals does not already match
    // them to this shorter literal.
    if (Utils.Tools.Equals(v,"errSpace"))
    {
      return (int)evnerel.rescode.err_space;
    }
    if (Utils.Tools.Equals(v,"errNullEnv"))
    {
      return (int)evnerel.rescode.err_null_env;
    }
    if (Utils.Tools.Equals(v,"errNumconlim"))
    {
      return (int)evnerel.rescode.err_numconlim;
    }
    if (Utils.Tools.Equals(v,"errRepairOptimizationFailed"))
    {
      return (int)evnerel.rescode.err_repair_optimization_failed;
    }
    if (Utils.Tools.Equals(v,"errUnhandledSolutionStatus"))
    {
      return (int)evnerel.rescode.err_unhandled_solution_status;
    }
    if (Utils.Tools.Equals(v,"wrnOpenParamFile"))
    {
      return (int)evnerel.rescode.wrn_open_param_file;
    }
    if (Utils.Tools.Equals(v,"errInvalidVarName"))
    {
      return (int)evnerel.rescode.err_invalid_var_name;
    }
    // "ok" is the only name without an err, wrn or trm prefix, and it maps to the member of the
    // same name. As the 67th test it costs 67 comparisons, and since every test returns on its
    // own, its place in the chain affects only that cost.
    if (Utils.Tools.Equals(v,"ok"))
    {
      // Whatever value the enum gives ok is returned unchanged. A caller sees success as this
      // number, not as zero or any other fixed constant written in this method.
      return (int)evnerel.rescode.ok;
    }
    if (Utils.Tools.Equals(v,"errSenSolutionStatus"))
    {
      return (int)evnerel.rescode.err_sen_solution_status;
    }
    if (Utils.Tools.Equals(v,"errSizeLicenseCon"))
    {
      return (int)evnerel.rescode.err_size_license_con;
    }
    if (Utils.Tools.Equals(v,"errReadFormat"))
    {
      return (int)evnerel.rescode.err_read_format;
    }
    if (Utils.Tools.Equals(v,"wrnLargeCj"))
    {
      return (int)evnerel.rescode.wrn_large_cj;
    }
    if (Utils.Tools.Equals(v,"errLicenseExpired"))
    {
      return (int)evnerel.rescode.err_license_expired;
    }
    if (Utils.Tools.Equals(v,"errArgumentDimension"))
    {
      return (int)evnerel.rescode.err_argument_dimension;
    }
    // The "errNanIn" names end in short tags that are copied in lower case as one segment: Blc
    // gives err_nan_in_blc here, Blx gives err_nan_in_blx next. Aij, C, Bux, Buc and DoubleData
    // work the same way later, the last one as two segments, double_data.
    if (Utils.Tools.Equals(v,"errNanInBlc"))
    {
      return (int)evnerel.rescode.err_nan_in_blc;
    }
    if (Utils.Tools.Equals(v,"errNanInBlx"))
    {
      return (int)evnerel.rescode.err_nan_in_blx;
    }
    if (Utils.Tools.Equals(v,"errSymMatInvalidRowIndex"))
    {
      return (int)evnerel.rescode.err_sym_mat_invalid_row_index;
    }
    if (Utils.Tools.Equals(v,"errNonUniqueArray"))
    {
      return (int)evnerel.rescode.err_non_unique_array;
    }
    if (Utils.Tools.Equals(v,"errInvalidFileFormatForSymMat"))
    {
      return (int)evnerel.rescode.err_invalid_file_format_for_sym_mat;
    }
    if (Utils.Tools.Equals(v,"errMpsMulConName"))
    {
      return (int)evnerel.rescode.err_mps_mul_con_name;
    }
    if (Utils.Tools.Equals(v,"errLicenseServer"))
    {
      return (int)evnerel.rescode.err_license_server;
    }
    if (Utils.Tools.Equals(v,"wrnTooFewBasisVars"))
    {
      return (int)evnerel.rescode.wrn_too_few_basis_vars;
    }
    if (Utils.Tools.Equals(v,"errMpsInvBoundKey"))
    {
      return (int)evnerel.rescode.err_mps_inv_bound_key;
    }
    if (Utils.Tools.Equals(v,"errThreadCreate"))
    {
      return (int)evnerel.rescode.err_thread_create;
    }
    if (Utils.Tools.Equals(v,"errInvalidMaxNum"))
    {
      return (int)evnerel.rescode.err_invalid_max_num;
    }
    if (Utils.Tools.Equals(v,"errInvalidIomode"))
    {
      return (int)evnerel.rescode.err_invalid_iomode;
    }
    // Here "Api" is one capitalised run and so one segment: "errApiArrayTooSmall" gives
    // err_api_array_too_small. The later "errApiCbConnect", "errApiInternal" and
    // "errApiFatalError" give err_api_cb_connect, err_api_internal and err_api_fatal_error.
    if (Utils.Tools.Equals(v,"errApiArrayTooSmall"))
    {
      return (int)evnerel.rescode.err_api_array_too_small;
    }
    if (Utils.Tools.Equals(v,"errConeSize"))
    {
      return (int)evnerel.rescode.err_cone_size;
    }
    // This is the shorter of two names that share a stem. "errUserFuncRetData" reaches its own
    // entry and err_user_func_ret_data later only if Utils.Tools.Equals does not report a match
    // for it here.
    if (Utils.Tools.Equals(v,"errUserFuncRet"))
    {
      return (int)evnerel.rescode.err_user_func_ret;
    }
    if (Utils.Tools.Equals(v,"errNanInAij"))
    {
      return (int)evnerel.rescode.err_nan_in_aij;
    }
    if (Utils.Tools.Equals(v,"errMpsConeType"))
    {
      return (int)evnerel.rescode.err_mps_cone_type;
    }
    if (Utils.Tools.Equals(v,"errParamIsTooLarge"))
    {
      return (int)evnerel.rescode.err_param_is_too_large;
    }
    if (Utils.Tools.Equals(v,"wrnPresolveOutofspace"))
    {
      return (int)evnerel.rescode.wrn_presolve_outofspace;
    }
    if (Utils.Tools.Equals(v,"errSizeLicenseIntvar"))
    {
      return (int)evnerel.rescode.err_size_license_intvar;
    }
    if (Utils.Tools.Equals(v,"errNoOptimizerVarType"))
    {
      return (int)evnerel.rescode.err_no_optimizer_var_type;
    }
    // "errGlobalInvConicProblem" and the later "errInvConicProblem" differ only by the leading
    // Global segment and map to err_global_inv_conic_problem and err_inv_conic_problem. They are
    // separate codes, not one code found under two spellings.
    if (Utils.Tools.Equals(v,"errGlobalInvConicProblem"))
    {
      return (int)evnerel.rescode.err_global_inv_conic_problem;
    }
    if (Utils.Tools.Equals(v,"errMioNoOptimizer"))
    {
      return (int)evnerel.rescode.err_mio_no_optimizer;
    }
    if (Utils.Tools.Equals(v,"errArgumentPermArray"))
    {
      return (int)evnerel.rescode.err_argument_perm_array;
    }
    if (Utils.Tools.Equals(v,"errInvalidFileFormatForCones"))
    {
      return (int)evnerel.rescode.err_invalid_file_format_for_cones;
    }
    // The Psd and Nsd forms are distinct entries: "errObjQNotPsd" gives err_obj_q_not_psd here and
    // "errObjQNotNsd" gives err_obj_q_not_nsd later. "errConQNotPsd" and "errConQNotNsd" form the
    // same kind of pair for the con_q members.
    if (Utils.Tools.Equals(v,"errObjQNotPsd"))
    {
      return (int)evnerel.rescode.err_obj_q_not_psd;
    }
    if (Utils.Tools.Equals(v,"errInternal"))
    {
      return (int)evnerel.rescode.err_internal;
    }
    if (Utils.Tools.Equals(v,"errLpInvalidVarName"))
    {
      return (int)evnerel.rescode.err_lp_invalid_var_name;
    }
    if (Utils.Tools.Equals(v,"errLpIncompatible"))
    {
      return (int)evnerel.rescode.err_lp_incompatible;
    }
    if (Utils.Tools.Equals(v,"errNoSolutionInCallback"))
    {
      return (int)evnerel.rescode.err_no_solution_in_callback;
    }
    if (Utils.Tools.Equals(v,"errInfLintIndex"))
    {
      return (int)evnerel.rescode.err_inf_lint_index;
    }
    if (Utils.Tools.Equals(v,"wrnTooManyBasisVars"))
    {
      return (int)evnerel.rescode.wrn_too_many_basis_vars;
    }
    if (Utils.Tools.Equals(v,"errSpaceNoInfo"))
    {
      return (int)evnerel.rescode.err_space_no_info;
    }
    if (Utils.Tools.Equals(v,"wrnNzInUprTri"))
    {
      return (int)evnerel.rescode.wrn_nz_in_upr_tri;
    }
    // The next three tests are for Subi, Subk and Subj, in that order. Only the last letter
    // differs, and each returns the err_inv_qcon_sub member with the same letter, so their order
    // affects only how many comparisons each costs.
    if (Utils.Tools.Equals(v,"errInvQconSubi"))
    {
      return (int)evnerel.rescode.err_inv_qcon_subi;
    }
    if (Utils.Tools.Equals(v,"errInvQconSubk"))
    {
      return (int)evnerel.rescode.err_inv_qcon_subk;
    }
    if (Utils.Tools.Equals(v,"errInvQconSubj"))
    {
      return (int)evnerel.rescode.err_inv_qcon_subj;
    }
    if (Utils.Tools.Equals(v,"errArgumentType"))
    {
      return (int)evnerel.rescode.err_argument_type;
    }
    if (Utils.Tools.Equals(v,"errEndOfFile"))
    {
      return (int)evnerel.rescode.err_end_of_file;
    }
    if (Utils.Tools.Equals(v,"errNonlinearEquality"))
    {
      return (int)evnerel.rescode.err_nonlinear_equality;
    }
    if (Utils.Tools.Equals(v,"errNrArguments"))
    {
      return (int)evnerel.rescode.err_nr_arguments;
    }
    if (Utils.Tools.Equals(v,"errConQNotPsd"))
    {
      return (int)evnerel.rescode.err_con_q_not_psd;
    }
    // "errInvalidConeName" and the next name, "errInvalidConName", differ by a single letter and
    // return err_invalid_cone_name and err_invalid_con_name. The exact input spelling, not
    // closeness, picks the member.
    if (Utils.Tools.Equals(v,"errInvalidConeName"))
    {
      return (int)evnerel.rescode.err_invalid_cone_name;
    }
    if (Utils.Tools.Equals(v,"errInvalidConName"))
    {
      return (int)evnerel.rescode.err_invalid_con_name;
    }
    if (Utils.Tools.Equals(v,"errNonlinearRanged"))
    {
      return (int)evnerel.rescode.err_nonlinear_ranged;
    }
    if (Utils.Tools.Equals(v,"errWriteOpfInvalidVarName"))
    {
      return (int)evnerel.rescode.err_write_opf_invalid_var_name;
    }
    if (Utils.Tools.Equals(v,"errSenFormat"))
    {
      return (int)evnerel.rescode.err_sen_format;
    }
    if (Utils.Tools.Equals(v,"errNonconvex"))
    {
      return (int)evnerel.rescode.err_nonconvex;
    }
    if (Utils.Tools.Equals(v,"errUnbStepSize"))
    {
      return (int)evnerel.rescode.err_unb_step_size;
    }
    if (Utils.Tools.Equals(v,"errMpsUndefVarName"))
    {
      return (int)evnerel.rescode.err_mps_undef_var_name;
    }
    if (Utils.Tools.Equals(v,"errInvalidFileName"))
    {
      return (int)evnerel.rescode.err_invalid_file_name;
    }
    if (Utils.Tools.Equals(v,"errFileWrite"))
    {
      return (int)evnerel.rescode.err_file_write;
    }
    if (Utils.Tools.Equals(v,"errMbtIncompatible"))
    {
      return (int)evnerel.rescode.err_mbt_incompatible;
    }
    if (Utils.Tools.Equals(v,"errCannotHandleNl"))
    {
      return (int)evnerel.rescode.err_cannot_handle_nl;
    }
    if (Utils.Tools.Equals(v,"errNoBasisSol"))
    {
      return (int)evnerel.rescode.err_no_basis_sol;
    }
    if (Utils.Tools.Equals(v,"errOrdInvalid"))
    {
      return (int)evnerel.rescode.err_ord_invalid;
    }
    if (Utils.Tools.Equals(v,"errApiCbConnect"))
    {
      return (int)evnerel.rescode.err_api_cb_connect;
    }
    if (Utils.Tools.Equals(v,"errObjQNotNsd"))
    {
      return (int)evnerel.rescode.err_obj_q_not_nsd;
    }
    // "errUnknown" is an ordinary entry returning err_unknown; it is not a fallback. A name that
    // matches nothing still runs past every test and ends at the closing return -1, never here.
    if (Utils.Tools.Equals(v,"errUnknown"))
    {
      return (int)evnerel.rescode.err_unknown;
    }
    if (Utils.Tools.Equals(v,"errInfType"))
    {
      return (int)evnerel.rescode.err_inf_type;
    }
    if (Utils.Tools.Equals(v,"errLinkFileDll"))
    {
      return (int)evnerel.rescode.err_link_file_dll;
    }
    if (Utils.Tools.Equals(v,"wrnDuplicateVariableNames"))
    {
      return (int)evnerel.rescode.wrn_duplicate_variable_names;
    }
    if (Utils.Tools.Equals(v,"errParamNameDou"))
    {
      return (int)evnerel.rescode.err_param_name_dou;
    }
    if (Utils.Tools.Equals(v,"wrnDuplicateBarvariableNames"))
    {
      return (int)evnerel.rescode.wrn_duplicate_barvariable_names;
    }
    if (Utils.Tools.Equals(v,"errNoBarsForSolution"))
    {
      return (int)evnerel.rescode.err_no_bars_for_solution;
    }
    if (Utils.Tools.Equals(v,"errThreadMutexLock"))
    {
      return (int)evnerel.rescode.err_thread_mutex_lock;
    }
    if (Utils.Tools.Equals(v,"errNonlinearFunctionsNotAllowed"))
    {
      return (int)evnerel.rescode.err_nonlinear_functions_not_allowed;
    }
    if (Utils.Tools.Equals(v,"errLpFreeConstraint"))
    {
      return (int)evnerel.rescode.err_lp_free_constraint;
    }
    if (Utils.Tools.Equals(v,"errLicenseInvalidHostid"))
    {
      return (int)evnerel.rescode.err_license_invalid_hostid;
    }
    if (Utils.Tools.Equals(v,"errInvConeType"))
    {
      return (int)evnerel.rescode.err_inv_cone_type;
    }
    if (Utils.Tools.Equals(v,"errInfIntName"))
    {
      return (int)evnerel.rescode.err_inf_int_name;
    }
    // "errApiInternal" is a separate entry from "errInternal", tested earlier, and from
    // "errMioInternal" and "errInternalTestFailed". Each returns its own member, so the Api or Mio
    // segment changes the result.
    if (Utils.Tools.Equals(v,"errApiInternal"))
    {
      return (int)evnerel.rescode.err_api_internal;
    }
    if (Utils.Tools.Equals(v,"errSenIndexRange"))
    {
      return (int)evnerel.rescode.err_sen_index_range;
    }
    // The "wrnParamName" entries (Dou here, then Int and Str) mirror the "errParamName" ones and
    // map to wrn_param_name_dou, wrn_param_name_int and wrn_param_name_str. They are warning
    // members, not the error ones of the same stem.
    if (Utils.Tools.Equals(v,"wrnParamNameDou"))
    {
      return (int)evnerel.rescode.wrn_param_name_dou;
    }
    if (Utils.Tools.Equals(v,"errInvQobjSubi"))
    {
      return (int)evnerel.rescode.err_inv_qobj_subi;
    }
    if (Utils.Tools.Equals(v,"errInvQobjSubj"))
    {
      return (int)evnerel.rescode.err_inv_qobj_subj;
    }
    // "trmUserCallback" gives trm_user_callback. Like the other trm entries, it is found only by
    // exact name comparison, with no grouping or range check on the prefix.
    if (Utils.Tools.Equals(v,"trmUserCallback"))
    {
      return (int)evnerel.rescode.trm_user_callback;
    }
    if (Utils.Tools.Equals(v,"errArgumentLenneq"))
    {
      return (int)evnerel.rescode.err_argument_lenneq;
    }
    if (Utils.Tools.Equals(v,"errInArgument"))
    {
      return (int)evnerel.rescode.err_in_argument;
    }
    if (Utils.Tools.Equals(v,"errMaxnumvar"))
    {
      return (int)evnerel.rescode.err_maxnumvar;
    }
    if (Utils.Tools.Equals(v,"errMpsInvField"))
    {
      return (int)evnerel.rescode.err_mps_inv_field;
    }
    // The "errAd" names (InvalidOperand here, then MissingOperand, InvalidOperator,
    // InvalidCodelist and MissingReturn) all map to err_ad_ members. "Ad" counts as one capital
    // and so becomes one segment, ad.
    if (Utils.Tools.Equals(v,"errAdInvalidOperand"))
    {
      return (int)evnerel.rescode.err_ad_invalid_operand;
    }
    if (Utils.Tools.Equals(v,"errOpfFormat"))
    {
      return (int)evnerel.rescode.err_opf_format;
    }
    if (Utils.Tools.Equals(v,"wrnAnaLargeBounds"))
    {
      return (int)evnerel.rescode.wrn_ana_large_bounds;
    }
    if (Utils.Tools.Equals(v,"errCannotCloneNl"))
    {
      return (int)evnerel.rescode.err_cannot_clone_nl;
    }
    if (Utils.Tools.Equals(v,"errSymMatNotLowerTringular"))
    {
      return (int)evnerel.rescode.err_sym_mat_not_lower_tringular;
    }
    if (Utils.Tools.Equals(v,"errMpsMulCsec"))
    {
      return (int)evnerel.rescode.err_mps_mul_csec;
    }
    if (Utils.Tools.Equals(v,"errUserFuncRetData"))
    {
      return (int)evnerel.rescode.err_user_func_ret_data;
    }
    if (Utils.Tools.Equals(v,"errInvConicProblem"))
    {
      return (int)evnerel.rescode.err_inv_conic_problem;
    }
    if (Utils.Tools.Equals(v,"errInvAptre"))
    {
      return (int)evnerel.rescode.err_inv_aptre;
    }
    if (Utils.Tools.Equals(v,"errBasisFactor"))
    {
      return (int)evnerel.rescode.err_basis_factor;
    }
    if (Utils.Tools.Equals(v,"errInvalidWchar"))
    {
      return (int)evnerel.rescode.err_invalid_wchar;
    }
    // "Rquad" starts with a single capital, so it stays one segment, rquad, and the name gives
    // wrn_rquad_cones_with_root_fixed_at_zero. The later "wrnQuadConesWithRootFixedAtZero" maps to
    // the separate wrn_quad_cones_with_root_fixed_at_zero.
    if (Utils.Tools.Equals(v,"wrnRquadConesWithRootFixedAtZero"))
    {
      return (int)evnerel.rescode.wrn_rquad_cones_with_root_fixed_at_zero;
    }
    if (Utils.Tools.Equals(v,"errSizeLicense"))
    {
      return (int)evnerel.rescode.err_size_license;
    }
    if (Utils.Tools.Equals(v,"errNanInC"))
    {
      return (int)evnerel.rescode.err_nan_in_c;
    }
    if (Utils.Tools.Equals(v,"errLpInvalidConName"))
    {
      return (int)evnerel.rescode.err_lp_invalid_con_name;
    }
    if (Utils.Tools.Equals(v,"errHugeAij"))
    {
      return (int)evnerel.rescode.err_huge_aij;
    }
    if (Utils.Tools.Equals(v,"errAdMissingOperand"))
    {
      return (int)evnerel.rescode.err_ad_missing_operand;
    }
    // The err form of the duplicate cone name code is tested here; "wrnDuplicateConeNames" much
    // further down returns wrn_duplicate_cone_names. The two prefixes give two different members.
    if (Utils.Tools.Equals(v,"errDuplicateConeNames"))
    {
      return (int)evnerel.rescode.err_duplicate_cone_names;
    }
    if (Utils.Tools.Equals(v,"errMbtInvalid"))
    {
      return (int)evnerel.rescode.err_mbt_invalid;
    }
    if (Utils.Tools.Equals(v,"wrnConstructNoSolItg"))
    {
      return (int)evnerel.rescode.wrn_construct_no_sol_itg;
    }
    if (Utils.Tools.Equals(v,"errObjectiveRange"))
    {
      return (int)evnerel.rescode.err_objective_range;
    }
    // A trailing digit stays with the word before it: "errMpsTabInField3" gives
    // err_mps_tab_in_field3. The Field2 and Field5 entries later follow the same rule; they appear
    // in the order 3, 2, 5, which affects only cost.
    if (Utils.Tools.Equals(v,"errMpsTabInField3"))
    {
      return (int)evnerel.rescode.err_mps_tab_in_field3;
    }
    if (Utils.Tools.Equals(v,"errInfDouName"))
    {
      return (int)evnerel.rescode.err_inf_dou_name;
    }
    if (Utils.Tools.Equals(v,"errNegativeAppend"))
    {
      return (int)evnerel.rescode.err_negative_append;
    }
    // "errInvSk" is the shortest of the errInvSk family and comes after "errInvSkx", "errInvSkn"
    // and "errInvSkc". It reaches err_inv_sk only if Utils.Tools.Equals does not match the shorter
    // input to one of those earlier literals.
    if (Utils.Tools.Equals(v,"errInvSk"))
    {
      return (int)evnerel.rescode.err_inv_sk;
    }
    if (Utils.Tools.Equals(v,"errParamNameInt"))
    {
      return (int)evnerel.rescode.err_param_name_int;
    }
    if (Utils.Tools.Equals(v,"errBasis"))
    {
      return (int)evnerel.rescode.err_basis;
    }
    if (Utils.Tools.Equals(v,"errMaxnumbarvar"))
    {
      return (int)evnerel.rescode.err_maxnumbarvar;
    }
    if (Utils.Tools.Equals(v,"wrnAnaEmptyCols"))
    {
      return (int)evnerel.rescode.wrn_ana_empty_cols;
    }
    // "trmInternal" and the later "trmInternalStop" give trm_internal and trm_internal_stop. Here
    // too, the shorter name is tested first.
    if (Utils.Tools.Equals(v,"trmInternal"))
    {
      return (int)evnerel.rescode.trm_internal;
    }
    if (Utils.Tools.Equals(v,"errInvVarType"))
    {
      return (int)evnerel.rescode.err_inv_var_type;
    }
    if (Utils.Tools.Equals(v,"errOpfNewVariable"))
    {
      return (int)evnerel.rescode.err_opf_new_variable;
    }
    if (Utils.Tools.Equals(v,"errFlexlm"))
    {
      return (int)evnerel.rescode.err_flexlm;
    }
    if (Utils.Tools.Equals(v,"errLpWriteGecoProblem"))
    {
      return (int)evnerel.rescode.err_lp_write_geco_problem;
    }
    if (Utils.Tools.Equals(v,"trmInternalStop"))
    {
      return (int)evnerel.rescode.trm_internal_stop;
    }
    if (Utils.Tools.Equals(v,"wrnParamNameInt"))
    {
      return (int)evnerel.rescode.wrn_param_name_int;
    }
    if (Utils.Tools.Equals(v,"errConeRepVar"))
    {
      return (int)evnerel.rescode.err_cone_rep_var;
    }
    if (Utils.Tools.Equals(v,"errInvProblem"))
    {
      return (int)evnerel.rescode.err_inv_problem;
    }
    if (Utils.Tools.Equals(v,"wrnNoDualizer"))
    {
      return (int)evnerel.rescode.wrn_no_dualizer;
    }
    if (Utils.Tools.Equals(v,"errMpsMulQobj"))
    {
      return (int)evnerel.rescode.err_mps_mul_qobj;
    }
    // The final segment Cmio starts with a single capital and holds no others, so it stays whole:
    // "wrnParamIgnoredCmio" gives wrn_param_ignored_cmio.
    if (Utils.Tools.Equals(v,"wrnParamIgnoredCmio"))
    {
      return (int)evnerel.rescode.wrn_param_ignored_cmio;
    }
    if (Utils.Tools.Equals(v,"errThreadMutexUnlock"))
    {
      return (int)evnerel.rescode.err_thread_mutex_unlock;
    }
    if (Utils.Tools.Equals(v,"errInvQconVal"))
    {
      return (int)evnerel.rescode.err_inv_qcon_val;
    }
    if (Utils.Tools.Equals(v,"errLuMaxNumTries"))
    {
      return (int)evnerel.rescode.err_lu_max_num_tries;
    }
    if (Utils.Tools.Equals(v,"wrnDroppedNzQobj"))
    {
      return (int)evnerel.rescode.wrn_dropped_nz_qobj;
    }
    if (Utils.Tools.Equals(v,"errBarVarDim"))
    {
      return (int)evnerel.rescode.err_bar_var_dim;
    }
    // "trmMioNearRelGap" and the later "trmMioNearAbsGap" differ only in Rel versus Abs and return
    // trm_mio_near_rel_gap and trm_mio_near_abs_gap. The other trm_mio entries in the chain are
    // NumBranches and NumRelaxs.
    if (Utils.Tools.Equals(v,"trmMioNearRelGap"))
    {
      return (int)evnerel.rescode.trm_mio_near_rel_gap;
    }
    if (Utils.Tools.Equals(v,"errSenInvalidRegexp"))
    {
      return (int)evnerel.rescode.err_sen_invalid_regexp;
    }
    if (Utils.Tools.Equals(v,"errLicenseVersion"))
    {
      return (int)evnerel.rescode.err_license_version;
    }
    if (Utils.Tools.Equals(v,"errSymMatInvalidValue"))
    {
      return (int)evnerel.rescode.err_sym_mat_invalid_value;
    }
    if (Utils.Tools.Equals(v,"errDataFileExt"))
    {
      return (int)evnerel.rescode.err_data_file_ext;
    }
    if (Utils.Tools.Equals(v,"wrnLpDropVariable"))
    {
      return (int)evnerel.rescode.wrn_lp_drop_variable;
    }
    if (Utils.Tools.Equals(v,"errInfDouIndex"))
    {
      return (int)evnerel.rescode.err_inf_dou_index;
    }
    if (Utils.Tools.Equals(v,"errFactor"))
    {
      return (int)evnerel.rescode.err_factor;
    }
    if (Utils.Tools.Equals(v,"errInvalidBranchPriority"))
    {
      return (int)evnerel.rescode.err_invalid_branch_priority;
    }
    if (Utils.Tools.Equals(v,"wrnParamNameStr"))
    {
      return (int)evnerel.rescode.wrn_param_name_str;
    }
    if (Utils.Tools.Equals(v,"errMaxnumcon"))
    {
      return (int)evnerel.rescode.err_maxnumcon;
    }
    if (Utils.Tools.Equals(v,"errLicenseFeature"))
    {
      return (int)evnerel.rescode.err_license_feature;
    }
    if (Utils.Tools.Equals(v,"errReadLpNonexistingName"))
    {
      return (int)evnerel.rescode.err_read_lp_nonexisting_name;
    }
    if (Utils.Tools.Equals(v,"errMpsNullVarName"))
    {
      return (int)evnerel.rescode.err_mps_null_var_name;
    }
    if (Utils.Tools.Equals(v,"errMioInternal"))
    {
      return (int)evnerel.rescode.err_mio_internal;
    }
    if (Utils.Tools.Equals(v,"errLicenseNoServerSupport"))
    {
      return (int)evnerel.rescode.err_license_no_server_support;
    }
    if (Utils.Tools.Equals(v,"wrnSparMaxLen"))
    {
      return (int)evnerel.rescode.wrn_spar_max_len;
    }
    if (Utils.Tools.Equals(v,"errLicenseNoServerLine"))
    {
      return (int)evnerel.rescode.err_license_no_server_line;
    }
    if (Utils.Tools.Equals(v,"errConeIndex"))
    {
      return (int)evnerel.rescode.err_cone_index;
    }
    if (Utils.Tools.Equals(v,"errProItem"))
    {
      return (int)evnerel.rescode.err_pro_item;
    }
    if (Utils.Tools.Equals(v,"errQconSubiTooSmall"))
    {
      return (int)evnerel.rescode.err_qcon_subi_too_small;
    }
    // "trmNumMaxNumIntSolutions" splits into num, max, num, int and solutions, giving
    // trm_num_max_num_int_solutions. The repeated Num segment is kept as it is.
    if (Utils.Tools.Equals(v,"trmNumMaxNumIntSolutions"))
    {
      return (int)evnerel.rescode.trm_num_max_num_int_solutions;
    }
    if (Utils.Tools.Equals(v,"errMpsTabInField2"))
    {
      return (int)evnerel.rescode.err_mps_tab_in_field2;
    }
    if (Utils.Tools.Equals(v,"wrnMioInfeasibleFinal"))
    {
      return (int)evnerel.rescode.wrn_mio_infeasible_final;
    }
    if (Utils.Tools.Equals(v,"errNoSnxForBasSol"))
    {
      return (int)evnerel.rescode.err_no_snx_for_bas_sol;
    }
    if (Utils.Tools.Equals(v,"errMpsTabInField5"))
    {
      return (int)evnerel.rescode.err_mps_tab_in_field5;
    }
    if (Utils.Tools.Equals(v,"wrnWriteDiscardedCfix"))
    {
      return (int)evnerel.rescode.wrn_write_discarded_cfix;
    }
    if (Utils.Tools.Equals(v,"errInternalTestFailed"))
    {
      return (int)evnerel.rescode.err_internal_test_failed;
    }
    if (Utils.Tools.Equals(v,"errFileOpen"))
    {
      return (int)evnerel.rescode.err_file_open;
    }
    if (Utils.Tools.Equals(v,"wrnIgnoreInteger"))
    {
      return (int)evnerel.rescode.wrn_ignore_integer;
    }
    if (Utils.Tools.Equals(v,"errInvalidTask"))
    {
      return (int)evnerel.rescode.err_invalid_task;
    }
    if (Utils.Tools.Equals(v,"errDuplicateConstraintNames"))
    {
      return (int)evnerel.rescode.err_duplicate_constraint_names;
    }
    if (Utils.Tools.Equals(v,"trmNumericalProblem"))
    {
      return (int)evnerel.rescode.trm_numerical_problem;
    }
    if (Utils.Tools.Equals(v,"errApiFatalError"))
    {
      return (int)evnerel.rescode.err_api_fatal_error;
    }
    if (Utils.Tools.Equals(v,"errInvOptimizer"))
    {
      return (int)evnerel.rescode.err_inv_optimizer;
    }
    if (Utils.Tools.Equals(v,"errRemoveConeVariable"))
    {
      return (int)evnerel.rescode.err_remove_cone_variable;
    }
    if (Utils.Tools.Equals(v,"errSolFileInvalidNumber"))
    {
      return (int)evnerel.rescode.err_sol_file_invalid_number;
    }
    if (Utils.Tools.Equals(v,"errFileRead"))
    {
      return (int)evnerel.rescode.err_file_read;
    }
    if (Utils.Tools.Equals(v,"errUpperTriangle"))
    {
      return (int)evnerel.rescode.err_upper_triangle;
    }
    if (Utils.Tools.Equals(v,"wrnSolFilter"))
    {
      return (int)evnerel.rescode.wrn_sol_filter;
    }
    if (Utils.Tools.Equals(v,"errMpsNoObjective"))
    {
      return (int)evnerel.rescode.err_mps_no_objective;
    }
    if (Utils.Tools.Equals(v,"errConeOverlap"))
    {
      return (int)evnerel.rescode.err_cone_overlap;
    }
    if (Utils.Tools.Equals(v,"errInvalidStream"))
    {
      return (int)evnerel.rescode.err_invalid_stream;
    }
    if (Utils.Tools.Equals(v,"errInvalidAmplStub"))
    {
      return (int)evnerel.rescode.err_invalid_ampl_stub;
    }
    if (Utils.Tools.Equals(v,"wrnLargeConFx"))
    {
      return (int)evnerel.rescode.wrn_large_con_fx;
    }
    if (Utils.Tools.Equals(v,"wrnAnaCZero"))
    {
      return (int)evnerel.rescode.wrn_ana_c_zero;
    }
    if (Utils.Tools.Equals(v,"errTaskInvalid"))
    {
      return (int)evnerel.rescode.err_task_invalid;
    }
    if (Utils.Tools.Equals(v,"errMpsInvConKey"))
    {
      return (int)evnerel.rescode.err_mps_inv_con_key;
    }
    if (Utils.Tools.Equals(v,"errNoDualInfeasCer"))
    {
      return (int)evnerel.rescode.err_no_dual_infeas_cer;
    }
    if (Utils.Tools.Equals(v,"errFeasrepairInconsistentBound"))
    {
      return (int)evnerel.rescode.err_feasrepair_inconsistent_bound;
    }
    if (Utils.Tools.Equals(v,"errInvalidBranchDirection"))
    {
      return (int)evnerel.rescode.err_invalid_branch_direction;
    }
    if (Utils.Tools.Equals(v,"errInfiniteBound"))
    {
      return (int)evnerel.rescode.err_infinite_bound;
    }
    if (Utils.Tools.Equals(v,"errInvalidIdx"))
    {
      return (int)evnerel.rescode.err_invalid_idx;
    }
    if (Utils.Tools.Equals(v,"errIdenticalTasks"))
    {
      return (int)evnerel.rescode.err_identical_tasks;
    }
    if (Utils.Tools.Equals(v,"errWriteMpsInvalidName"))
    {
      return (int)evnerel.rescode.err_write_mps_invalid_name;
    }
    if (Utils.Tools.Equals(v,"errInvalidWhichsol"))
    {
      return (int)evnerel.rescode.err_invalid_whichsol;
    }
    if (Utils.Tools.Equals(v,"wrnLicenseServer"))
    {
      return (int)evnerel.rescode.wrn_license_server;
    }
    if (Utils.Tools.Equals(v,"errMpsInvalidObjsense"))
    {
      return (int)evnerel.rescode.err_mps_invalid_objsense;
    }
    // "errInvSkStr" adds a Str segment to "errInvSk" and maps to err_inv_sk_str. The same pairing
    // shows in "errConeType" and "errConeTypeStr", and in "errInvConeType" and
    // "errInvConeTypeStr".
    if (Utils.Tools.Equals(v,"errInvSkStr"))
    {
      return (int)evnerel.rescode.err_inv_sk_str;
    }
    if (Utils.Tools.Equals(v,"errDupName"))
    {
      return (int)evnerel.rescode.err_dup_name;
    }
    if (Utils.Tools.Equals(v,"wrnLargeBound"))
    {
      return (int)evnerel.rescode.wrn_large_bound;
    }
    if (Utils.Tools.Equals(v,"errOptimizerLicense"))
    {
      return (int)evnerel.rescode.err_optimizer_license;
    }
    if (Utils.Tools.Equals(v,"errFileLicense"))
    {
      return (int)evnerel.rescode.err_file_license;
    }
    if (Utils.Tools.Equals(v,"errSolitem"))
    {
      return (int)evnerel.rescode.err_solitem;
    }
    if (Utils.Tools.Equals(v,"errPostsolve"))
    {
      return (int)evnerel.rescode.err_postsolve;
    }
    if (Utils.Tools.Equals(v,"errPlatformNotLicensed"))
    {
      return (int)evnerel.rescode.err_platform_not_licensed;
    }
    if (Utils.Tools.Equals(v,"errSenBoundInvalidLo"))
    {
      return (int)evnerel.rescode.err_sen_bound_invalid_lo;
    }
    if (Utils.Tools.Equals(v,"errMpsSplittedVar"))
    {
      return (int)evnerel.rescode.err_mps_splitted_var;
    }
    if (Utils.Tools.Equals(v,"errThreadCondInit"))
    {
      return (int)evnerel.rescode.err_thread_cond_init;
    }
    if (Utils.Tools.Equals(v,"errInvalidProblemType"))
    {
      return (int)evnerel.rescode.err_invalid_problem_type;
    }
    if (Utils.Tools.Equals(v,"errWhichitemNotAllowed"))
    {
      return (int)evnerel.rescode.err_whichitem_not_allowed;
    }
    if (Utils.Tools.Equals(v,"errNewerDll"))
    {
      return (int)evnerel.rescode.err_newer_dll;
    }
    if (Utils.Tools.Equals(v,"errMaxLenIsTooSmall"))
    {
      return (int)evnerel.rescode.err_max_len_is_too_small;
    }
    if (Utils.Tools.Equals(v,"wrnEmptyName"))
    {
      return (int)evnerel.rescode.wrn_empty_name;
    }
    if (Utils.Tools.Equals(v,"errProbLicense"))
    {
      return (int)evnerel.rescode.err_prob_license;
    }
    if (Utils.Tools.Equals(v,"wrnAnaCloseBounds"))
    {
      return (int)evnerel.rescode.wrn_ana_close_bounds;
    }
    if (Utils.Tools.Equals(v,"errArgIsTooSmall"))
    {
      return (int)evnerel.rescode.err_arg_is_too_small;
    }
    if (Utils.Tools.Equals(v,"errWriteLpNonUniqueName"))
    {
      return (int)evnerel.rescode.err_write_lp_non_unique_name;
    }
    if (Utils.Tools.Equals(v,"errMpsInvSecName"))
    {
      return (int)evnerel.rescode.err_mps_inv_sec_name;
    }
    if (Utils.Tools.Equals(v,"errLpFileFormat"))
    {
      return (int)evnerel.rescode.err_lp_file_format;
    }
    if (Utils.Tools.Equals(v,"errLicenseCannotConnect"))
    {
      return (int)evnerel.rescode.err_license_cannot_connect;
    }
    if (Utils.Tools.Equals(v,"errDuplicateVariableNames"))
    {
      return (int)evnerel.rescode.err_duplicate_variable_names;
    }
    // "errInvBk" opens a three-name family; "errInvBkx" and "errInvBkc" come later and return
    // err_inv_bkx and err_inv_bkc. Each reaches its own return only if it is not matched to this
    // shorter literal first.
    if (Utils.Tools.Equals(v,"errInvBk"))
    {
      return (int)evnerel.rescode.err_inv_bk;
    }
    if (Utils.Tools.Equals(v,"errNanInDoubleData"))
    {
      return (int)evnerel.rescode.err_nan_in_double_data;
    }
    // "errNameMaxLen" gives err_name_max_len. "wrnNameMaxLen" further on gives the warning member
    // wrn_name_max_len, and "errMaxLenIsTooSmall" is unrelated to either.
    if (Utils.Tools.Equals(v,"errNameMaxLen"))
    {
      return (int)evnerel.rescode.err_name_max_len;
    }
    if (Utils.Tools.Equals(v,"errOrdInvalidBranchDir"))
    {
      return (int)evnerel.rescode.err_ord_invalid_branch_dir;
    }
    if (Utils.Tools.Equals(v,"errWritingFile"))
    {
      return (int)evnerel.rescode.err_writing_file;
    }
    if (Utils.Tools.Equals(v,"errMpsUndefConName"))
    {
      return (int)evnerel.rescode.err_mps_undef_con_name;
    }
    // This is the long form of "errArgIsTooLarge", which is tested far earlier. It maps to
    // err_argument_is_too_large, a different member, so the two spellings cannot be swapped.
    if (Utils.Tools.Equals(v,"errArgumentIsTooLarge"))
    {
      return (int)evnerel.rescode.err_argument_is_too_large;
    }
    if (Utils.Tools.Equals(v,"trmMaxIterations"))
    {
      return (int)evnerel.rescode.trm_max_iterations;
    }
    if (Utils.Tools.Equals(v,"wrnSolFileIgnoredVar"))
    {
      return (int)evnerel.rescode.wrn_sol_file_ignored_var;
    }
    if (Utils.Tools.Equals(v,"errIndexIsTooSmall"))
    {
      return (int)evnerel.rescode.err_index_is_too_small;
    }
    if (Utils.Tools.Equals(v,"trmMioNearAbsGap"))
    {
      return (int)evnerel.rescode.trm_mio_near_abs_gap;
    }
    if (Utils.Tools.Equals(v,"errInvalidAccmode"))
    {
      return (int)evnerel.rescode.err_invalid_accmode;
    }
    // "errLasti" is reached after 295 comparisons, and "errLastj" three tests later after 298.
    // Both are separate from the bare "errLast" near the top of the chain.
    if (Utils.Tools.Equals(v,"errLasti"))
    {
      return (int)evnerel.rescode.err_lasti;
    }
    if (Utils.Tools.Equals(v,"errNoInitEnv"))
    {
      return (int)evnerel.rescode.err_no_init_env;
    }
    if (Utils.Tools.Equals(v,"errUndefSolution"))
    {
      return (int)evnerel.rescode.err_undef_solution;
    }
    if (Utils.Tools.Equals(v,"errLastj"))
    {
      return (int)evnerel.rescode.err_lastj;
    }
    if (Utils.Tools.Equals(v,"wrnParamStrValue"))
    {
      return (int)evnerel.rescode.wrn_param_str_value;
    }
    if (Utils.Tools.Equals(v,"errInfLintName"))
    {
      return (int)evnerel.rescode.err_inf_lint_name;
    }
    if (Utils.Tools.Equals(v,"errMissingLicenseFile"))
    {
      return (int)evnerel.rescode.err_missing_license_file;
    }
    if (Utils.Tools.Equals(v,"errSenNumerical"))
    {
      return (int)evnerel.rescode.err_sen_numerical;
    }
    if (Utils.Tools.Equals(v,"errNoDualForItgSol"))
    {
      return (int)evnerel.rescode.err_no_dual_for_itg_sol;
    }
    // "errOverflow" gives err_overflow and is found purely by name. The method does no numeric
    // work, so nothing here can itself overflow.
    if (Utils.Tools.Equals(v,"errOverflow"))
    {
      return (int)evnerel.rescode.err_overflow;
    }
    if (Utils.Tools.Equals(v,"errFirsti"))
    {
      return (int)evnerel.rescode.err_firsti;
    }
    if (Utils.Tools.Equals(v,"errMixedProblem"))
    {
      return (int)evnerel.rescode.err_mixed_problem;
    }
    if (Utils.Tools.Equals(v,"errSymMatInvalidColIndex"))
    {
      return (int)evnerel.rescode.err_sym_mat_invalid_col_index;
    }
    if (Utils.Tools.Equals(v,"errNanInBux"))
    {
      return (int)evnerel.rescode.err_nan_in_bux;
    }
    if (Utils.Tools.Equals(v,"errLicenseMoseklmDaemon"))
    {
      return (int)evnerel.rescode.err_license_moseklm_daemon;
    }
    if (Utils.Tools.Equals(v,"errConeTypeStr"))
    {
      return (int)evnerel.rescode.err_cone_type_str;
    }
    if (Utils.Tools.Equals(v,"errNanInBuc"))
    {
      return (int)evnerel.rescode.err_nan_in_buc;
    }
    if (Utils.Tools.Equals(v,"errParamIndex"))
    {
      return (int)evnerel.rescode.err_param_index;
    }
    // The bare "errLicense" comes after several longer license names, such as "errLicenseExpired",
    // "errLicenseVersion" and "errLicenseFeature". Each of those reaches its own member only if it
    // is not matched to a shorter literal first.
    if (Utils.Tools.Equals(v,"errLicense"))
    {
      return (int)evnerel.rescode.err_license;
    }
    if (Utils.Tools.Equals(v,"errInvalidBarvarName"))
    {
      return (int)evnerel.rescode.err_invalid_barvar_name;
    }
    // The bare "errIndex" gives err_index. "errIndexIsTooLarge", "errIndexIsTooSmall",
    // "errIndexArrIsTooSmall" and "errIndexArrIsTooLarge" are separate entries spread through the
    // chain.
    if (Utils.Tools.Equals(v,"errIndex"))
    {
      return (int)evnerel.rescode.err_index;
    }
    if (Utils.Tools.Equals(v,"errFirstj"))
    {
      return (int)evnerel.rescode.err_firstj;
    }
    if (Utils.Tools.Equals(v,"errSenUnhandledProblemType"))
    {
      return (int)evnerel.rescode.err_sen_unhandled_problem_type;
    }
    if (Utils.Tools.Equals(v,"errSizeLicenseNumcores"))
    {
      return (int)evnerel.rescode.err_size_license_numcores;
    }
    if (Utils.Tools.Equals(v,"errNoBarxForSolution"))
    {
      return (int)evnerel.rescode.err_no_barx_for_solution;
    }
    // This test and the next, for Numi and Numj, return err_inv_numi and err_inv_numj. A trailing
    // lower-case i or j stays inside the Num segment and gets no underscore of its own.
    if (Utils.Tools.Equals(v,"errInvNumi"))
    {
      return (int)evnerel.rescode.err_inv_numi;
    }
    if (Utils.Tools.Equals(v,"errInvNumj"))
    {
      return (int)evnerel.rescode.err_inv_numj;
    }
    if (Utils.Tools.Equals(v,"errAdInvalidOperator"))
    {
      return (int)evnerel.rescode.err_ad_invalid_operator;
    }
    if (Utils.Tools.Equals(v,"trmMioNumBranches"))
    {
      return (int)evnerel.rescode.trm_mio_num_branches;
    }
    if (Utils.Tools.Equals(v,"errLpDupSlackName"))
    {
      return (int)evnerel.rescode.err_lp_dup_slack_name;
    }
    if (Utils.Tools.Equals(v,"errWriteLpFormat"))
    {
      return (int)evnerel.rescode.err_write_lp_format;
    }
    if (Utils.Tools.Equals(v,"errMpsNullConName"))
    {
      return (int)evnerel.rescode.err_mps_null_con_name;
    }
    if (Utils.Tools.Equals(v,"wrnEliminatorSpace"))
    {
      return (int)evnerel.rescode.wrn_eliminator_space;
    }
    if (Utils.Tools.Equals(v,"wrnZerosInSparseCol"))
    {
      return (int)evnerel.rescode.wrn_zeros_in_sparse_col;
    }
    if (Utils.Tools.Equals(v,"wrnIncompleteLinearDependencyCheck"))
    {
      return (int)evnerel.rescode.wrn_incomplete_linear_dependency_check;
    }
    if (Utils.Tools.Equals(v,"errInvalidSymMatDim"))
    {
      return (int)evnerel.rescode.err_invalid_sym_mat_dim;
    }
    if (Utils.Tools.Equals(v,"errInvalidSurplus"))
    {
      return (int)evnerel.rescode.err_invalid_surplus;
    }
    if (Utils.Tools.Equals(v,"errMaxnumqnz"))
    {
      return (int)evnerel.rescode.err_maxnumqnz;
    }
    // The digit 8 is not a capital, so "Utf8" stays one segment and "errInvalidUtf8" gives
    // err_invalid_utf8.
    if (Utils.Tools.Equals(v,"errInvalidUtf8"))
    {
      return (int)evnerel.rescode.err_invalid_utf8;
    }
    if (Utils.Tools.Equals(v,"errInvalidObjName"))
    {
      return (int)evnerel.rescode.err_invalid_obj_name;
    }
    if (Utils.Tools.Equals(v,"errParamName"))
    {
      return (int)evnerel.rescode.err_param_name;
    }
    if (Utils.Tools.Equals(v,"errAdInvalidCodelist"))
    {
      return (int)evnerel.rescode.err_ad_invalid_codelist;
    }
    if (Utils.Tools.Equals(v,"errConcurrentOptimizer"))
    {
      return (int)evnerel.rescode.err_concurrent_optimizer;
    }
    if (Utils.Tools.Equals(v,"wrnLargeAij"))
    {
      return (int)evnerel.rescode.wrn_large_aij;
    }
    if (Utils.Tools.Equals(v,"errMpsFile"))
    {
      return (int)evnerel.rescode.err_mps_file;
    }
    if (Utils.Tools.Equals(v,"wrnNoGlobalOptimizer"))
    {
      return (int)evnerel.rescode.wrn_no_global_optimizer;
    }
    if (Utils.Tools.Equals(v,"errFeasrepairSolvingRelaxed"))
    {
      return (int)evnerel.rescode.err_feasrepair_solving_relaxed;
    }
    if (Utils.Tools.Equals(v,"trmMaxNumSetbacks"))
    {
      return (int)evnerel.rescode.trm_max_num_setbacks;
    }
    if (Utils.Tools.Equals(v,"errSizeLicenseVar"))
    {
      return (int)evnerel.rescode.err_size_license_var;
    }
    if (Utils.Tools.Equals(v,"wrnMpsSplitBouVector"))
    {
      return (int)evnerel.rescode.wrn_mps_split_bou_vector;
    }
    // Digits stay inside their segment: Int64 and Int32 become int64 and int32, so this name gives
    // err_int64_to_int32_cast.
    if (Utils.Tools.Equals(v,"errInt64ToInt32Cast"))
    {
      return (int)evnerel.rescode.err_int64_to_int32_cast;
    }
    if (Utils.Tools.Equals(v,"errAdMissingReturn"))
    {
      return (int)evnerel.rescode.err_ad_missing_return;
    }
    if (Utils.Tools.Equals(v,"wrnLargeUpBound"))
    {
      return (int)evnerel.rescode.wrn_large_up_bound;
    }
    if (Utils.Tools.Equals(v,"errInfeasUndefined"))
    {
      return (int)evnerel.rescode.err_infeas_undefined;
    }
    if (Utils.Tools.Equals(v,"wrnNoNonlinearFunctionWrite"))
    {
      return (int)evnerel.rescode.wrn_no_nonlinear_function_write;
    }
    if (Utils.Tools.Equals(v,"errQconUpperTriangle"))
    {
      return (int)evnerel.rescode.err_qcon_upper_triangle;
    }
    if (Utils.Tools.Equals(v,"errMpsInvSecOrder"))
    {
      return (int)evnerel.rescode.err_mps_inv_sec_order;
    }
    if (Utils.Tools.Equals(v,"wrnConstructSolutionInfeas"))
    {
      return (int)evnerel.rescode.wrn_construct_solution_infeas;
    }
    if (Utils.Tools.Equals(v,"errConQNotNsd"))
    {
      return (int)evnerel.rescode.err_con_q_not_nsd;
    }
    if (Utils.Tools.Equals(v,"errFixedBoundValues"))
    {
      return (int)evnerel.rescode.err_fixed_bound_values;
    }
    if (Utils.Tools.Equals(v,"wrnMpsSplitRhsVector"))
    {
      return (int)evnerel.rescode.wrn_mps_split_rhs_vector;
    }
    // "errYIsUndefined" shows the single-capital rule again: Y becomes its own segment, y, and the
    // name gives err_y_is_undefined.
    if (Utils.Tools.Equals(v,"errYIsUndefined"))
    {
      return (int)evnerel.rescode.err_y_is_undefined;
    }
    if (Utils.Tools.Equals(v,"errLicenseCannotAllocate"))
    {
      return (int)evnerel.rescode.err_license_cannot_allocate;
    }
    if (Utils.Tools.Equals(v,"errMioNotLoaded"))
    {
      return (int)evnerel.rescode.err_mio_not_loaded;
    }
    if (Utils.Tools.Equals(v,"errTooSmallMaxnumanz"))
    {
      return (int)evnerel.rescode.err_too_small_maxnumanz;
    }
    if (Utils.Tools.Equals(v,"errTaskIncompatible"))
    {
      return (int)evnerel.rescode.err_task_incompatible;
    }
    if (Utils.Tools.Equals(v,"errInvalidObjectiveSense"))
    {
      return (int)evnerel.rescode.err_invalid_objective_sense;
    }
    // "wrnDuplicateConeNames" gives wrn_duplicate_cone_names, the warning counterpart of
    // "errDuplicateConeNames" found much earlier. The two are distinct entries with distinct
    // members.
    if (Utils.Tools.Equals(v,"wrnDuplicateConeNames"))
    {
      return (int)evnerel.rescode.wrn_duplicate_cone_names;
    }
    if (Utils.Tools.Equals(v,"wrnNameMaxLen"))
    {
      return (int)evnerel.rescode.wrn_name_max_len;
    }
    if (Utils.Tools.Equals(v,"wrnWriteChangedNames"))
    {
      return (int)evnerel.rescode.wrn_write_changed_names;
    }
    if (Utils.Tools.Equals(v,"errLpFormat"))
    {
      return (int)evnerel.rescode.err_lp_format;
    }
    if (Utils.Tools.Equals(v,"errInvalidFileFormatForGeneralNl"))
    {
      return (int)evnerel.rescode.err_invalid_file_format_for_general_nl;
    }
    if (Utils.Tools.Equals(v,"errMpsConeOverlap"))
    {
      return (int)evnerel.rescode.err_mps_cone_overlap;
    }
    if (Utils.Tools.Equals(v,"trmMioNumRelaxs"))
    {
      return (int)evnerel.rescode.trm_mio_num_relaxs;
    }
    if (Utils.Tools.Equals(v,"errInvalidSolFileName"))
    {
      return (int)evnerel.rescode.err_invalid_sol_file_name;
    }
    if (Utils.Tools.Equals(v,"errUserNloEval"))
    {
      return (int)evnerel.rescode.err_user_nlo_eval;
    }
    if (Utils.Tools.Equals(v,"errOlderDll"))
    {
      return (int)evnerel.rescode.err_older_dll;
    }
    if (Utils.Tools.Equals(v,"errMpsConeRepeat"))
    {
      return (int)evnerel.rescode.err_mps_cone_repeat;
    }
    if (Utils.Tools.Equals(v,"errInvQobjVal"))
    {
      return (int)evnerel.rescode.err_inv_qobj_val;
    }
    if (Utils.Tools.Equals(v,"wrnMpsSplitRanVector"))
    {
      return (int)evnerel.rescode.wrn_mps_split_ran_vector;
    }
    if (Utils.Tools.Equals(v,"errSpaceLeaking"))
    {
      return (int)evnerel.rescode.err_space_leaking;
    }
    if (Utils.Tools.Equals(v,"errXmlInvalidProblemType"))
    {
      return (int)evnerel.rescode.err_xml_invalid_problem_type;
    }
    if (Utils.Tools.Equals(v,"errReadLpMissingEndTag"))
    {
      return (int)evnerel.rescode.err_read_lp_missing_end_tag;
    }
    if (Utils.Tools.Equals(v,"trmMaxTime"))
    {
      return (int)evnerel.rescode.trm_max_time;
    }
    if (Utils.Tools.Equals(v,"wrnQuadConesWithRootFixedAtZero"))
    {
      return (int)evnerel.rescode.wrn_quad_cones_with_root_fixed_at_zero;
    }
    if (Utils.Tools.Equals(v,"errWhichsol"))
    {
      return (int)evnerel.rescode.err_whichsol;
    }
    // "errConeOverlapAppend" extends "errConeOverlap", tested earlier, and gives
    // err_cone_overlap_append. "errMpsConeOverlap" is a third, separate entry with its own member.
    if (Utils.Tools.Equals(v,"errConeOverlapAppend"))
    {
      return (int)evnerel.rescode.err_cone_overlap_append;
    }
    if (Utils.Tools.Equals(v,"errBasisSingular"))
    {
      return (int)evnerel.rescode.err_basis_singular;
    }
    if (Utils.Tools.Equals(v,"wrnTooManyThreadsConcurrent"))
    {
      return (int)evnerel.rescode.wrn_too_many_threads_concurrent;
    }
    if (Utils.Tools.Equals(v,"errQconSubiTooLarge"))
    {
      return (int)evnerel.rescode.err_qcon_subi_too_large;
    }
    if (Utils.Tools.Equals(v,"errSenUndefName"))
    {
      return (int)evnerel.rescode.err_sen_undef_name;
    }
    if (Utils.Tools.Equals(v,"wrnLpOldQuadFormat"))
    {
      return (int)evnerel.rescode.wrn_lp_old_quad_format;
    }
    if (Utils.Tools.Equals(v,"errMpsInvMarker"))
    {
      return (int)evnerel.rescode.err_mps_inv_marker;
    }
    if (Utils.Tools.Equals(v,"errNegativeSurplus"))
    {
      return (int)evnerel.rescode.err_negative_surplus;
    }
    if (Utils.Tools.Equals(v,"errInvBkx"))
    {
      return (int)evnerel.rescode.err_inv_bkx;
    }
    if (Utils.Tools.Equals(v,"errMpsInvalidObjName"))
    {
      return (int)evnerel.rescode.err_mps_invalid_obj_name;
    }
    if (Utils.Tools.Equals(v,"errIndexArrIsTooLarge"))
    {
      return (int)evnerel.rescode.err_index_arr_is_too_large;
    }
    // "errNoDualInfoForItgSol" and the earlier "errNoDualForItgSol" differ only by the Info
    // segment and map to err_no_dual_info_for_itg_sol and err_no_dual_for_itg_sol. They are two
    // separate codes.
    if (Utils.Tools.Equals(v,"errNoDualInfoForItgSol"))
    {
      return (int)evnerel.rescode.err_no_dual_info_for_itg_sol;
    }
    if (Utils.Tools.Equals(v,"trmObjectiveRange"))
    {
      return (int)evnerel.rescode.trm_objective_range;
    }
    if (Utils.Tools.Equals(v,"wrnUndefSolFileName"))
    {
      return (int)evnerel.rescode.wrn_undef_sol_file_name;
    }
    if (Utils.Tools.Equals(v,"errInvBkc"))
    {
      return (int)evnerel.rescode.err_inv_bkc;
    }
    if (Utils.Tools.Equals(v,"errBlankName"))
    {
      return (int)evnerel.rescode.err_blank_name;
    }
    // "errFirst" is the 397th test, so a lookup for it makes 397 comparisons. "errFirsti" and
    // "errFirstj" were met earlier in the chain, at 305 and 316.
    if (Utils.Tools.Equals(v,"errFirst"))
    {
      return (int)evnerel.rescode.err_first;
    }
    if (Utils.Tools.Equals(v,"errHugeC"))
    {
      return (int)evnerel.rescode.err_huge_c;
    }
    if (Utils.Tools.Equals(v,"errUndefinedObjectiveSense"))
    {
      return (int)evnerel.rescode.err_undefined_objective_sense;
    }
    if (Utils.Tools.Equals(v,"errTooSmallMaxNumNz"))
    {
      return (int)evnerel.rescode.err_too_small_max_num_nz;
    }
    // This test and the next, for Marki and Markj, return err_inv_marki and err_inv_markj. As with
    // Numi and Numj, the trailing letter stays inside the segment.
    if (Utils.Tools.Equals(v,"errInvMarki"))
    {
      return (int)evnerel.rescode.err_inv_marki;
    }
    if (Utils.Tools.Equals(v,"errInvMarkj"))
    {
      return (int)evnerel.rescode.err_inv_markj;
    }
    // This is the 403rd and last test, so resolving "errNameIsNull" costs the same number of
    // comparisons as a miss. It compares the text of a name and does nothing special for a null
    // argument.
    if (Utils.Tools.Equals(v,"errNameIsNull"))
    {
      return (int)evnerel.rescode.err_name_is_null;
    }
    // Reached only after all 403 tests fail, so -1 marks a name that is not in the list. It can be
    // told apart from a hit only while no rescode member casts to -1. The method itself raises
    // nothing on a miss.
    return -1;
  }

    }
}
