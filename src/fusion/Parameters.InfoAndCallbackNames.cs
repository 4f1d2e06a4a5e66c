/*
 * Translates camelCase names of solver information items, callback events and option values into
 * integer codes for the Parameters class. Each static method compares its string argument against
 * a fixed list of names with Tools.Equals, one branch after another, and returns the code paired
 * with the first name that matches; if none matches it returns -1. Some methods return integer
 * literals directly, while others cast a member of an evnerel enumeration to int, so their codes
 * follow whatever that enumeration defines. The methods share no state and can be called in any
 * order. Having no access modifier, they are private, so only code inside Parameters, including
 * its other partial parts, can call them.
 */
using System;
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
  public partial class Parameters
  {

    /// <summary>
    /// Maps an internal integer information item name to a hard-coded index, for example
    /// "intpntFactorDim" returns 10 and "simPrimalTrust" returns 106. The codes are literals rather
    /// than enum casts, so renumbering them means editing this method and nothing else shown here.
    /// Every literal in the chain is zero or greater, so the -1 fallback can never be confused with
    /// a real index.
    /// </summary>
    static int String_to_internal_iinf_value(System.String v)
    {
      // The branches are not sorted by name or by code, so a lookup scans them in written order
      // until one matches. A name near the end, such as "presolveBadPrecision" (35), costs one
      // comparison for every branch above it. If the same name were ever added twice, only the
      // first branch could be reached and the second code would be silently ignored, so new
      // entries must use a name not already present.
      if (Tools.Equals(v, "presolveNumvar")) return 75;
      else if (Tools.Equals(v, "presolveNumnza")) return 74;
      else if (Tools.Equals(v, "presolveFnumnza")) return 47;
      else if (Tools.Equals(v, "presolveForceConNum")) return 55;
      else if (Tools.Equals(v, "intpntFactorNum")) return 11;
      else if (Tools.Equals(v, "presolveForceVarNumCon")) return 58;
      else if (Tools.Equals(v, "presolveFnumvlo")) return 51;
      else if (Tools.Equals(v, "simNetworkDualHotstartBasisRank")) return 88;
      else if (Tools.Equals(v, "simNumNetworkVar")) return 96;
      else if (Tools.Equals(v, "simNumDualIntegerPivots")) return 93;
      else if (Tools.Equals(v, "presolveEliminatorSkippedSpace")) return 39;
      else if (Tools.Equals(v, "presolveFnumcup")) return 46;
      else if (Tools.Equals(v, "intpntNumqcones")) return 28;
      else if (Tools.Equals(v, "presolveLindepWork")) return 64;
      else if (Tools.Equals(v, "presolveOutofspace")) return 82;
      else if (Tools.Equals(v, "intpntFactorDim")) return 10;
      else if (Tools.Equals(v, "presolveLindepPivots")) return 62;
      else if (Tools.Equals(v, "presolveNumvra")) return 80;
      else if (Tools.Equals(v, "simNumDualBoundswaps")) return 92;
      else if (Tools.Equals(v, "presolveNumclo")) return 69;
      else if (Tools.Equals(v, "simPrimalTrust")) return 106;
      else if (Tools.Equals(v, "presolveNumDouChains")) return 66;
      else if (Tools.Equals(v, "intpntNumvar")) return 30;
      else if (Tools.Equals(v, "presolveForceVarNum")) return 57;
      else if (Tools.Equals(v, "simNumPrimalBoundswaps")) return 97;
      else if (Tools.Equals(v, "simPrimalDualHotstartNumBasics")) return 100;
      else if (Tools.Equals(v, "concurrentNumThreads")) return 3;
      else if (Tools.Equals(v, "presolveFnumcon")) return 44;
      else if (Tools.Equals(v, "presolveLindepNum")) return 59;
      else if (Tools.Equals(v, "simPrimalHotstartBasisRank")) return 103;
      else if (Tools.Equals(v, "presolveNumcra")) return 72;
      else if (Tools.Equals(v, "numLuFactorizations")) return 32;
      else if (Tools.Equals(v, "intpntNumbndconevar")) return 23;
      else if (Tools.Equals(v, "concurrentOptimizerThread5")) return 9;
      else if (Tools.Equals(v, "concurrentOptimizerThread2")) return 6;
      else if (Tools.Equals(v, "concurrentOptimizerThread3")) return 7;
      else if (Tools.Equals(v, "concurrentOptimizerThread0")) return 4;
      else if (Tools.Equals(v, "concurrentOptimizerThread1")) return 5;
      else if (Tools.Equals(v, "simPrimalHotstartNumBasics")) return 104;
      else if (Tools.Equals(v, "simDualHotstartBasisRank")) return 84;
      else if (Tools.Equals(v, "intpntNumcon")) return 25;
      else if (Tools.Equals(v, "presolveFnumcfx")) return 41;
      else if (Tools.Equals(v, "simDualTrust")) return 87;
      else if (Tools.Equals(v, "presolveFnumcfr")) return 40;
      else if (Tools.Equals(v, "presolveFnumvra")) return 53;
      else if (Tools.Equals(v, "presolveNumcfr")) return 67;
      else if (Tools.Equals(v, "presolveNumcnl")) return 70;
      else if (Tools.Equals(v, "presolveNumcfx")) return 68;
      else if (Tools.Equals(v, "intpntMaxbarvardim")) return 15;
      else if (Tools.Equals(v, "simNetworkPrimalHotstartNumBasics")) return 91;
      else if (Tools.Equals(v, "simNetworkPrimalHotstartBasisRank")) return 90;
      else if (Tools.Equals(v, "presolveNumcup")) return 73;
      else if (Tools.Equals(v, "simPrimalDualDoPrimalLog")) return 98;
      else if (Tools.Equals(v, "presolvePivOnConNum")) return 83;
      else if (Tools.Equals(v, "concurrentOptimizerThread4")) return 8;
      else if (Tools.Equals(v, "concurrentNumOptimizers")) return 2;
      else if (Tools.Equals(v, "intpntFactorNumSolve")) return 12;
      else if (Tools.Equals(v, "intpntMinconedim")) return 17;
      else if (Tools.Equals(v, "presolveNumvup")) return 81;
      else if (Tools.Equals(v, "intpntNumblo")) return 22;
      else if (Tools.Equals(v, "presolveFnumcra")) return 45;
      else if (Tools.Equals(v, "intpntMaxconedim")) return 16;
      else if (Tools.Equals(v, "presolveLindepSkipped")) return 63;
      else if (Tools.Equals(v, "optObjectiveSense")) return 33;
      else if (Tools.Equals(v, "presolveNumvnl")) return 79;
      else if (Tools.Equals(v, "presolveNumvfr")) return 76;
      else if (Tools.Equals(v, "presolveNumvfx")) return 77;
      else if (Tools.Equals(v, "intpntNumcone")) return 26;
      else if (Tools.Equals(v, "simDualHotstartNumBasics")) return 85;
      else if (Tools.Equals(v, "presolveFnumvar")) return 48;
      else if (Tools.Equals(v, "intpntNumbarvar")) return 19;
      else if (Tools.Equals(v, "simNumDupvec")) return 94;
      else if (Tools.Equals(v, "intpntFirRefIter")) return 13;
      else if (Tools.Equals(v, "presolveFnumclo")) return 42;
      else if (Tools.Equals(v, "simNetworkDualHotstartNumBasics")) return 89;
      else if (Tools.Equals(v, "biDualInfo")) return 0;
      else if (Tools.Equals(v, "presolveForceConNumVar")) return 56;
      else if (Tools.Equals(v, "intpntNumbfr")) return 20;
      else if (Tools.Equals(v, "nonconvexIter")) return 31;
      else if (Tools.Equals(v, "intpntNumrqcones")) return 29;
      else if (Tools.Equals(v, "intpntNumbfx")) return 21;
      else if (Tools.Equals(v, "presolveFnumvup")) return 54;
      else if (Tools.Equals(v, "intpntNumbup")) return 24;
      else if (Tools.Equals(v, "simPrimalDualTrust")) return 102;
      else if (Tools.Equals(v, "presolveFnumvnl")) return 52;
      else if (Tools.Equals(v, "presolveLindepNumTries")) return 60;
      else if (Tools.Equals(v, "biPrimalInfo")) return 1;
      else if (Tools.Equals(v, "presolveNumvlo")) return 78;
      else if (Tools.Equals(v, "optimizer")) return 34;
      else if (Tools.Equals(v, "simNumNetworkCon")) return 95;
      else if (Tools.Equals(v, "presolveNumcon")) return 71;
      else if (Tools.Equals(v, "simDualNumSetbacks")) return 86;
      else if (Tools.Equals(v, "presolveFnumvfr")) return 49;
      else if (Tools.Equals(v, "simPrimalNumSetbacks")) return 105;
      else if (Tools.Equals(v, "simPrimalDualHotstartBasisRank")) return 99;
      else if (Tools.Equals(v, "presolveFnumvfx")) return 50;
      else if (Tools.Equals(v, "simPrimalDualNumSetbacks")) return 101;
      else if (Tools.Equals(v, "intpntGpOrderEmployed")) return 14;
      else if (Tools.Equals(v, "presolveLindepNumTruncTries")) return 61;
      else if (Tools.Equals(v, "presolveNumConsInDouChains")) return 65;
      else if (Tools.Equals(v, "intpntNumRefSteps")) return 18;
      else if (Tools.Equals(v, "presolveFnumcnl")) return 43;
      else if (Tools.Equals(v, "intpntNumconevar")) return 27;
      else if (Tools.Equals(v, "presolveEliNumTries")) return 38;
      else if (Tools.Equals(v, "presolveEliNum")) return 37;
      else if (Tools.Equals(v, "presolveCompressedStackSize")) return 36;
      else if (Tools.Equals(v, "presolveBadPrecision")) return 35;

      // Reached only when no branch matched, which covers misspelled names and names that belong
      // to a different lookup method. Callers must check for -1 before using the result as an
      // index.
      return -1;
    }
    /// <summary>
    /// Maps a basis indicator option name to its code, with "never" as 0, "always" as 1, "noError"
    /// as 2, "ifFeasible" as 3 and "reservered" as 4. Each code from 0 to 4 is returned by exactly
    /// one name.
    /// </summary>
    static int String_to_basindtype_value(System.String v)
    {
      // The order of the tests has no bearing on the result. "never" is tested third but still
      // returns 0, because every branch returns its own fixed literal.
      if (Tools.Equals(v, "always")) return 1;
      else if (Tools.Equals(v, "noError")) return 2;
      else if (Tools.Equals(v, "never")) return 0;
      else if (Tools.Equals(v, "ifFeasible")) return 3;
      else if (Tools.Equals(v, "reservered")) return 4;

      // -1 lies outside the range 0 to 4 used above, so it unambiguously signals an unknown name.
      return -1;
    }
    /// <summary>
    /// Maps a branching direction name to "free" 0, "up" 1 or "down" 2. The strings "free" and "up"
    /// also appear in other lookups here with their own codes, so the caller has to choose the
    /// method that matches the kind of parameter being set.
    /// </summary>
    static int String_to_branchdir_value(System.String v)
    {
      // For example, "up" returns 1 here, while String_to_mark_value returns the evnerel.mark.up
      // member for the same string. The two results need not be equal.
      if (Tools.Equals(v, "down")) return 2;
      else if (Tools.Equals(v, "up")) return 1;
      else if (Tools.Equals(v, "free")) return 0;

      // Any other string, including one that is valid for a different option such as "lo", falls
      // through to -1.
      return -1;
    }
    /// <summary>
    /// Maps a long integer information item name to the matching evnerel.liinfitem member, cast to
    /// int. Because the values come from the enumeration, adding a name needs a matching enum
    /// member. A miss can be told apart from a hit only as long as no member of that enumeration
    /// equals -1.
    /// </summary>
    static int String_to_liinfitem_value(System.String v)
    {
      // Each name in this method is the camelCase form of the snake_case member it returns. For
      // example, "biCleanPrimalIter" gives liinfitem.bi_clean_primal_iter, and "rdNumqnz" gives
      // liinfitem.rd_numqnz.
      if (Tools.Equals(v, "biCleanPrimalIter")) return (int)evnerel.liinfitem.bi_clean_primal_iter;
      else if (Tools.Equals(v, "intpntFactorNumNz")) return (int)evnerel.liinfitem.intpnt_factor_num_nz;
      else if (Tools.Equals(v, "mioIntpntIter")) return (int)evnerel.liinfitem.mio_intpnt_iter;
      else if (Tools.Equals(v, "biCleanPrimalDualIter")) return (int)evnerel.liinfitem.bi_clean_primal_dual_iter;
      else if (Tools.Equals(v, "biCleanPrimalDualDegIter")) return (int)evnerel.liinfitem.bi_clean_primal_dual_deg_iter;
      else if (Tools.Equals(v, "biCleanPrimalDegIter")) return (int)evnerel.liinfitem.bi_clean_primal_deg_iter;
      else if (Tools.Equals(v, "biCleanDualIter")) return (int)evnerel.liinfitem.bi_clean_dual_iter;
      else if (Tools.Equals(v, "rdNumqnz")) return (int)evnerel.liinfitem.rd_numqnz;
      else if (Tools.Equals(v, "rdNumanz")) return (int)evnerel.liinfitem.rd_numanz;
      else if (Tools.Equals(v, "biPrimalIter")) return (int)evnerel.liinfitem.bi_primal_iter;
      else if (Tools.Equals(v, "biDualIter")) return (int)evnerel.liinfitem.bi_dual_iter;
      else if (Tools.Equals(v, "biCleanDualDegIter")) return (int)evnerel.liinfitem.bi_clean_dual_deg_iter;
      else if (Tools.Equals(v, "mioSimplexIter")) return (int)evnerel.liinfitem.mio_simplex_iter;
      else if (Tools.Equals(v, "biCleanPrimalDualSubIter")) return (int)evnerel.liinfitem.bi_clean_primal_dual_sub_iter;

      // Unknown names return -1 rather than throwing, so the decision about how to report a bad
      // name is left to the caller.
      return -1;
    }
    /// <summary>
    /// Maps one of the four stream names "msg", "wrn", "log" and "err" to its evnerel.streamtype
    /// member, cast to int.
    /// </summary>
    static int String_to_streamtype_value(System.String v)
    {
      // The short names are matched as written. A longer spelling such as "warning" matches none
      // of them and returns -1.
      if (Tools.Equals(v, "msg")) return (int)evnerel.streamtype.msg;
      else if (Tools.Equals(v, "wrn")) return (int)evnerel.streamtype.wrn;
      else if (Tools.Equals(v, "log")) return (int)evnerel.streamtype.log;
      else if (Tools.Equals(v, "err")) return (int)evnerel.streamtype.err;

      // -1 is the common not-found result shared by every lookup in this class.
      return -1;
    }
    /// <summary>
    /// Maps a simplex hot-start option name to its evnerel.simhotstart member. "statusKeys" maps to
    /// status_keys, following the camelCase to snake_case pattern used by the other enum-based
    /// lookups here.
    /// </summary>
    static int String_to_simhotstart_value(System.String v)
    {
      // "free" here returns simhotstart.free, which is unrelated to the 0 that
      // String_to_branchdir_value returns for the same string.
      if (Tools.Equals(v, "none")) return (int)evnerel.simhotstart.none;
      else if (Tools.Equals(v, "statusKeys")) return (int)evnerel.simhotstart.status_keys;
      else if (Tools.Equals(v, "free")) return (int)evnerel.simhotstart.free;

      // Names not listed, such as "auto", return -1.
      return -1;
    }
    /// <summary>
    /// Maps a callback event name to its evnerel.callbackcode member, cast to int. This is by far
    /// the longest chain, so a lookup for a name near the end, such as "beginNetworkPrimalSimplex",
    /// runs every comparison above it before returning. Names follow the same camelCase form of the
    /// enum member. For example, "imMioPrimalSimplex" gives im_mio_primal_simplex, and the
    /// spellings "noncovex" and "imDualSensivity" map to members spelled the same way.
    /// </summary>
    static int String_to_callbackcode_value(System.String v)
    {
      // The begin, update, im and end variants of each phase are scattered through the chain
      // rather than grouped. When adding a new event, search the whole list for its name first so
      // that no duplicate branch is created.
      if (Tools.Equals(v, "endIntpnt")) return (int)evnerel.callbackcode.end_intpnt;
      else if (Tools.Equals(v, "beginPrimalDualSimplexBi")) return (int)evnerel.callbackcode.begin_primal_dual_simplex_bi;
      else if (Tools.Equals(v, "endNetworkPrimalSimplex")) return (int)evnerel.callbackcode.end_network_primal_simplex;
      else if (Tools.Equals(v, "updatePrimalSimplexBi")) return (int)evnerel.callbackcode.update_primal_simplex_bi;
      else if (Tools.Equals(v, "endMio")) return (int)evnerel.callbackcode.end_mio;
      else if (Tools.Equals(v, "beginNetworkDualSimplex")) return (int)evnerel.callbackcode.begin_network_dual_simplex;
      else if (Tools.Equals(v, "endPrimalRepair")) return (int)evnerel.callbackcode.end_primal_repair;
      else if (Tools.Equals(v, "endConcurrent")) return (int)evnerel.callbackcode.end_concurrent;
      else if (Tools.Equals(v, "newIntMio")) return (int)evnerel.callbackcode.new_int_mio;
      else if (Tools.Equals(v, "imPrimalSimplex")) return (int)evnerel.callbackcode.im_primal_simplex;
      else if (Tools.Equals(v, "endSimplexNetworkDetect")) return (int)evnerel.callbackcode.end_simplex_network_detect;
      else if (Tools.Equals(v, "endNetworkDualSimplex")) return (int)evnerel.callbackcode.end_network_dual_simplex;
      else if (Tools.Equals(v, "imIntpnt")) return (int)evnerel.callbackcode.im_intpnt;
      else if (Tools.Equals(v, "imDualBi")) return (int)evnerel.callbackcode.im_dual_bi;
      else if (Tools.Equals(v, "beginFullConvexityCheck")) return (int)evnerel.callbackcode.begin_full_convexity_check;
      else if (Tools.Equals(v, "beginDualBi")) return (int)evnerel.callbackcode.begin_dual_bi;
      else if (Tools.Equals(v, "beginDualSensitivity")) return (int)evnerel.callbackcode.begin_dual_sensitivity;
      else if (Tools.Equals(v, "imMioPrimalSimplex")) return (int)evnerel.callbackcode.im_mio_primal_simplex;
      else if (Tools.Equals(v, "beginPrimalBi")) return (int)evnerel.callbackcode.begin_primal_bi;
      else if (Tools.Equals(v, "beginConcurrent")) return (int)evnerel.callbackcode.begin_concurrent;
      else if (Tools.Equals(v, "updateDualBi")) return (int)evnerel.callbackcode.update_dual_bi;
      else if (Tools.Equals(v, "imDualSimplex")) return (int)evnerel.callbackcode.im_dual_simplex;
      else if (Tools.Equals(v, "beginPrimalRepair")) return (int)evnerel.callbackcode.begin_primal_repair;
      else if (Tools.Equals(v, "beginLicenseWait")) return (int)evnerel.callbackcode.begin_license_wait;
      else if (Tools.Equals(v, "imNetworkPrimalSimplex")) return (int)evnerel.callbackcode.im_network_primal_simplex;
      else if (Tools.Equals(v, "endNetworkSimplex")) return (int)evnerel.callbackcode.end_network_simplex;
      else if (Tools.Equals(v, "conic")) return (int)evnerel.callbackcode.conic;
      else if (Tools.Equals(v, "imQoReformulate")) return (int)evnerel.callbackcode.im_qo_reformulate;
      else if (Tools.Equals(v, "beginConic")) return (int)evnerel.callbackcode.begin_conic;
      else if (Tools.Equals(v, "updateDualSimplexBi")) return (int)evnerel.callbackcode.update_dual_simplex_bi;
      else if (Tools.Equals(v, "endOptimizer")) return (int)evnerel.callbackcode.end_optimizer;
      else if (Tools.Equals(v, "updatePresolve")) return (int)evnerel.callbackcode.update_presolve;
      else if (Tools.Equals(v, "imSimplex")) return (int)evnerel.callbackcode.im_simplex;
      else if (Tools.Equals(v, "readOpf")) return (int)evnerel.callbackcode.read_opf;
      else if (Tools.Equals(v, "imLicenseWait")) return (int)evnerel.callbackcode.im_license_wait;
      else if (Tools.Equals(v, "beginNetworkSimplex")) return (int)evnerel.callbackcode.begin_network_simplex;
      else if (Tools.Equals(v, "endConic")) return (int)evnerel.callbackcode.end_conic;
      else if (Tools.Equals(v, "updateNetworkDualSimplex")) return (int)evnerel.callbackcode.update_network_dual_simplex;
      else if (Tools.Equals(v, "beginQcqoReformulate")) return (int)evnerel.callbackcode.begin_qcqo_reformulate;
      else if (Tools.Equals(v, "endDualSensitivity")) return (int)evnerel.callbackcode.end_dual_sensitivity;
      else if (Tools.Equals(v, "endPrimalSimplexBi")) return (int)evnerel.callbackcode.end_primal_simplex_bi;
      else if (Tools.Equals(v, "readOpfSection")) return (int)evnerel.callbackcode.read_opf_section;
      else if (Tools.Equals(v, "imLu")) return (int)evnerel.callbackcode.im_lu;
      else if (Tools.Equals(v, "endDualSimplexBi")) return (int)evnerel.callbackcode.end_dual_simplex_bi;
      else if (Tools.Equals(v, "endLicenseWait")) return (int)evnerel.callbackcode.end_license_wait;
      else if (Tools.Equals(v, "imPresolve")) return (int)evnerel.callbackcode.im_presolve;
      else if (Tools.Equals(v, "beginDualSetupBi")) return (int)evnerel.callbackcode.begin_dual_setup_bi;
      else if (Tools.Equals(v, "endInfeasAna")) return (int)evnerel.callbackcode.end_infeas_ana;
      else if (Tools.Equals(v, "intpnt")) return (int)evnerel.callbackcode.intpnt;
      else if (Tools.Equals(v, "updatePrimalBi")) return (int)evnerel.callbackcode.update_primal_bi;
      else if (Tools.Equals(v, "noncovex")) return (int)evnerel.callbackcode.noncovex;
      else if (Tools.Equals(v, "updatePrimalDualSimplexBi")) return (int)evnerel.callbackcode.update_primal_dual_simplex_bi;
      else if (Tools.Equals(v, "updateNonconvex")) return (int)evnerel.callbackcode.update_nonconvex;
      else if (Tools.Equals(v, "endDualBi")) return (int)evnerel.callbackcode.end_dual_bi;
      else if (Tools.Equals(v, "endRead")) return (int)evnerel.callbackcode.end_read;
      else if (Tools.Equals(v, "beginPrimalSimplexBi")) return (int)evnerel.callbackcode.begin_primal_simplex_bi;
      else if (Tools.Equals(v, "beginSimplexNetworkDetect")) return (int)evnerel.callbackcode.begin_simplex_network_detect;
      else if (Tools.Equals(v, "imPrimalDualSimplex")) return (int)evnerel.callbackcode.im_primal_dual_simplex;
      else if (Tools.Equals(v, "updatePrimalSimplex")) return (int)evnerel.callbackcode.update_primal_simplex;
      else if (Tools.Equals(v, "dualSimplex")) return (int)evnerel.callbackcode.dual_simplex;
      else if (Tools.Equals(v, "imFullConvexityCheck")) return (int)evnerel.callbackcode.im_full_convexity_check;
      else if (Tools.Equals(v, "primalSimplex")) return (int)evnerel.callbackcode.primal_simplex;
      else if (Tools.Equals(v, "beginNonconvex")) return (int)evnerel.callbackcode.begin_nonconvex;
      else if (Tools.Equals(v, "imSimplexBi")) return (int)evnerel.callbackcode.im_simplex_bi;
      else if (Tools.Equals(v, "beginDualSimplex")) return (int)evnerel.callbackcode.begin_dual_simplex;
      else if (Tools.Equals(v, "beginPrimalSimplex")) return (int)evnerel.callbackcode.begin_primal_simplex;
      else if (Tools.Equals(v, "endNonconvex")) return (int)evnerel.callbackcode.end_nonconvex;
      else if (Tools.Equals(v, "beginPrimalSetupBi")) return (int)evnerel.callbackcode.begin_primal_setup_bi;
      else if (Tools.Equals(v, "imRead")) return (int)evnerel.callbackcode.im_read;
      else if (Tools.Equals(v, "beginOptimizer")) return (int)evnerel.callbackcode.begin_optimizer;
      else if (Tools.Equals(v, "beginRead")) return (int)evnerel.callbackcode.begin_read;
      else if (Tools.Equals(v, "imNonconvex")) return (int)evnerel.callbackcode.im_nonconvex;
      else if (Tools.Equals(v, "endPrimalSimplex")) return (int)evnerel.callbackcode.end_primal_simplex;
      else if (Tools.Equals(v, "endPrimalDualSimplexBi")) return (int)evnerel.callbackcode.end_primal_dual_simplex_bi;
      else if (Tools.Equals(v, "imBi")) return (int)evnerel.callbackcode.im_bi;
      else if (Tools.Equals(v, "imNetworkDualSimplex")) return (int)evnerel.callbackcode.im_network_dual_simplex;
      else if (Tools.Equals(v, "endDualSetupBi")) return (int)evnerel.callbackcode.end_dual_setup_bi;
      else if (Tools.Equals(v, "endBi")) return (int)evnerel.callbackcode.end_bi;
      else if (Tools.Equals(v, "endPrimalSetupBi")) return (int)evnerel.callbackcode.end_primal_setup_bi;
      else if (Tools.Equals(v, "beginWrite")) return (int)evnerel.callbackcode.begin_write;
      else if (Tools.Equals(v, "endSimplexBi")) return (int)evnerel.callbackcode.end_simplex_bi;
      else if (Tools.Equals(v, "endPrimalSensitivity")) return (int)evnerel.callbackcode.end_primal_sensitivity;
      else if (Tools.Equals(v, "beginSimplex")) return (int)evnerel.callbackcode.begin_simplex;
      else if (Tools.Equals(v, "endPresolve")) return (int)evnerel.callbackcode.end_presolve;
      else if (Tools.Equals(v, "beginInfeasAna")) return (int)evnerel.callbackcode.begin_infeas_ana;
      else if (Tools.Equals(v, "beginPrimalDualSimplex")) return (int)evnerel.callbackcode.begin_primal_dual_simplex;
      else if (Tools.Equals(v, "beginPrimalSensitivity")) return (int)evnerel.callbackcode.begin_primal_sensitivity;
      else if (Tools.Equals(v, "beginDualSimplexBi")) return (int)evnerel.callbackcode.begin_dual_simplex_bi;
      else if (Tools.Equals(v, "endQcqoReformulate")) return (int)evnerel.callbackcode.end_qcqo_reformulate;
      else if (Tools.Equals(v, "imPrimalSensivity")) return (int)evnerel.callbackcode.im_primal_sensivity;
      else if (Tools.Equals(v, "endWrite")) return (int)evnerel.callbackcode.end_write;
      else if (Tools.Equals(v, "endDualSimplex")) return (int)evnerel.callbackcode.end_dual_simplex;
      else if (Tools.Equals(v, "updatePrimalDualSimplex")) return (int)evnerel.callbackcode.update_primal_dual_simplex;
      else if (Tools.Equals(v, "beginSimplexBi")) return (int)evnerel.callbackcode.begin_simplex_bi;
      else if (Tools.Equals(v, "beginIntpnt")) return (int)evnerel.callbackcode.begin_intpnt;
      else if (Tools.Equals(v, "imDualSensivity")) return (int)evnerel.callbackcode.im_dual_sensivity;
      else if (Tools.Equals(v, "endSimplex")) return (int)evnerel.callbackcode.end_simplex;
      else if (Tools.Equals(v, "endPrimalBi")) return (int)evnerel.callbackcode.end_primal_bi;
      else if (Tools.Equals(v, "imMio")) return (int)evnerel.callbackcode.im_mio;
      else if (Tools.Equals(v, "updateDualSimplex")) return (int)evnerel.callbackcode.update_dual_simplex;
      else if (Tools.Equals(v, "imMioIntpnt")) return (int)evnerel.callbackcode.im_mio_intpnt;
      else if (Tools.Equals(v, "endPrimalDualSimplex")) return (int)evnerel.callbackcode.end_primal_dual_simplex;
      else if (Tools.Equals(v, "imConic")) return (int)evnerel.callbackcode.im_conic;
      else if (Tools.Equals(v, "imMioPresolve")) return (int)evnerel.callbackcode.im_mio_presolve;
      else if (Tools.Equals(v, "beginBi")) return (int)evnerel.callbackcode.begin_bi;
      else if (Tools.Equals(v, "imMioDualSimplex")) return (int)evnerel.callbackcode.im_mio_dual_simplex;
      else if (Tools.Equals(v, "writeOpf")) return (int)evnerel.callbackcode.write_opf;
      else if (Tools.Equals(v, "updateNetworkPrimalSimplex")) return (int)evnerel.callbackcode.update_network_primal_simplex;
      else if (Tools.Equals(v, "endFullConvexityCheck")) return (int)evnerel.callbackcode.end_full_convexity_check;
      else if (Tools.Equals(v, "imOrder")) return (int)evnerel.callbackcode.im_order;
      else if (Tools.Equals(v, "imPrimalBi")) return (int)evnerel.callbackcode.im_primal_bi;
      else if (Tools.Equals(v, "beginPresolve")) return (int)evnerel.callbackcode.begin_presolve;
      else if (Tools.Equals(v, "beginMio")) return (int)evnerel.callbackcode.begin_mio;
      else if (Tools.Equals(v, "beginNetworkPrimalSimplex")) return (int)evnerel.callbackcode.begin_network_primal_simplex;

      // Reached only when none of the callback names matched.
      return -1;
    }
    /// <summary>
    /// Only one name, "sparse", is recognised. Every other input, including an empty string,
    /// returns -1.
    /// </summary>
    static int String_to_symmattype_value(System.String v)
    {
      // The value is symmattype.sparse cast to int, so it follows that member's numeric value in
      // the enumeration.
      if (Tools.Equals(v, "sparse")) return (int)evnerel.symmattype.sparse;

      // A caller passing a different matrix type name receives -1 here.
      return -1;
    }
    /// <summary>
    /// Maps one of the four feature names "ptom", "pton", "pts" and "ptox" to its evnerel.feature
    /// member, cast to int.
    /// </summary>
    static int String_to_feature_value(System.String v)
    {
      // Each name is also the exact member name it returns, so no case conversion is involved in
      // this method.
      if (Tools.Equals(v, "ptom")) return (int)evnerel.feature.ptom;
      else if (Tools.Equals(v, "pton")) return (int)evnerel.feature.pton;
      else if (Tools.Equals(v, "pts")) return (int)evnerel.feature.pts;
      else if (Tools.Equals(v, "ptox")) return (int)evnerel.feature.ptox;

      // Unknown feature names return -1.
      return -1;
    }
    /// <summary>
    /// Maps the two bound sides "lo" and "up" to evnerel.mark members.
    /// </summary>
    static int String_to_mark_value(System.String v)
    {
      // "lo" and "up" are the only accepted inputs. Longer forms such as "lower" return -1.
      if (Tools.Equals(v, "lo")) return (int)evnerel.mark.lo;
      else if (Tools.Equals(v, "up")) return (int)evnerel.mark.up;

      // The same -1 sentinel applies here as in the other lookups.
      return -1;
    }
    /// <summary>
    /// Maps the cone kind names "quad" and "rquad" to evnerel.conetype members.
    /// </summary>
    static int String_to_conetype_value(System.String v)
    {
      // "quad" and "rquad" are distinct full strings, and each has its own branch.
      if (Tools.Equals(v, "quad")) return (int)evnerel.conetype.quad;
      else if (Tools.Equals(v, "rquad")) return (int)evnerel.conetype.rquad;

      // Any cone name other than the two above returns -1.
      return -1;
    }
    /// <summary>
    /// Maps a feasibility repair mode name to a literal code: "optimizeNone" gives 0,
    /// "optimizePenalty" gives 1 and "optimizeCombined" gives 2.
    /// </summary>
    static int String_to_feasrepairtype_value(System.String v)
    {
      // The written order is None, Combined, Penalty, which differs from the numeric order. Each
      // branch still returns its own fixed literal, so reordering the branches would not change
      // any result.
      if (Tools.Equals(v, "optimizeNone")) return 0;
      else if (Tools.Equals(v, "optimizeCombined")) return 2;
      else if (Tools.Equals(v, "optimizePenalty")) return 1;

      // -1 is outside the range 0 to 2 used above.
      return -1;
    }
    /// <summary>
    /// Maps an I/O mode name to "read" 0, "write" 1 or "readwrite" 2.
    /// </summary>
    static int String_to_iomode_value(System.String v)
    {
      // "readwrite" is a separate full name with its own code of 2, rather than a combination of
      // the codes for "read" and "write".
      if (Tools.Equals(v, "read")) return 0;
      else if (Tools.Equals(v, "write")) return 1;
      else if (Tools.Equals(v, "readwrite")) return 2;

      // Any other mode name returns -1.
      return -1;
    }
    /// <summary>
    /// Maps an internal long information item name to a literal index from 0 to 6, and each of the
    /// seven codes is returned by exactly one name. For example, "intpntFactorGpOrderSparseLNz"
    /// returns 0 and "presolveStackSize" returns 6.
    /// </summary>
    static int String_to_internal_liinf_value(System.String v)
    {
      // These codes are hard-coded literals, like those in String_to_internal_iinf_value. They do
      // not come from the evnerel.liinfitem enumeration used by String_to_liinfitem_value, so the
      // two sets of indexes are kept separately.
      if (Tools.Equals(v, "intpntLenbarvar")) return 5;
      else if (Tools.Equals(v, "intpntFactorNumNzBefore")) return 2;
      else if (Tools.Equals(v, "intpntFactorGpOrderSparseLNz")) return 0;
      else if (Tools.Equals(v, "intpntFactorMlOrderSparseLNz")) return 1;
      else if (Tools.Equals(v, "intpntFactorUpdatedVNz")) return 3;
      else if (Tools.Equals(v, "intpntFactorVNz")) return 4;
      else if (Tools.Equals(v, "presolveStackSize")) return 6;

      // A name not among the seven returns -1, which no branch above can produce.
      return -1;
    }
  }
}
