/*
 * Maps text names to integer codes for several enumerations, one private static lookup method per
 * enumeration. Each method compares its argument with a fixed list of names through Tools.Equals,
 * returns the code of the first name that matches, and returns -1 when none match. Some methods
 * return integer literals written in place. The others cast members of enums in the evnerel
 * namespace, so their results follow whatever values those enums define. The methods share no
 * state and do not depend on the order in which they are called.
 */
using System;

using evnerel.fusion.Utils;

using evnerel;

/// <summary>Namespace holding all Evnerel API definitions.</summary>
namespace evnerel.fusion
{
    /// <summary>Returns the integer representation of String parameter values</summary>
    public partial class Parameters
    {
        /// <summary>
        /// Maps the six accepted names to literal codes 0 to 5, so no enum has to be consulted. For
        /// example, "partial" gives 5 and "devex" gives 3.
        /// </summary>
        private static int String_to_simseltype_value(String v)
        {
            // The checks are not in numeric order, but every name in the list is distinct, so at
            // most one can match and reordering the lines does not change any result.
            if (Tools.Equals(v, "full")) { return   1; }
            if (Tools.Equals(v, "partial")) { return   5; }
            if (Tools.Equals(v, "free")) { return   0; }
            if (Tools.Equals(v, "ase")) { return   2; }
            if (Tools.Equals(v, "devex")) { return   3; }
            if (Tools.Equals(v, "se")) { return   4; }
            // Reached only when no listed name matched, for example for "steep". Callers must
            // treat -1 as "not recognised", so no real code in this table may be -1.
            return -1;
        }

        /// <summary>
        /// The codes are literal and not contiguous: the two file messages use 1000 and 1001, and
        /// "mpsSelected" jumps to 1100. A new key must be given its own literal here.
        /// </summary>
        private static int String_to_msgkey_value(String v)
        {
            if (Tools.Equals(v, "readingFile")) { return   1000; }
            if (Tools.Equals(v, "writingFile")) { return   1001; }
            if (Tools.Equals(v, "mpsSelected")) { return   1100; }
            // Any other key, including one that differs from a listed name, falls through to -1.
            return -1;
        }

        /// <summary>
        /// The literals are listed out of numeric order. "ignored" gives 0, "satisfied" gives 1 and
        /// "lazy" gives 2.
        /// </summary>
        private static int String_to_miomode_value(String v)
        {
            if (Tools.Equals(v, "ignored")) { return   0; }
            if (Tools.Equals(v, "lazy")) { return   2; }
            if (Tools.Equals(v, "satisfied")) { return   1; }
            // Unlisted modes return -1, the same sentinel every lookup in this class uses.
            return -1;
        }

        /// <summary>
        /// Each branch casts an evnerel.dinfitem member to int, so the result is that member's
        /// value and follows any change to the enum. A call walks the list from the top, so a name
        /// near the end, such as "mioRootOptimizerTime", is compared against every earlier name
        /// before it matches.
        /// </summary>
        private static int String_to_dinfitem_value(String v)
        {
            // The names are camelCase forms of the enum member names, for example
            // "solItgPviolcones" for sol_itg_pviolcones. A new member needs its own line placed
            // anywhere before the final return, because no two names collide.
            if (Tools.Equals(v, "solItgPviolcones")) { return (int)evnerel.dinfitem.sol_itg_pviolcones; }
            if (Tools.Equals(v, "intpntPrimalFeas")) { return (int)evnerel.dinfitem.intpnt_primal_feas; }
            if (Tools.Equals(v, "solItrDviolbarvar")) { return (int)evnerel.dinfitem.sol_itr_dviolbarvar; }
            if (Tools.Equals(v, "solBasDviolvar")) { return (int)evnerel.dinfitem.sol_bas_dviolvar; }
            if (Tools.Equals(v, "presolveEliTime")) { return (int)evnerel.dinfitem.presolve_eli_time; }
            if (Tools.Equals(v, "mioOptimizerTime")) { return (int)evnerel.dinfitem.mio_optimizer_time; }
            if (Tools.Equals(v, "intpntFactorNumFlops")) { return (int)evnerel.dinfitem.intpnt_factor_num_flops; }
            if (Tools.Equals(v, "mioTime")) { return (int)evnerel.dinfitem.mio_time; }
            if (Tools.Equals(v, "biDualTime")) { return (int)evnerel.dinfitem.bi_dual_time; }
            if (Tools.Equals(v, "simNetworkTime")) { return (int)evnerel.dinfitem.sim_network_time; }
            if (Tools.Equals(v, "presolveTime")) { return (int)evnerel.dinfitem.presolve_time; }
            if (Tools.Equals(v, "presolveLindepTime")) { return (int)evnerel.dinfitem.presolve_lindep_time; }
            if (Tools.Equals(v, "simDualTime")) { return (int)evnerel.dinfitem.sim_dual_time; }
            if (Tools.Equals(v, "simObj")) { return (int)evnerel.dinfitem.sim_obj; }
            if (Tools.Equals(v, "mioObjRelGap")) { return (int)evnerel.dinfitem.mio_obj_rel_gap; }
            if (Tools.Equals(v, "solBasPrimalObj")) { return (int)evnerel.dinfitem.sol_bas_primal_obj; }
            if (Tools.Equals(v, "mioHeuristicTime")) { return (int)evnerel.dinfitem.mio_heuristic_time; }
            if (Tools.Equals(v, "solItrPviolcon")) { return (int)evnerel.dinfitem.sol_itr_pviolcon; }
            if (Tools.Equals(v, "solItgPviolbarvar")) { return (int)evnerel.dinfitem.sol_itg_pviolbarvar; }
            if (Tools.Equals(v, "optimizerTime")) { return (int)evnerel.dinfitem.optimizer_time; }
            if (Tools.Equals(v, "mioRootPresolveTime")) { return (int)evnerel.dinfitem.mio_root_presolve_time; }
            if (Tools.Equals(v, "solItgPviolcon")) { return (int)evnerel.dinfitem.sol_itg_pviolcon; }
            if (Tools.Equals(v, "intpntDualObj")) { return (int)evnerel.dinfitem.intpnt_dual_obj; }
            if (Tools.Equals(v, "intpntTime")) { return (int)evnerel.dinfitem.intpnt_time; }
            if (Tools.Equals(v, "mioConstructSolutionObj")) { return (int)evnerel.dinfitem.mio_construct_solution_obj; }
            if (Tools.Equals(v, "simFeas")) { return (int)evnerel.dinfitem.sim_feas; }
            if (Tools.Equals(v, "simPrimalTime")) { return (int)evnerel.dinfitem.sim_primal_time; }
            if (Tools.Equals(v, "simTime")) { return (int)evnerel.dinfitem.sim_time; }
            if (Tools.Equals(v, "simNetworkPrimalTime")) { return (int)evnerel.dinfitem.sim_network_primal_time; }
            if (Tools.Equals(v, "concurrentTime")) { return (int)evnerel.dinfitem.concurrent_time; }
            if (Tools.Equals(v, "biCleanTime")) { return (int)evnerel.dinfitem.bi_clean_time; }
            if (Tools.Equals(v, "qcqoReformulateTime")) { return (int)evnerel.dinfitem.qcqo_reformulate_time; }
            if (Tools.Equals(v, "solItrDualObj")) { return (int)evnerel.dinfitem.sol_itr_dual_obj; }
            if (Tools.Equals(v, "solItrPviolcones")) { return (int)evnerel.dinfitem.sol_itr_pviolcones; }
            if (Tools.Equals(v, "intpntDualFeas")) { return (int)evnerel.dinfitem.intpnt_dual_feas; }
            if (Tools.Equals(v, "solItrPviolbarvar")) { return (int)evnerel.dinfitem.sol_itr_pviolbarvar; }
            if (Tools.Equals(v, "rdTime")) { return (int)evnerel.dinfitem.rd_time; }
            if (Tools.Equals(v, "solBasDviolcon")) { return (int)evnerel.dinfitem.sol_bas_dviolcon; }
            if (Tools.Equals(v, "solItrPrimalObj")) { return (int)evnerel.dinfitem.sol_itr_primal_obj; }
            if (Tools.Equals(v, "solItrPviolvar")) { return (int)evnerel.dinfitem.sol_itr_pviolvar; }
            if (Tools.Equals(v, "solItrDviolcon")) { return (int)evnerel.dinfitem.sol_itr_dviolcon; }
            if (Tools.Equals(v, "simNetworkDualTime")) { return (int)evnerel.dinfitem.sim_network_dual_time; }
            if (Tools.Equals(v, "solItgPrimalObj")) { return (int)evnerel.dinfitem.sol_itg_primal_obj; }
            if (Tools.Equals(v, "mioObjInt")) { return (int)evnerel.dinfitem.mio_obj_int; }
            if (Tools.Equals(v, "mioUserObjCut")) { return (int)evnerel.dinfitem.mio_user_obj_cut; }
            if (Tools.Equals(v, "solItgPviolitg")) { return (int)evnerel.dinfitem.sol_itg_pviolitg; }
            if (Tools.Equals(v, "intpntOptStatus")) { return (int)evnerel.dinfitem.intpnt_opt_status; }
            if (Tools.Equals(v, "primalRepairPenaltyObj")) { return (int)evnerel.dinfitem.primal_repair_penalty_obj; }
            if (Tools.Equals(v, "mioObjBound")) { return (int)evnerel.dinfitem.mio_obj_bound; }
            if (Tools.Equals(v, "biCleanDualTime")) { return (int)evnerel.dinfitem.bi_clean_dual_time; }
            if (Tools.Equals(v, "biTime")) { return (int)evnerel.dinfitem.bi_time; }
            if (Tools.Equals(v, "solBasDualObj")) { return (int)evnerel.dinfitem.sol_bas_dual_obj; }
            if (Tools.Equals(v, "biCleanPrimalDualTime")) { return (int)evnerel.dinfitem.bi_clean_primal_dual_time; }
            if (Tools.Equals(v, "solItgPviolvar")) { return (int)evnerel.dinfitem.sol_itg_pviolvar; }
            if (Tools.Equals(v, "intpntPrimalObj")) { return (int)evnerel.dinfitem.intpnt_primal_obj; }
            if (Tools.Equals(v, "intpntOrderTime")) { return (int)evnerel.dinfitem.intpnt_order_time; }
            if (Tools.Equals(v, "biPrimalTime")) { return (int)evnerel.dinfitem.bi_primal_time; }
            if (Tools.Equals(v, "solBasPviolcon")) { return (int)evnerel.dinfitem.sol_bas_pviolcon; }
            if (Tools.Equals(v, "mioObjAbsGap")) { return (int)evnerel.dinfitem.mio_obj_abs_gap; }
            if (Tools.Equals(v, "solItrDviolvar")) { return (int)evnerel.dinfitem.sol_itr_dviolvar; }
            if (Tools.Equals(v, "solItrDviolcones")) { return (int)evnerel.dinfitem.sol_itr_dviolcones; }
            if (Tools.Equals(v, "solBasPviolvar")) { return (int)evnerel.dinfitem.sol_bas_pviolvar; }
            if (Tools.Equals(v, "simPrimalDualTime")) { return (int)evnerel.dinfitem.sim_primal_dual_time; }
            if (Tools.Equals(v, "biCleanPrimalTime")) { return (int)evnerel.dinfitem.bi_clean_primal_time; }
            if (Tools.Equals(v, "mioRootOptimizerTime")) { return (int)evnerel.dinfitem.mio_root_optimizer_time; }
            // A misspelt or new name not listed above yields -1 rather than an exception, so the
            // caller has to check for it.
            return -1;
        }

        /// <summary>
        /// Converts the four parameter type names to the matching evnerel.parametertype values.
        /// "invalidType" is a real entry whose result is the enum's own value, which is separate
        /// from the -1 returned for an unknown name.
        /// </summary>
        private static int String_to_parametertype_value(String v)
        {
            if (Tools.Equals(v, "invalidType")) { return (int)evnerel.parametertype.invalid_type; }
            if (Tools.Equals(v, "strType")) { return (int)evnerel.parametertype.str_type; }
            if (Tools.Equals(v, "douType")) { return (int)evnerel.parametertype.dou_type; }
            if (Tools.Equals(v, "intType")) { return (int)evnerel.parametertype.int_type; }
            // -1 here means the string was not one of the four names.
            return -1;
        }

        /// <summary>
        /// Converts the short result code class names "ok", "wrn", "trm", "err" and "unk" to
        /// evnerel.rescodetype values by casting the enum members.
        /// </summary>
        private static int String_to_rescodetype_value(String v)
        {
            if (Tools.Equals(v, "wrn")) { return (int)evnerel.rescodetype.wrn; }
            if (Tools.Equals(v, "trm")) { return (int)evnerel.rescodetype.trm; }
            if (Tools.Equals(v, "unk")) { return (int)evnerel.rescodetype.unk; }
            if (Tools.Equals(v, "ok")) { return (int)evnerel.rescodetype.ok; }
            if (Tools.Equals(v, "err")) { return (int)evnerel.rescodetype.err; }
            // -1 signals an unrecognised class name.
            return -1;
        }

        /// <summary>
        /// Converts the twelve status names, including the "near" variants and the combined primal
        /// and dual cases, to evnerel.prosta values. Each name is matched whole, so "primFeas" does
        /// not match "primAndDualFeas".
        /// </summary>
        private static int String_to_prosta_value(String v)
        {
            if (Tools.Equals(v, "primAndDualInfeas")) { return (int)evnerel.prosta.prim_and_dual_infeas; }
            if (Tools.Equals(v, "primInfeas")) { return (int)evnerel.prosta.prim_infeas; }
            if (Tools.Equals(v, "illPosed")) { return (int)evnerel.prosta.ill_posed; }
            if (Tools.Equals(v, "unknown")) { return (int)evnerel.prosta.unknown; }
            if (Tools.Equals(v, "primFeas")) { return (int)evnerel.prosta.prim_feas; }
            if (Tools.Equals(v, "nearPrimAndDualFeas")) { return (int)evnerel.prosta.near_prim_and_dual_feas; }
            if (Tools.Equals(v, "nearDualFeas")) { return (int)evnerel.prosta.near_dual_feas; }
            if (Tools.Equals(v, "primInfeasOrUnbounded")) { return (int)evnerel.prosta.prim_infeas_or_unbounded; }
            if (Tools.Equals(v, "primAndDualFeas")) { return (int)evnerel.prosta.prim_and_dual_feas; }
            if (Tools.Equals(v, "dualInfeas")) { return (int)evnerel.prosta.dual_infeas; }
            if (Tools.Equals(v, "nearPrimFeas")) { return (int)evnerel.prosta.near_prim_feas; }
            if (Tools.Equals(v, "dualFeas")) { return (int)evnerel.prosta.dual_feas; }
            // Any status name outside the twelve returns -1.
            return -1;
        }

        /// <summary>
        /// Like the first lookup, this one returns literals rather than enum values. "free" gives
        /// 0, "none" gives 1, "moderate" gives 2 and "aggressive" gives 3.
        /// </summary>
        private static int String_to_scalingtype_value(String v)
        {
            if (Tools.Equals(v, "none")) { return   1; }
            if (Tools.Equals(v, "moderate")) { return   2; }
            if (Tools.Equals(v, "aggressive")) { return   3; }
            // "free" also appears in the first lookup, where it also gives 0. The two tables are
            // independent, so changing the code in one does not affect the other.
            if (Tools.Equals(v, "free")) { return   0; }
            // Unknown scaling names return -1.
            return -1;
        }
    }
}
