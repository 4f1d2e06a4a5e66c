/*
 * Turns parameter names into integer codes through two static lookup methods of the partial
 * Parameters class. Each method compares its argument with a fixed set of names using
 * evnerel.fusion.Utils.Tools.Equals, one name at a time, and returns the code for the first match.
 * A name that matches nothing gives -1. The two methods share no state and need no order of calls,
 * so either can be called on its own.
 */
namespace evnerel.fusion {

public partial class Parameters {

  /// <summary>
  /// Maps a name to its internal code. The 74 names here map to the codes 0 through 73, one code
  /// per name, so -1 cannot collide with a real code. The checks are not in code order or
  /// alphabetical order. The names are all distinct, so the order of the checks does not change the
  /// result; it only sets how many comparisons run before a match. For example, "biCrashLuTime"
  /// returns 0 but is reached only after 56 earlier comparisons fail.
  /// </summary>
  static int String_to_internal_dinf_value(string v)
  {
    // Each line returns a literal integer rather than an enum member, so a new name must be given
    // a code not already in use, or two names will share a code. Checking the rest of the list
    // case by case is the only guard against that.
    if (evnerel.fusion.Utils.Tools.Equals(v,"biPrimalFeas")) return 8;
    if (evnerel.fusion.Utils.Tools.Equals(v,"presolveDupvarTime")) return 58;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorBvTime")) return 18;
    if (evnerel.fusion.Utils.Tools.Equals(v,"biPrimalObj")) return 9;
    if (evnerel.fusion.Utils.Tools.Equals(v,"biDualDone")) return 2;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorBvtbvTime")) return 20;
    if (evnerel.fusion.Utils.Tools.Equals(v,"presolveSubDomvarTime")) return 61;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorMlOrderSparseLFlops")) return 30;
    if (evnerel.fusion.Utils.Tools.Equals(v,"presolveSetupTime")) return 60;
    if (evnerel.fusion.Utils.Tools.Equals(v,"biFactorWork")) return 6;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorHatSchurFlops")) return 24;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntGfeas")) return 41;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorHatSchurPushTime")) return 28;
    if (evnerel.fusion.Utils.Tools.Equals(v,"biPrimalDone")) return 7;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorDenseLFlops")) return 21;
    if (evnerel.fusion.Utils.Tools.Equals(v,"simPrimalObj")) return 73;
    if (evnerel.fusion.Utils.Tools.Equals(v,"nonconvexPinfe")) return 52;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorSparseLTime")) return 38;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntCompGap")) return 12;
    if (evnerel.fusion.Utils.Tools.Equals(v,"nonconvexDobj")) return 51;
    if (evnerel.fusion.Utils.Tools.Equals(v,"simNetworkDualObj")) return 69;
    if (evnerel.fusion.Utils.Tools.Equals(v,"simNetworkPrimalObj")) return 71;
    if (evnerel.fusion.Utils.Tools.Equals(v,"presolveSubRelaxTime")) return 62;
    if (evnerel.fusion.Utils.Tools.Equals(v,"sensitivityDualTime")) return 64;
    if (evnerel.fusion.Utils.Tools.Equals(v,"biCrashTime")) return 1;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorHatSchurPushFlops")) return 27;
    if (evnerel.fusion.Utils.Tools.Equals(v,"sensitivityPrimalTime")) return 65;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorBarSchurFlops")) return 14;
    if (evnerel.fusion.Utils.Tools.Equals(v,"presolveAcoltTime")) return 55;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorSetupDetectDenseTime")) return 33;
    if (evnerel.fusion.Utils.Tools.Equals(v,"biDualFeas")) return 3;
    if (evnerel.fusion.Utils.Tools.Equals(v,"presolveDupconTime")) return 57;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorHatSchurPullTime")) return 26;
    if (evnerel.fusion.Utils.Tools.Equals(v,"concurrentWinningTime")) return 10;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntInitIterTime")) return 43;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorSchurFlops")) return 31;
    if (evnerel.fusion.Utils.Tools.Equals(v,"nonconvexDinfe")) return 50;
    if (evnerel.fusion.Utils.Tools.Equals(v,"primalSimplexInftime")) return 63;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntInitSearchTime")) return 44;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorSchurTime")) return 32;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorBarSchurTime")) return 16;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorBarSchurDeTabTime")) return 13;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorBvFlops")) return 17;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorBvtbvFlops")) return 19;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntGpOrderSavedFlops")) return 42;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorTime")) return 39;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntMu")) return 45;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFormSearchTime")) return 40;
    if (evnerel.fusion.Utils.Tools.Equals(v,"simDualFeas")) return 66;
    if (evnerel.fusion.Utils.Tools.Equals(v,"presolveCheckproTime")) return 56;
    if (evnerel.fusion.Utils.Tools.Equals(v,"simPrimalFeas")) return 72;
    if (evnerel.fusion.Utils.Tools.Equals(v,"biFactorTime")) return 5;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorSparseLFlops")) return 37;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntSolveTime")) return 48;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorHatSchurPullFlops")) return 25;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorSetupMlOrderTime")) return 35;
    // This name gets code 0, the lowest value. A caller that tests the result against -1 will
    // still treat it as a match, but a caller that tested for a positive result would miss it.
    if (evnerel.fusion.Utils.Tools.Equals(v,"biCrashLuTime")) return 0;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntUpdateTime")) return 49;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntSolveSparseLTime")) return 47;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorDenseLTime")) return 22;
    if (evnerel.fusion.Utils.Tools.Equals(v,"dualSimplexInftime")) return 11;
    if (evnerel.fusion.Utils.Tools.Equals(v,"biDualObj")) return 4;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorSetupGpOrderTime")) return 34;
    if (evnerel.fusion.Utils.Tools.Equals(v,"simNetworkDualFeas")) return 68;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorSetupTime")) return 36;
    if (evnerel.fusion.Utils.Tools.Equals(v,"presolveFinalTime")) return 59;
    if (evnerel.fusion.Utils.Tools.Equals(v,"simNetworkPrimalFeas")) return 70;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorBarSchurSpTabTime")) return 15;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntSolveDenseLTime")) return 46;
    if (evnerel.fusion.Utils.Tools.Equals(v,"simDualObj")) return 67;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorHatSchurTime")) return 29;
    if (evnerel.fusion.Utils.Tools.Equals(v,"nonconvexPobj")) return 53;
    if (evnerel.fusion.Utils.Tools.Equals(v,"nonconvexTime")) return 54;
    if (evnerel.fusion.Utils.Tools.Equals(v,"intpntFactorGpOrderSparseLFlops")) return 23;
    // Reached only when v matched none of the 74 names above. The argument is passed straight to
    // Tools.Equals, so how a null or empty v behaves depends on that helper.
    return -1;
  }

  /// <summary>
  /// Converts one of four names into the integer value of the matching evnerel.miocontsoltype
  /// member. Unlike the method above, the codes come from enum casts, so they follow the enum's
  /// definition rather than numbers written here.
  /// </summary>
  static int String_to_miocontsoltype_value(string v)
  {
    if (evnerel.fusion.Utils.Tools.Equals(v,"itg")) return (int)evnerel.miocontsoltype.itg;
    if (evnerel.fusion.Utils.Tools.Equals(v,"none")) return (int)evnerel.miocontsoltype.none;
    if (evnerel.fusion.Utils.Tools.Equals(v,"root")) return (int)evnerel.miocontsoltype.root;
    // The accepted text "itgRel" differs in spelling from the member it maps to, itg_rel. Passing
    // "itg_rel" itself matches nothing and returns -1.
    if (evnerel.fusion.Utils.Tools.Equals(v,"itgRel")) return (int)evnerel.miocontsoltype.itg_rel;
    // Returned for any name not listed above. This file does not show whether -1 lies outside the
    // values defined by evnerel.miocontsoltype.
    return -1;
  }

}

} // namespace
