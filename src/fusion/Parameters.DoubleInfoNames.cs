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
        /// Maps a simplex selection name to its numeric code; any other name, null included, gives
        /// -1. Codes are not in source order, so keep each pair when reordering lines.
        /// </summary>
        private static int String_to_simseltype_value(String v)
        {
            // Each test returns on the first match, so with distinct names the order of checks
            // never changes a result, only how many comparisons an unknown name costs.
            if (Tools.Equals(v, "full")) { return   1; }
            if (Tools.Equals(v, "partial")) { return   5; }
            if (Tools.Equals(v, "free")) { return   0; }
            if (Tools.Equals(v, "ase")) { return   2; }
            if (Tools.Equals(v, "devex")) { return   3; }
            if (Tools.Equals(v, "se")) { return   4; }
            return -1;
        }

        /// <summary>
        /// Message key codes are not contiguous: reading and writing files are 1000 and 1001, while
        /// selecting MPS is 1100. A new key needs its own code, not the next free number.
        /// </summary>
        private static int String_to_msgkey_value(String v)
        {
            if (Tools.Equals(v, "readingFile")) { return   1000; }
            if (Tools.Equals(v, "writingFile")) { return   1001; }
            if (Tools.Equals(v, "mpsSelected")) { return   1100; }
            return -1;
        }

        /// <summary>
        /// Integer mode codes: "ignored" is 0, "satisfied" 1 and "lazy" 2, although "lazy" is
        /// tested before "satisfied".
        /// </summary>
        private static int String_to_miomode_value(String v)
        {
            if (Tools.Equals(v, "ignored")) { return   0; }
            if (Tools.Equals(v, "lazy")) { return   2; }
            if (Tools.Equals(v, "satisfied")) { return   1; }
            return -1;
        }

        /// <summary>
        /// Maps an information item name to its code, covering 0 through 64 with each code used
        /// once. The order of checks follows no pattern, so look up a name by search rather than by
        /// position, and keep codes unique when adding one.
        /// </summary>
        private static int String_to_dinfitem_value(String v)
        {
            if (Tools.Equals(v, "solItgPviolcones")) { return   52; }
            if (Tools.Equals(v, "intpntPrimalFeas")) { return   13; }
            if (Tools.Equals(v, "solItrDviolbarvar")) { return   56; }
            if (Tools.Equals(v, "solBasDviolvar")) { return   45; }
            if (Tools.Equals(v, "presolveEliTime")) { return   28; }
            if (Tools.Equals(v, "mioOptimizerTime")) { return   22; }
            if (Tools.Equals(v, "intpntFactorNumFlops")) { return   10; }
            if (Tools.Equals(v, "mioTime")) { return   25; }
            if (Tools.Equals(v, "biDualTime")) { return   4; }
            if (Tools.Equals(v, "simNetworkTime")) { return   38; }
            if (Tools.Equals(v, "presolveTime")) { return   30; }
            if (Tools.Equals(v, "presolveLindepTime")) { return   29; }
            if (Tools.Equals(v, "simDualTime")) { return   34; }
            if (Tools.Equals(v, "simObj")) { return   39; }
            if (Tools.Equals(v, "mioObjRelGap")) { return   21; }
            if (Tools.Equals(v, "solBasPrimalObj")) { return   46; }
            if (Tools.Equals(v, "mioHeuristicTime")) { return   17; }
            if (Tools.Equals(v, "solItrPviolcon")) { return   62; }
            if (Tools.Equals(v, "solItgPviolbarvar")) { return   50; }
            if (Tools.Equals(v, "optimizerTime")) { return   27; }
            if (Tools.Equals(v, "mioRootPresolveTime")) { return   24; }
            if (Tools.Equals(v, "solItgPviolcon")) { return   51; }
            if (Tools.Equals(v, "intpntDualObj")) { return   9; }
            if (Tools.Equals(v, "intpntTime")) { return   15; }
            if (Tools.Equals(v, "mioConstructSolutionObj")) { return   16; }
            if (Tools.Equals(v, "simFeas")) { return   35; }
            if (Tools.Equals(v, "simPrimalTime")) { return   41; }
            if (Tools.Equals(v, "simTime")) { return   42; }
            if (Tools.Equals(v, "simNetworkPrimalTime")) { return   37; }
            if (Tools.Equals(v, "concurrentTime")) { return   7; }
            if (Tools.Equals(v, "biCleanTime")) { return   3; }
            if (Tools.Equals(v, "qcqoReformulateTime")) { return   32; }
            if (Tools.Equals(v, "solItrDualObj")) { return   55; }
            if (Tools.Equals(v, "solItrPviolcones")) { return   63; }
            if (Tools.Equals(v, "intpntDualFeas")) { return   8; }
            if (Tools.Equals(v, "solItrPviolbarvar")) { return   61; }
            if (Tools.Equals(v, "rdTime")) { return   33; }
            if (Tools.Equals(v, "solBasDviolcon")) { return   44; }
            if (Tools.Equals(v, "solItrPrimalObj")) { return   60; }
            if (Tools.Equals(v, "solItrPviolvar")) { return   64; }
            if (Tools.Equals(v, "solItrDviolcon")) { return   57; }
            if (Tools.Equals(v, "simNetworkDualTime")) { return   36; }
            if (Tools.Equals(v, "solItgPrimalObj")) { return   49; }
            if (Tools.Equals(v, "mioObjInt")) { return   20; }
            if (Tools.Equals(v, "mioUserObjCut")) { return   26; }
            if (Tools.Equals(v, "solItgPviolitg")) { return   53; }
            if (Tools.Equals(v, "intpntOptStatus")) { return   11; }
            if (Tools.Equals(v, "primalRepairPenaltyObj")) { return   31; }
            if (Tools.Equals(v, "mioObjBound")) { return   19; }
            // Code 0 belongs to this name even though it appears near the end of the list.
            if (Tools.Equals(v, "biCleanDualTime")) { return   0; }
            if (Tools.Equals(v, "biTime")) { return   6; }
            if (Tools.Equals(v, "solBasDualObj")) { return   43; }
            if (Tools.Equals(v, "biCleanPrimalDualTime")) { return   1; }
            if (Tools.Equals(v, "solItgPviolvar")) { return   54; }
            if (Tools.Equals(v, "intpntPrimalObj")) { return   14; }
            if (Tools.Equals(v, "intpntOrderTime")) { return   12; }
            if (Tools.Equals(v, "biPrimalTime")) { return   5; }
            if (Tools.Equals(v, "solBasPviolcon")) { return   47; }
            if (Tools.Equals(v, "mioObjAbsGap")) { return   18; }
            if (Tools.Equals(v, "solItrDviolvar")) { return   59; }
            if (Tools.Equals(v, "solItrDviolcones")) { return   58; }
            if (Tools.Equals(v, "solBasPviolvar")) { return   48; }
            if (Tools.Equals(v, "simPrimalDualTime")) { return   40; }
            if (Tools.Equals(v, "biCleanPrimalTime")) { return   2; }
            if (Tools.Equals(v, "mioRootOptimizerTime")) { return   23; }
            return -1;
        }

        /// <summary>
        /// Parameter type codes: "invalidType" is 0, "douType" 1, "intType" 2 and "strType" 3. An
        /// unknown name gives -1, which is separate from the 0 of "invalidType".
        /// </summary>
        private static int String_to_parametertype_value(String v)
        {
            if (Tools.Equals(v, "invalidType")) { return (int)evnerel.parametertype.invalid_type; }
            if (Tools.Equals(v, "strType")) { return (int)evnerel.parametertype.str_type; }
            if (Tools.Equals(v, "douType")) { return (int)evnerel.parametertype.dou_type; }
            if (Tools.Equals(v, "intType")) { return (int)evnerel.parametertype.int_type; }
            return -1;
        }

        /// <summary>
        /// Result code type codes: "ok" 0, "wrn" 1, "trm" 2, "err" 3 and "unk" 4. The -1 for an
        /// unknown name cannot be taken for any of these.
        /// </summary>
        private static int String_to_rescodetype_value(String v)
        {
            if (Tools.Equals(v, "wrn")) { return (int)evnerel.rescodetype.wrn; }
            if (Tools.Equals(v, "trm")) { return (int)evnerel.rescodetype.trm; }
            if (Tools.Equals(v, "unk")) { return (int)evnerel.rescodetype.unk; }
            if (Tools.Equals(v, "ok")) { return (int)evnerel.rescodetype.ok; }
            if (Tools.Equals(v, "err")) { return (int)evnerel.rescodetype.err; }
            return -1;
        }

        /// <summary>
        /// Problem status codes run from 0 for "unknown" to 11 for "primInfeasOrUnbounded". The
        /// name "unknown" gives 0, while a name not in the list gives -1, so callers must not treat
        /// the two as the same.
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
            return -1;
        }

        /// <summary>
        /// Scaling codes: "free" 0, "none" 1, "moderate" 2, "aggressive" 3.
        /// </summary>
        private static int String_to_scalingtype_value(String v)
        {
            if (Tools.Equals(v, "none")) { return   1; }
            if (Tools.Equals(v, "moderate")) { return   2; }
            if (Tools.Equals(v, "aggressive")) { return   3; }
            // The name "free" also appears in the simplex selection map, where it has the same
            // code 0. Each map is looked up on its own, so a shared name never causes a conflict.
            if (Tools.Equals(v, "free")) { return   0; }
            return -1;
        }
    }
}
