/*
 * Translates camelCase key strings into the integer values of evnerel enums, with one private
 * static method per enum. Each method walks an if/else-if chain, compares its argument with
 * evnerel.fusion.Utils.Tools.Equals against one literal per branch, and returns the matching enum
 * member cast to int, or -1 once every branch has failed. The methods read only their argument and
 * share no state, so they can be called in any order. The same string can belong to several
 * tables: "primal" and "dual" appear for both solveform and intpnthotstart, and "var" and "con"
 * for both problemitem and accmode. So the method the caller picks, not the string, decides which
 * enum the returned number belongs to.
 */
using System;

namespace evnerel.fusion {
    public partial class Parameters {
        /// <summary>
        /// Looks up evnerel.solveform from the three keys "primal", "dual" and "free". Being
        /// private and static, it can be reached only from code inside Parameters, with no instance
        /// needed. It hands back a plain int rather than the enum, so a caller that wants the enum
        /// again must cast the result back and first rule out -1.
        /// </summary>
        private static int String_to_solveform_value(string v) {
            // A branch returns as soon as its literal matches, so a lookup costs as many
            // Tools.Equals calls as the key's position in the chain. "primal" takes one call and
            // "free" takes three. An unknown key also takes three, then falls through to the -1 at
            // the end.
            if (evnerel.fusion.Utils.Tools.Equals(v, "primal"))
            {
                // The (int) cast yields the member's numeric value, and every branch in every
                // method here returns it the same way. The number therefore carries no record of
                // which enum it came from, and the same int can mean different things coming out
                // of different methods.
                return (int)evnerel.solveform.primal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "dual"))
            {
                return (int)evnerel.solveform.dual;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "free"))
            {
                return (int)evnerel.solveform.free;
            }
            // -1 is the miss signal for every method in this class. A caller can tell a miss from
            // a hit only while no listed member has the numeric value -1. The casts do not check
            // this, so a member with that value would look exactly like an unknown key to the
            // caller.
            return -1;
        }
        /// <summary>
        /// Same chain pattern for evnerel.problemitem, with the keys "var", "cone" and "con". Take
        /// "con" as an example: the "var" and "cone" comparisons fail first, then the third
        /// comparison matches and problemitem.con is returned, so it costs three calls.
        /// </summary>
        private static int String_to_problemitem_value(string v) {
            if (evnerel.fusion.Utils.Tools.Equals(v, "var"))
            {
                return (int)evnerel.problemitem.var;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "cone"))
            {
                return (int)evnerel.problemitem.cone;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "con"))
            {
                return (int)evnerel.problemitem.con;
            }
            // Any input other than the three literals, such as "variable", reaches this line and
            // yields -1.
            return -1;
        }
        /// <summary>
        /// Maps "var" and "con" to evnerel.accmode. These two strings are also keys of
        /// String_to_problemitem_value, but that table's "cone" is absent here. Passing "cone" to
        /// this method therefore returns -1 even though the problemitem lookup accepts it. A key
        /// valid in one table says nothing about any other table.
        /// </summary>
        private static int String_to_accmode_value(string v) {
            if (evnerel.fusion.Utils.Tools.Equals(v, "var"))
            {
                return (int)evnerel.accmode.var;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "con"))
            {
                return (int)evnerel.accmode.con;
            }
            // At most two comparisons run. "var" matches on the first, "con" on the second, and
            // anything else returns -1 after both fail.
            return -1;
        }
        /// <summary>
        /// Maps to evnerel.sensitivitytype. The keys are written in camelCase while the enum
        /// members use underscores, so a key need not be spelled like its member.
        /// </summary>
        private static int String_to_sensitivitytype_value(string v) {
            // "optimalPartition" is paired by hand with optimal_partition. Nothing derives one
            // spelling from the other, so renaming either the key or the member means editing this
            // literal or the member reference as well.
            if (evnerel.fusion.Utils.Tools.Equals(v, "optimalPartition"))
            {
                return (int)evnerel.sensitivitytype.optimal_partition;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "basis"))
            {
                // "basis" is spelled the same as its member, so this branch needs no case change.
                return (int)evnerel.sensitivitytype.basis;
            }
            // Anything but the two listed keys returns -1, including the underscore spelling
            // "optimal_partition", which differs from the literal above.
            return -1;
        }
        /// <summary>
        /// Four keys map to evnerel.intpnthotstart. "primal" and "dual" are also accepted by
        /// String_to_solveform_value, where they return solveform members instead. Mixing up the
        /// two methods therefore gives a number from the wrong enum rather than -1.
        /// </summary>
        private static int String_to_intpnthotstart_value(string v) {
            // The chain order is primal, none, dual, primalDual. This order only sets how many
            // comparisons each key costs: "none" takes two, "primalDual" four.
            if (evnerel.fusion.Utils.Tools.Equals(v, "primal"))
            {
                return (int)evnerel.intpnthotstart.primal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "none"))
            {
                return (int)evnerel.intpnthotstart.none;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "dual"))
            {
                return (int)evnerel.intpnthotstart.dual;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "primalDual"))
            {
                // "primalDual" is paired with primal_dual. It sits after "primal" and "dual" as
                // its own branch, and the earlier branches do not return for it.
                return (int)evnerel.intpnthotstart.primal_dual;
            }
            // Reached only after all four comparisons fail, as for "hotstart" or an empty
            // argument, and returns -1.
            return -1;
        }
        /// <summary>
        /// Maps 26 keys to evnerel.sparam members. The chain is neither alphabetical nor grouped by
        /// prefix, so cost grows with position. "paramCommentSign" takes one comparison, while
        /// "solFilterXxLow" and every unknown key take all 26. Each literal must appear once only,
        /// because a repeated literal's later branch could never run.
        /// </summary>
        private static int String_to_sparam_value(string v) {
            // Every sparam key is written in camelCase and paired with an underscore member. For
            // example, "paramCommentSign" here gives param_comment_sign.
            if (evnerel.fusion.Utils.Tools.Equals(v, "paramCommentSign"))
            {
                return (int)evnerel.sparam.param_comment_sign;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioDebugString"))
            {
                return (int)evnerel.sparam.mio_debug_string;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "feasrepairNamePrefix"))
            {
                return (int)evnerel.sparam.feasrepair_name_prefix;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "basSolFileName"))
            {
                // "basSolFileName", "intSolFileName" (branch 9) and "itrSolFileName" (branch 21)
                // follow one naming pattern but are separate branches, each with its own member.
                // Adding a similar key means adding one more branch, placed anywhere in the chain.
                return (int)evnerel.sparam.bas_sol_file_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsObjName"))
            {
                return (int)evnerel.sparam.read_mps_obj_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "feasrepairNameWsumviol"))
            {
                return (int)evnerel.sparam.feasrepair_name_wsumviol;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "feasrepairNameSeparator"))
            {
                return (int)evnerel.sparam.feasrepair_name_separator;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "paramWriteFileName"))
            {
                return (int)evnerel.sparam.param_write_file_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intSolFileName"))
            {
                return (int)evnerel.sparam.int_sol_file_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsRhsName"))
            {
                return (int)evnerel.sparam.read_mps_rhs_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "statFileName"))
            {
                return (int)evnerel.sparam.stat_file_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeLpGenVarName"))
            {
                return (int)evnerel.sparam.write_lp_gen_var_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "dataFileName"))
            {
                return (int)evnerel.sparam.data_file_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsRanName"))
            {
                return (int)evnerel.sparam.read_mps_ran_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterXcLow"))
            {
                // The four solFilter keys are scattered through the chain. "solFilterXcLow" is
                // branch 15, "solFilterXcUpr" 16, "solFilterXxUpr" 18 and "solFilterXxLow" the
                // last, 26. Their positions affect only the comparison count, not the result.
                return (int)evnerel.sparam.sol_filter_xc_low;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterXcUpr"))
            {
                return (int)evnerel.sparam.sol_filter_xc_upr;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsBouName"))
            {
                return (int)evnerel.sparam.read_mps_bou_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterXxUpr"))
            {
                return (int)evnerel.sparam.sol_filter_xx_upr;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "statName"))
            {
                // "statName", "statFileName" (branch 11) and "statKey" (branch 24) share a prefix
                // but are distinct literals, and each returns its own member.
                return (int)evnerel.sparam.stat_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "paramReadFileName"))
            {
                return (int)evnerel.sparam.param_read_file_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "itrSolFileName"))
            {
                return (int)evnerel.sparam.itr_sol_file_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sensitivityFileName"))
            {
                return (int)evnerel.sparam.sensitivity_file_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "debugFileName"))
            {
                return (int)evnerel.sparam.debug_file_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "statKey"))
            {
                return (int)evnerel.sparam.stat_key;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sensitivityResFileName"))
            {
                return (int)evnerel.sparam.sensitivity_res_file_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterXxLow"))
            {
                return (int)evnerel.sparam.sol_filter_xx_low;
            }
            // Reached after 26 failed comparisons. It returns -1, for instance for an iparam key
            // such as "numThreads", which this table does not list.
            return -1;
        }
        /// <summary>
        /// Largest table: 203 keys mapped to evnerel.iparam members, checked one by one in the
        /// order written. "simStabilityPriority" costs one comparison and "intpntScaling", the
        /// last, costs 203. An unknown key also costs 203 before the -1, because nothing here
        /// indexes or hashes the keys.
        /// </summary>
        private static int String_to_iparam_value(string v) {
            // Branches appear in no sorted order. A new key can go anywhere in the chain, provided
            // its literal is not already present, since the earlier copy would always return
            // first.
            if (evnerel.fusion.Utils.Tools.Equals(v, "simStabilityPriority"))
            {
                return (int)evnerel.iparam.sim_stability_priority;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simPrimalPhaseoneMethod"))
            {
                return (int)evnerel.iparam.sim_primal_phaseone_method;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "infeasReportAuto"))
            {
                return (int)evnerel.iparam.infeas_report_auto;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioNodeOptimizer"))
            {
                return (int)evnerel.iparam.mio_node_optimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIgnoreIncompatiblePsdItems"))
            {
                // "writeIgnoreIncompatiblePsdItems" has siblings further down:
                // "writeIgnoreIncompatibleItems" (branch 89), "writeIgnoreIncompatibleConicItems"
                // (branch 123) and "writeIgnoreIncompatibleNlItems" (branch 136). Each is a
                // separate branch with its own member, so changing one leaves the others as they
                // are.
                return (int)evnerel.iparam.write_ignore_incompatible_psd_items;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveLevel"))
            {
                return (int)evnerel.iparam.presolve_level;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logNonconvex"))
            {
                return (int)evnerel.iparam.log_nonconvex;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioMtUserCb"))
            {
                return (int)evnerel.iparam.mio_mt_user_cb;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveUse"))
            {
                return (int)evnerel.iparam.presolve_use;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSensitivityOpt"))
            {
                return (int)evnerel.iparam.log_sensitivity_opt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteSolItg"))
            {
                // The "opfWrite" keys are spread across the chain: opfWriteSolItg,
                // opfWriteParameters, opfWriteSolItr, opfWriteSolBas, opfWriteSolutions,
                // opfWriteHeader, opfWriteHints and opfWriteProblem. Finding all of them means
                // searching the whole method, not reading one block.
                return (int)evnerel.iparam.opf_write_sol_itg;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeBasHead"))
            {
                return (int)evnerel.iparam.write_bas_head;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioBranchPrioritiesUse"))
            {
                return (int)evnerel.iparam.mio_branch_priorities_use;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioCutLevelTree"))
            {
                return (int)evnerel.iparam.mio_cut_level_tree;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "feasrepairOptimize"))
            {
                return (int)evnerel.iparam.feasrepair_optimize;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsRelax"))
            {
                return (int)evnerel.iparam.read_mps_relax;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteParameters"))
            {
                return (int)evnerel.iparam.opf_write_parameters;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readCon"))
            {
                return (int)evnerel.iparam.read_con;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIntVariables"))
            {
                return (int)evnerel.iparam.write_int_variables;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logConcurrent"))
            {
                return (int)evnerel.iparam.log_concurrent;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntOrderMethod"))
            {
                return (int)evnerel.iparam.intpnt_order_method;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteSolItr"))
            {
                return (int)evnerel.iparam.opf_write_sol_itr;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSensitivity"))
            {
                return (int)evnerel.iparam.log_sensitivity;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readQnz"))
            {
                return (int)evnerel.iparam.read_qnz;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logInfeasAna"))
            {
                return (int)evnerel.iparam.log_infeas_ana;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simPrimalSelection"))
            {
                return (int)evnerel.iparam.sim_primal_selection;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIntConstraints"))
            {
                return (int)evnerel.iparam.write_int_constraints;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sensitivityType"))
            {
                // "sensitivityType" here returns the iparam member sensitivity_type. The separate
                // String_to_sensitivitytype_value accepts the keys "optimalPartition" and "basis",
                // so the two lookups take different strings and return numbers from different
                // enums.
                return (int)evnerel.iparam.sensitivity_type;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simDualRestrictSelection"))
            {
                return (int)evnerel.iparam.sim_dual_restrict_selection;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logMioFreq"))
            {
                return (int)evnerel.iparam.log_mio_freq;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteSolBas"))
            {
                return (int)evnerel.iparam.opf_write_sol_bas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioRootOptimizer"))
            {
                return (int)evnerel.iparam.mio_root_optimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeFreeCon"))
            {
                return (int)evnerel.iparam.write_free_con;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveElimFill"))
            {
                return (int)evnerel.iparam.presolve_elim_fill;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nonconvexMaxIterations"))
            {
                return (int)evnerel.iparam.nonconvex_max_iterations;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioLocalBranchNumber"))
            {
                return (int)evnerel.iparam.mio_local_branch_number;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeGenericNames"))
            {
                return (int)evnerel.iparam.write_generic_names;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "warningLevel"))
            {
                return (int)evnerel.iparam.warning_level;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logBiFreq"))
            {
                // "logBiFreq" and "logBi" (branch 73) are independent branches. Looking up "logBi"
                // does not stop at this earlier branch; it runs 73 comparisons before it returns
                // log_bi.
                return (int)evnerel.iparam.log_bi_freq;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "concurrentPriorityDualSimplex"))
            {
                return (int)evnerel.iparam.concurrent_priority_dual_simplex;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logPresolve"))
            {
                return (int)evnerel.iparam.log_presolve;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeLpStrictFormat"))
            {
                return (int)evnerel.iparam.write_lp_strict_format;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeSolConstraints"))
            {
                return (int)evnerel.iparam.write_sol_constraints;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntOffColTrh"))
            {
                return (int)evnerel.iparam.intpnt_off_col_trh;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readAnz"))
            {
                return (int)evnerel.iparam.read_anz;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioMode"))
            {
                return (int)evnerel.iparam.mio_mode;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "primalRepairOptimizer"))
            {
                return (int)evnerel.iparam.primal_repair_optimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readLpDropNewVarsInBou"))
            {
                return (int)evnerel.iparam.read_lp_drop_new_vars_in_bou;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSim"))
            {
                // "logSim" is branch 49. "logSimFreq" (53), "logSimMinor" (69) and
                // "logSimNetworkFreq" (118) are later, separate branches, each returning its own
                // member.
                return (int)evnerel.iparam.log_sim;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mtSpincount"))
            {
                return (int)evnerel.iparam.mt_spincount;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solutionCallback"))
            {
                return (int)evnerel.iparam.solution_callback;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simScalingMethod"))
            {
                return (int)evnerel.iparam.sim_scaling_method;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSimFreq"))
            {
                return (int)evnerel.iparam.log_sim_freq;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveMaxNumReductions"))
            {
                return (int)evnerel.iparam.presolve_max_num_reductions;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeLpQuotedNames"))
            {
                return (int)evnerel.iparam.write_lp_quoted_names;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logFactor"))
            {
                return (int)evnerel.iparam.log_factor;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "autoUpdateSolInfo"))
            {
                return (int)evnerel.iparam.auto_update_sol_info;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsWidth"))
            {
                return (int)evnerel.iparam.read_mps_width;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "timingLevel"))
            {
                return (int)evnerel.iparam.timing_level;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logOrder"))
            {
                return (int)evnerel.iparam.log_order;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioCutLevelRoot"))
            {
                return (int)evnerel.iparam.mio_cut_level_root;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "paramReadIgnError"))
            {
                return (int)evnerel.iparam.param_read_ign_error;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "basisSolveUsePlusOne"))
            {
                return (int)evnerel.iparam.basis_solve_use_plus_one;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "biIgnoreNumError"))
            {
                return (int)evnerel.iparam.bi_ignore_num_error;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioNodeSelection"))
            {
                return (int)evnerel.iparam.mio_node_selection;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "anaSolPrintViolated"))
            {
                return (int)evnerel.iparam.ana_sol_print_violated;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solReadWidth"))
            {
                return (int)evnerel.iparam.sol_read_width;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntMaxNumRefinementSteps"))
            {
                return (int)evnerel.iparam.intpnt_max_num_refinement_steps;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSimMinor"))
            {
                return (int)evnerel.iparam.log_sim_minor;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simMaxIterations"))
            {
                return (int)evnerel.iparam.sim_max_iterations;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntMaxIterations"))
            {
                return (int)evnerel.iparam.intpnt_max_iterations;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "cacheLicense"))
            {
                return (int)evnerel.iparam.cache_license;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logBi"))
            {
                return (int)evnerel.iparam.log_bi;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntMaxNumCor"))
            {
                return (int)evnerel.iparam.intpnt_max_num_cor;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeLpLineWidth"))
            {
                return (int)evnerel.iparam.write_lp_line_width;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "compressStatfile"))
            {
                return (int)evnerel.iparam.compress_statfile;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solReadNameWidth"))
            {
                return (int)evnerel.iparam.sol_read_name_width;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licenseDebug"))
            {
                return (int)evnerel.iparam.license_debug;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licTrhExpiryWrn"))
            {
                return (int)evnerel.iparam.lic_trh_expiry_wrn;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "anaSolBasis"))
            {
                return (int)evnerel.iparam.ana_sol_basis;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveEliminatorMaxNumTries"))
            {
                return (int)evnerel.iparam.presolve_eliminator_max_num_tries;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeGenericNamesIo"))
            {
                return (int)evnerel.iparam.write_generic_names_io;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "concurrentNumOptimizers"))
            {
                return (int)evnerel.iparam.concurrent_num_optimizers;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simRefactorFreq"))
            {
                return (int)evnerel.iparam.sim_refactor_freq;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simDualSelection"))
            {
                return (int)evnerel.iparam.sim_dual_selection;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simSolveForm"))
            {
                // "simSolveForm" and "intpntSolveForm" (branch 126) return iparam members. The
                // strings "primal", "dual" and "free" belong to String_to_solveform_value, a
                // different lookup that this method does not consult.
                return (int)evnerel.iparam.sim_solve_form;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "checkConvexity"))
            {
                return (int)evnerel.iparam.check_convexity;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "qoSeparableReformulation"))
            {
                return (int)evnerel.iparam.qo_separable_reformulation;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIgnoreIncompatibleItems"))
            {
                return (int)evnerel.iparam.write_ignore_incompatible_items;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readTaskIgnoreParam"))
            {
                return (int)evnerel.iparam.read_task_ignore_param;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioOptimizerMode"))
            {
                return (int)evnerel.iparam.mio_optimizer_mode;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logIntpnt"))
            {
                return (int)evnerel.iparam.log_intpnt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logMio"))
            {
                return (int)evnerel.iparam.log_mio;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simHotstart"))
            {
                return (int)evnerel.iparam.sim_hotstart;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logParam"))
            {
                return (int)evnerel.iparam.log_param;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeDataFormat"))
            {
                return (int)evnerel.iparam.write_data_format;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simExploitDupvec"))
            {
                return (int)evnerel.iparam.sim_exploit_dupvec;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioBranchDir"))
            {
                return (int)evnerel.iparam.mio_branch_dir;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntFactorDebugLvl"))
            {
                return (int)evnerel.iparam.intpnt_factor_debug_lvl;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licensePauseTime"))
            {
                return (int)evnerel.iparam.license_pause_time;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioPresolveAggregate"))
            {
                return (int)evnerel.iparam.mio_presolve_aggregate;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeTaskIncSol"))
            {
                return (int)evnerel.iparam.write_task_inc_sol;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "biMaxIterations"))
            {
                return (int)evnerel.iparam.bi_max_iterations;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simHotstartLu"))
            {
                return (int)evnerel.iparam.sim_hotstart_lu;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveLindepRelWorkTrh"))
            {
                return (int)evnerel.iparam.presolve_lindep_rel_work_trh;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteSolutions"))
            {
                return (int)evnerel.iparam.opf_write_solutions;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logFeasRepair"))
            {
                return (int)evnerel.iparam.log_feas_repair;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveLindepUse"))
            {
                return (int)evnerel.iparam.presolve_lindep_use;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntHotstart"))
            {
                // "intpntHotstart" returns the iparam member intpnt_hotstart. The keys "none" and
                // "primalDual" are not matched here; String_to_intpnthotstart_value handles those
                // and returns evnerel.intpnthotstart values.
                return (int)evnerel.iparam.intpnt_hotstart;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteHeader"))
            {
                return (int)evnerel.iparam.opf_write_header;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioContSol"))
            {
                return (int)evnerel.iparam.mio_cont_sol;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIntHead"))
            {
                return (int)evnerel.iparam.write_int_head;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntStartingPoint"))
            {
                return (int)evnerel.iparam.intpnt_starting_point;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeSolBarvariables"))
            {
                return (int)evnerel.iparam.write_sol_barvariables;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simMaxNumSetbacks"))
            {
                return (int)evnerel.iparam.sim_max_num_setbacks;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "concurrentPriorityPrimalSimplex"))
            {
                return (int)evnerel.iparam.concurrent_priority_primal_simplex;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsObjSense"))
            {
                return (int)evnerel.iparam.read_mps_obj_sense;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSimNetworkFreq"))
            {
                return (int)evnerel.iparam.log_sim_network_freq;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntDiffStep"))
            {
                return (int)evnerel.iparam.intpnt_diff_step;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simScaling"))
            {
                return (int)evnerel.iparam.sim_scaling;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeLpTermsPerLine"))
            {
                return (int)evnerel.iparam.write_lp_terms_per_line;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sensitivityAll"))
            {
                return (int)evnerel.iparam.sensitivity_all;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIgnoreIncompatibleConicItems"))
            {
                return (int)evnerel.iparam.write_ignore_incompatible_conic_items;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "biIgnoreMaxIter"))
            {
                return (int)evnerel.iparam.bi_ignore_max_iter;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveLindepAbsWorkTrh"))
            {
                return (int)evnerel.iparam.presolve_lindep_abs_work_trh;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntSolveForm"))
            {
                return (int)evnerel.iparam.intpnt_solve_form;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfMaxTermsPerLine"))
            {
                return (int)evnerel.iparam.opf_max_terms_per_line;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writePrecision"))
            {
                return (int)evnerel.iparam.write_precision;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simBasisFactorUse"))
            {
                return (int)evnerel.iparam.sim_basis_factor_use;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeXmlMode"))
            {
                return (int)evnerel.iparam.write_xml_mode;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntRegularizationUse"))
            {
                return (int)evnerel.iparam.intpnt_regularization_use;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "biCleanOptimizer"))
            {
                return (int)evnerel.iparam.bi_clean_optimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioPresolveProbing"))
            {
                return (int)evnerel.iparam.mio_presolve_probing;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licenseAllowOveruse"))
            {
                return (int)evnerel.iparam.license_allow_overuse;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "infeasPreferPrimal"))
            {
                return (int)evnerel.iparam.infeas_prefer_primal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIgnoreIncompatibleNlItems"))
            {
                return (int)evnerel.iparam.write_ignore_incompatible_nl_items;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeBasVariables"))
            {
                return (int)evnerel.iparam.write_bas_variables;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logStorage"))
            {
                return (int)evnerel.iparam.log_storage;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioPresolveUse"))
            {
                return (int)evnerel.iparam.mio_presolve_use;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readLpQuotedNames"))
            {
                return (int)evnerel.iparam.read_lp_quoted_names;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntBasis"))
            {
                return (int)evnerel.iparam.intpnt_basis;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logCutSecondOpt"))
            {
                return (int)evnerel.iparam.log_cut_second_opt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsKeepInt"))
            {
                return (int)evnerel.iparam.read_mps_keep_int;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioMaxNumSolutions"))
            {
                return (int)evnerel.iparam.mio_max_num_solutions;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeSolVariables"))
            {
                return (int)evnerel.iparam.write_sol_variables;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sensitivityOptimizer"))
            {
                return (int)evnerel.iparam.sensitivity_optimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeMpsInt"))
            {
                return (int)evnerel.iparam.write_mps_int;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licenseWait"))
            {
                return (int)evnerel.iparam.license_wait;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "concurrentPriorityFreeSimplex"))
            {
                return (int)evnerel.iparam.concurrent_priority_free_simplex;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readKeepFreeCon"))
            {
                return (int)evnerel.iparam.read_keep_free_con;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logFile"))
            {
                return (int)evnerel.iparam.log_file;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "concurrentPriorityIntpnt"))
            {
                return (int)evnerel.iparam.concurrent_priority_intpnt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simNonSingular"))
            {
                return (int)evnerel.iparam.sim_non_singular;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeDataParam"))
            {
                return (int)evnerel.iparam.write_data_param;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simDegen"))
            {
                return (int)evnerel.iparam.sim_degen;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteHints"))
            {
                return (int)evnerel.iparam.opf_write_hints;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveEliminatorUse"))
            {
                return (int)evnerel.iparam.presolve_eliminator_use;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "allocAddQnz"))
            {
                return (int)evnerel.iparam.alloc_add_qnz;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioHotstart"))
            {
                return (int)evnerel.iparam.mio_hotstart;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsFormat"))
            {
                return (int)evnerel.iparam.read_mps_format;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "paramReadCaseName"))
            {
                return (int)evnerel.iparam.param_read_case_name;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logOptimizer"))
            {
                return (int)evnerel.iparam.log_optimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioMaxNumBranches"))
            {
                return (int)evnerel.iparam.mio_max_num_branches;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simPrimalCrash"))
            {
                return (int)evnerel.iparam.sim_primal_crash;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioConstructSol"))
            {
                return (int)evnerel.iparam.mio_construct_sol;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "autoSortABeforeOpt"))
            {
                // "autoSortABeforeOpt" is paired with auto_sort_a_before_opt, where the lone
                // capital A becomes its own segment. Like every other pair, this one is written
                // out by hand, not computed from the key.
                return (int)evnerel.iparam.auto_sort_a_before_opt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioStrongBranch"))
            {
                return (int)evnerel.iparam.mio_strong_branch;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simDualPhaseoneMethod"))
            {
                return (int)evnerel.iparam.sim_dual_phaseone_method;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simInteger"))
            {
                return (int)evnerel.iparam.sim_integer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioUseMultithreadedOptimizer"))
            {
                return (int)evnerel.iparam.mio_use_multithreaded_optimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simPrimalRestrictSelection"))
            {
                return (int)evnerel.iparam.sim_primal_restrict_selection;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readCone"))
            {
                return (int)evnerel.iparam.read_cone;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "optimizer"))
            {
                return (int)evnerel.iparam.optimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "maxNumWarnings"))
            {
                return (int)evnerel.iparam.max_num_warnings;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licenseSuppressExpireWrns"))
            {
                return (int)evnerel.iparam.license_suppress_expire_wrns;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeSolIgnoreInvalidNames"))
            {
                return (int)evnerel.iparam.write_sol_ignore_invalid_names;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeSolHead"))
            {
                return (int)evnerel.iparam.write_sol_head;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeBasConstraints"))
            {
                return (int)evnerel.iparam.write_bas_constraints;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logExpand"))
            {
                return (int)evnerel.iparam.log_expand;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioFeaspumpLevel"))
            {
                return (int)evnerel.iparam.mio_feaspump_level;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "infeasGenericNames"))
            {
                return (int)evnerel.iparam.infeas_generic_names;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logResponse"))
            {
                return (int)evnerel.iparam.log_response;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "log"))
            {
                // "log" is the shortest key and sits at branch 183. A lookup for it first fails
                // against 182 earlier literals, including "logResponse" just before it, then
                // returns log.
                return (int)evnerel.iparam.log;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "infeasReportLevel"))
            {
                return (int)evnerel.iparam.infeas_report_level;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeDataCompressed"))
            {
                return (int)evnerel.iparam.write_data_compressed;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simSwitchOptimizer"))
            {
                return (int)evnerel.iparam.sim_switch_optimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readDataCompressed"))
            {
                return (int)evnerel.iparam.read_data_compressed;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterKeepRanged"))
            {
                return (int)evnerel.iparam.sol_filter_keep_ranged;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteProblem"))
            {
                return (int)evnerel.iparam.opf_write_problem;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "numThreads"))
            {
                // "numThreads" is branch 190, so it costs 190 comparisons. The keys near the end
                // of the chain are the most expensive to resolve.
                return (int)evnerel.iparam.num_threads;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logCheckConvexity"))
            {
                return (int)evnerel.iparam.log_check_convexity;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readDataFormat"))
            {
                return (int)evnerel.iparam.read_data_format;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simDualCrash"))
            {
                return (int)evnerel.iparam.sim_dual_crash;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readVar"))
            {
                return (int)evnerel.iparam.read_var;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logHead"))
            {
                return (int)evnerel.iparam.log_head;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simReformulation"))
            {
                return (int)evnerel.iparam.sim_reformulation;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simSaveLu"))
            {
                return (int)evnerel.iparam.sim_save_lu;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntFactorMethod"))
            {
                return (int)evnerel.iparam.intpnt_factor_method;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioMaxNumRelaxs"))
            {
                return (int)evnerel.iparam.mio_max_num_relaxs;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterKeepBasic"))
            {
                return (int)evnerel.iparam.sol_filter_keep_basic;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioHeuristicLevel"))
            {
                return (int)evnerel.iparam.mio_heuristic_level;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioKeepBasis"))
            {
                return (int)evnerel.iparam.mio_keep_basis;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntScaling"))
            {
                // Last of the 203 branches. A match here has already cost 202 failed comparisons.
                return (int)evnerel.iparam.intpnt_scaling;
            }
            // Any key absent from this table returns -1 after all 203 comparisons. That includes
            // valid keys of other tables, such as the sparam key "statFileName" or the boundkey
            // key "fx".
            return -1;
        }
        /// <summary>
        /// Maps 15 keys to evnerel.solsta members. Several keys differ only by a "near" prefix,
        /// such as "optimal" and "nearOptimal". Each is its own branch, so a lookup returns only
        /// the member listed beside its literal.
        /// </summary>
        private static int String_to_solsta_value(string v) {
            // First branch; "dualInfeasCer" costs one comparison, while "dualFeas", the last,
            // costs 15.
            if (evnerel.fusion.Utils.Tools.Equals(v, "dualInfeasCer"))
            {
                return (int)evnerel.solsta.dual_infeas_cer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "primInfeasCer"))
            {
                return (int)evnerel.solsta.prim_infeas_cer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "unknown"))
            {
                return (int)evnerel.solsta.unknown;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearOptimal"))
            {
                return (int)evnerel.solsta.near_optimal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearPrimInfeasCer"))
            {
                return (int)evnerel.solsta.near_prim_infeas_cer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "primFeas"))
            {
                return (int)evnerel.solsta.prim_feas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearIntegerOptimal"))
            {
                // "nearIntegerOptimal" is branch 7, "integerOptimal" branch 9, "nearOptimal"
                // branch 4 and "optimal" branch 12. Their order does not group related keys, and
                // any of them could be moved without changing a result.
                return (int)evnerel.solsta.near_integer_optimal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearDualFeas"))
            {
                return (int)evnerel.solsta.near_dual_feas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "integerOptimal"))
            {
                return (int)evnerel.solsta.integer_optimal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearDualInfeasCer"))
            {
                return (int)evnerel.solsta.near_dual_infeas_cer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearPrimAndDualFeas"))
            {
                return (int)evnerel.solsta.near_prim_and_dual_feas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "optimal"))
            {
                // "optimal" is matched at branch 12, after 11 comparisons with other literals have
                // failed.
                return (int)evnerel.solsta.optimal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "primAndDualFeas"))
            {
                return (int)evnerel.solsta.prim_and_dual_feas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearPrimFeas"))
            {
                return (int)evnerel.solsta.near_prim_feas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "dualFeas"))
            {
                return (int)evnerel.solsta.dual_feas;
            }
            // Returns -1 after 15 failed comparisons, for instance for a key written with
            // underscores such as "near_optimal".
            return -1;
        }
        /// <summary>
        /// Maps "minimize" and "maximize" to evnerel.objsense; at most two comparisons run.
        /// </summary>
        private static int String_to_objsense_value(string v) {
            if (evnerel.fusion.Utils.Tools.Equals(v, "minimize"))
            {
                return (int)evnerel.objsense.minimize;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "maximize"))
            {
                return (int)evnerel.objsense.maximize;
            }
            // Anything other than the two full words, such as the abbreviation "min", returns -1.
            return -1;
        }
        /// <summary>
        /// Maps eight short lowercase keys to evnerel.solitem members whose names are spelled like
        /// the keys, so unlike the camelCase tables no case change separates key and member. The
        /// order is slx, xc, xx, y, suc, sux, snx, slc, and "slc" costs eight comparisons.
        /// </summary>
        private static int String_to_solitem_value(string v) {
            if (evnerel.fusion.Utils.Tools.Equals(v, "slx"))
            {
                return (int)evnerel.solitem.slx;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "xc"))
            {
                return (int)evnerel.solitem.xc;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "xx"))
            {
                return (int)evnerel.solitem.xx;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "y"))
            {
                // The one-character key "y" is branch 4, so resolving it takes four comparisons.
                return (int)evnerel.solitem.y;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "suc"))
            {
                return (int)evnerel.solitem.suc;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sux"))
            {
                return (int)evnerel.solitem.sux;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "snx"))
            {
                return (int)evnerel.solitem.snx;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "slc"))
            {
                return (int)evnerel.solitem.slc;
            }
            // An input outside the eight keys returns -1, for instance "x" or an uppercase "Y"
            // written differently from the literal "y".
            return -1;
        }
        /// <summary>
        /// Maps five two-letter keys to evnerel.boundkey members spelled like the keys. The chain
        /// order is fx, lo, fr, up, ra, so "ra" costs five comparisons and a miss costs five before
        /// the -1.
        /// </summary>
        private static int String_to_boundkey_value(string v) {
            if (evnerel.fusion.Utils.Tools.Equals(v, "fx"))
            {
                return (int)evnerel.boundkey.fx;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "lo"))
            {
                return (int)evnerel.boundkey.lo;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "fr"))
            {
                return (int)evnerel.boundkey.fr;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "up"))
            {
                return (int)evnerel.boundkey.up;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "ra"))
            {
                return (int)evnerel.boundkey.ra;
            }
            // Final miss value of the class. As in every other method, it reaches the caller only
            // after all branches have been compared, here five.
            return -1;
        }
    }
}
