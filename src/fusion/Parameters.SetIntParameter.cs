/*
 * Checks an integer setting given by name and passes it to the model as a solver parameter under a
 * fixed upper-case key. The one static method walks a long if/else chain, comparing the name with
 * fixed strings through Utils.Tools.Equals. The first match picks the branch and ends the search.
 * A matched branch does one of three things: it tests the value against a one-sided bound and then
 * calls Task_put_param on M; it calls Task_put_param with no test; or it throws ParameterError at
 * once. Names from lowerObjCutFiniteTrh onward widen the int to a double and use MSK_DPAR_ keys,
 * while earlier names keep the int and use MSK_IPAR_ keys. A name that matches nothing reaches the
 * final else and throws "Unknown parameter".
 */
namespace evnerel.fusion
{
    using System;

    public partial class Parameters
    {
        /// <summary>
        /// Returns nothing; a call ends in exactly one Task_put_param call on M or in a thrown
        /// exception, and nothing here catches what Task_put_param itself may throw. In every
        /// branch that validates, the test runs before the call, so a rejected value never reaches
        /// M from this method. A name selects at most one branch, so each call writes at most one
        /// parameter.
        /// </summary>
        public static void SetParameter(Model M, String name, int value)
        {
          // Strings are compared in the order written and the first match wins. For example,
          // "intpntCoTolPfeas", the last entry, is compared with every earlier string before it is
          // found. Only these exact spellings, as Tools.Equals judges them, reach a branch.
          if (evnerel.fusion.Utils.Tools.Equals(name, "simStabilityPriority"))
          {
            // Casting an int to int changes nothing, so _val equals value in every integer branch.
            int _val = (int) value;
            // Only an upper bound is tested here: 100 is forwarded under the simStabilityPriority
            // key, and 101 throws with the name in the message.
            if (_val <= 100)
              M.Task_put_param("MSK_IPAR_SIM_STABILITY_PRIORITY", _val);
            else
              throw new ParameterError("Invalid value for parameter (simStabilityPriority)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simPrimalPhaseoneMethod"))
          {
            // Same single-sided test with a cap of 10: a value of 10 reaches Task_put_param, and
            // 11 throws.
            int _val = (int) value;
            if (_val <= 10)
              M.Task_put_param("MSK_IPAR_SIM_PRIMAL_PHASEONE_METHOD", _val);
            else
              throw new ParameterError("Invalid value for parameter (simPrimalPhaseoneMethod)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioNodeOptimizer"))
          {
              // This branch has no Task_put_param call, so every int value for mioNodeOptimizer
              // ends in ParameterError. The message matches the out-of-range text used elsewhere,
              // so a caller cannot tell the two cases apart by the message.
              throw new ParameterError("Invalid value for parameter (mioNodeOptimizer)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveLevel"))
          {
            // No range test: any int, from int.MinValue to int.MaxValue, is handed straight to
            // Task_put_param under the presolveLevel key.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_PRESOLVE_LEVEL", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logNonconvex"))
          {
            int _val = (int) value;
            // Inclusive lower bound of 0, the test shared by most log* names: 0 and 5 are
            // forwarded, and -1 throws.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_NONCONVEX", _val);
            else
              throw new ParameterError("Invalid value for parameter (logNonconvex)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMtUserCb"))
          {
              // mioMtUserCb, like mioNodeOptimizer, has no accepting path; the throw happens
              // before M is touched.
              throw new ParameterError("Invalid value for parameter (mioMtUserCb)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveUse"))
          {
              // Every int given for presolveUse is refused by this branch, whatever its value.
              throw new ParameterError("Invalid value for parameter (presolveUse)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioBranchPrioritiesUse"))
          {
              // mioBranchPrioritiesUse is rejected unconditionally; 0, 1 and -1 all throw the same
              // ParameterError.
              throw new ParameterError("Invalid value for parameter (mioBranchPrioritiesUse)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioCutLevelTree"))
          {
            // mioCutLevelTree is forwarded without any bound, so negative values reach the model
            // too.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_MIO_CUT_LEVEL_TREE", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logConcurrent"))
          {
            // Non-negative rule: logConcurrent accepts 0 and up; -3 throws before any call.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_CONCURRENT", _val);
            else
              throw new ParameterError("Invalid value for parameter (logConcurrent)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntOrderMethod"))
          {
              // intpntOrderMethod never accepts an int value in this method.
              throw new ParameterError("Invalid value for parameter (intpntOrderMethod)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logInfeasAna"))
          {
            int _val = (int) value;
            // logInfeasAna follows the same ≥ 0 rule: 0 is forwarded, and -1 throws.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_INFEAS_ANA", _val);
            else
              throw new ParameterError("Invalid value for parameter (logInfeasAna)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simPrimalSelection"))
          {
              // simPrimalSelection has no accepting path here; every value throws.
              throw new ParameterError("Invalid value for parameter (simPrimalSelection)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simDualRestrictSelection"))
          {
            int _val = (int) value;
            // Shares the cap of 100 with simStabilityPriority and has no lower bound: 100 is
            // forwarded, and 101 throws.
            if (_val <= 100)
              M.Task_put_param("MSK_IPAR_SIM_DUAL_RESTRICT_SELECTION", _val);
            else
              throw new ParameterError("Invalid value for parameter (simDualRestrictSelection)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logMioFreq"))
          {
            // logMioFreq is passed through unchecked, so any int, including negatives, is written.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_LOG_MIO_FREQ", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioRootOptimizer"))
          {
              // mioRootOptimizer is always refused with ParameterError.
              throw new ParameterError("Invalid value for parameter (mioRootOptimizer)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveElimFill"))
          {
            int _val = (int) value;
            // presolveElimFill must be at least 0; a value of 0 is accepted as is.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_PRESOLVE_ELIM_FILL", _val);
            else
              throw new ParameterError("Invalid value for parameter (presolveElimFill)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioLocalBranchNumber"))
          {
            // mioLocalBranchNumber has no bound check and is forwarded as given.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_MIO_LOCAL_BRANCH_NUMBER", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "warningLevel"))
          {
            int _val = (int) value;
            // warningLevel: -1 throws, while 0 and any positive int are forwarded.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_WARNING_LEVEL", _val);
            else
              throw new ParameterError("Invalid value for parameter (warningLevel)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logBiFreq"))
          {
            // logBiFreq uses the inclusive ≥ 0 test, so 0 passes.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_BI_FREQ", _val);
            else
              throw new ParameterError("Invalid value for parameter (logBiFreq)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "concurrentPriorityDualSimplex"))
          {
            int _val = (int) value;
            // Only negatives are refused; a priority of 0 is written just like 1 or 100.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_CONCURRENT_PRIORITY_DUAL_SIMPLEX", _val);
            else
              throw new ParameterError("Invalid value for parameter (concurrentPriorityDualSimplex)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logPresolve"))
          {
            int _val = (int) value;
            // logPresolve: values below 0 throw, and all others go to Task_put_param.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_PRESOLVE", _val);
            else
              throw new ParameterError("Invalid value for parameter (logPresolve)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntOffColTrh"))
          {
            // intpntOffColTrh needs a non-negative value; 0 is the smallest accepted.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_INTPNT_OFF_COL_TRH", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntOffColTrh)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMode"))
          {
              // mioMode is never accepted through this method.
              throw new ParameterError("Invalid value for parameter (mioMode)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logSim"))
          {
            // logSim: 0 passes the inclusive test, and -1 does not.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_SIM", _val);
            else
              throw new ParameterError("Invalid value for parameter (logSim)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mtSpincount"))
          {
            int _val = (int) value;
            // Largest cap among the integer branches: 1000000000 is forwarded, and 1000000001
            // throws. There is no lower bound.
            if (_val <= 1000000000)
              M.Task_put_param("MSK_IPAR_MT_SPINCOUNT", _val);
            else
              throw new ParameterError("Invalid value for parameter (mtSpincount)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simScalingMethod"))
          {
              // simScalingMethod always throws, whatever value is given.
              throw new ParameterError("Invalid value for parameter (simScalingMethod)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logSimFreq"))
          {
            // logSimFreq takes the non-negative test used by the other log frequencies.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_SIM_FREQ", _val);
            else
              throw new ParameterError("Invalid value for parameter (logSimFreq)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveMaxNumReductions"))
          {
            // presolveMaxNumReductions is forwarded without validation, including negative values.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_PRESOLVE_MAX_NUM_REDUCTIONS", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logFactor"))
          {
            // logFactor: -2 throws, and 2 is written.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_FACTOR", _val);
            else
              throw new ParameterError("Invalid value for parameter (logFactor)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "autoUpdateSolInfo"))
          {
              // autoUpdateSolInfo has no accepting path and throws for every int.
              throw new ParameterError("Invalid value for parameter (autoUpdateSolInfo)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "timingLevel"))
          {
            // timingLevel must be at least 0.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_TIMING_LEVEL", _val);
            else
              throw new ParameterError("Invalid value for parameter (timingLevel)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logOrder"))
          {
            // logOrder is checked only against the lower bound 0.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_ORDER", _val);
            else
              throw new ParameterError("Invalid value for parameter (logOrder)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioCutLevelRoot"))
          {
            // mioCutLevelRoot, like mioCutLevelTree, is forwarded with no check.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_MIO_CUT_LEVEL_ROOT", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "biIgnoreNumError"))
          {
              // biIgnoreNumError is refused for every value.
              throw new ParameterError("Invalid value for parameter (biIgnoreNumError)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioNodeSelection"))
          {
              // mioNodeSelection is refused for every value.
              throw new ParameterError("Invalid value for parameter (mioNodeSelection)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntMaxNumRefinementSteps"))
          {
            // intpntMaxNumRefinementSteps is passed through unchecked.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_INTPNT_MAX_NUM_REFINEMENT_STEPS", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logSimMinor"))
          {
            int _val = (int) value;
            // logSimMinor: 0 and above are forwarded, and negatives throw.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_SIM_MINOR", _val);
            else
              throw new ParameterError("Invalid value for parameter (logSimMinor)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simMaxIterations"))
          {
            int _val = (int) value;
            // An iteration limit of 0 passes the test; only negative limits are refused.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_SIM_MAX_ITERATIONS", _val);
            else
              throw new ParameterError("Invalid value for parameter (simMaxIterations)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntMaxIterations"))
          {
            int _val = (int) value;
            // Same rule as simMaxIterations: -1 throws, and 0 is forwarded.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_INTPNT_MAX_ITERATIONS", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntMaxIterations)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "cacheLicense"))
          {
              // cacheLicense never reaches Task_put_param from here.
              throw new ParameterError("Invalid value for parameter (cacheLicense)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logBi"))
          {
            // logBi requires a non-negative value.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_BI", _val);
            else
              throw new ParameterError("Invalid value for parameter (logBi)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntMaxNumCor"))
          {
            int _val = (int) value;
            // The only integer branch whose lower bound is negative: -1 is forwarded, and -2
            // throws.
            if ((-1) <= _val)
              M.Task_put_param("MSK_IPAR_INTPNT_MAX_NUM_COR", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntMaxNumCor)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "licenseDebug"))
          {
              // licenseDebug throws for every value.
              throw new ParameterError("Invalid value for parameter (licenseDebug)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "licTrhExpiryWrn"))
          {
            int _val = (int) value;
            // licTrhExpiryWrn must be at least 0; 0 is accepted.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LIC_TRH_EXPIRY_WRN", _val);
            else
              throw new ParameterError("Invalid value for parameter (licTrhExpiryWrn)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveEliminatorMaxNumTries"))
          {
            // presolveEliminatorMaxNumTries has no bound and is forwarded as given.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_PRESOLVE_ELIMINATOR_MAX_NUM_TRIES", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "concurrentNumOptimizers"))
          {
            int _val = (int) value;
            // concurrentNumOptimizers accepts 0 and up.
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_CONCURRENT_NUM_OPTIMIZERS", _val);
            else
              throw new ParameterError("Invalid value for parameter (concurrentNumOptimizers)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simRefactorFreq"))
          {
            // simRefactorFreq: the inclusive ≥ 0 test lets 0 through.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_SIM_REFACTOR_FREQ", _val);
            else
              throw new ParameterError("Invalid value for parameter (simRefactorFreq)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simDualSelection"))
          {
              // simDualSelection is always rejected.
              throw new ParameterError("Invalid value for parameter (simDualSelection)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simSolveForm"))
          {
              // simSolveForm is always rejected.
              throw new ParameterError("Invalid value for parameter (simSolveForm)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioOptimizerMode"))
          {
            int _val = (int) value;
            // Cap of 1 with no lower bound: 1 and 0 are forwarded, and 2 throws.
            if (_val <= 1)
              M.Task_put_param("MSK_IPAR_MIO_OPTIMIZER_MODE", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioOptimizerMode)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logIntpnt"))
          {
            // logIntpnt uses the non-negative test.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_INTPNT", _val);
            else
              throw new ParameterError("Invalid value for parameter (logIntpnt)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logMio"))
          {
            // logMio: -1 throws, and 1 is written.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_MIO", _val);
            else
              throw new ParameterError("Invalid value for parameter (logMio)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simHotstart"))
          {
              // simHotstart has no accepting path.
              throw new ParameterError("Invalid value for parameter (simHotstart)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logParam"))
          {
            // logParam must be at least 0.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_PARAM", _val);
            else
              throw new ParameterError("Invalid value for parameter (logParam)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simExploitDupvec"))
          {
              // simExploitDupvec throws for every int.
              throw new ParameterError("Invalid value for parameter (simExploitDupvec)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioBranchDir"))
          {
              // mioBranchDir throws for every int.
              throw new ParameterError("Invalid value for parameter (mioBranchDir)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntFactorDebugLvl"))
          {
            // intpntFactorDebugLvl must be non-negative; 0 passes.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_INTPNT_FACTOR_DEBUG_LVL", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntFactorDebugLvl)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "licensePauseTime"))
          {
            int _val = (int) value;
            // Cap of 1000000: exactly 1000000 is forwarded, and 1000001 throws. Values below zero
            // are not tested.
            if (_val <= 1000000)
              M.Task_put_param("MSK_IPAR_LICENSE_PAUSE_TIME", _val);
            else
              throw new ParameterError("Invalid value for parameter (licensePauseTime)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioPresolveAggregate"))
          {
              // mioPresolveAggregate is refused for any value.
              throw new ParameterError("Invalid value for parameter (mioPresolveAggregate)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "biMaxIterations"))
          {
            // biMaxIterations accepts 0 and up.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_BI_MAX_ITERATIONS", _val);
            else
              throw new ParameterError("Invalid value for parameter (biMaxIterations)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simHotstartLu"))
          {
              // simHotstartLu is refused for any value.
              throw new ParameterError("Invalid value for parameter (simHotstartLu)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveLindepRelWorkTrh"))
          {
            // presolveLindepRelWorkTrh must be at least 0.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_PRESOLVE_LINDEP_REL_WORK_TRH", _val);
            else
              throw new ParameterError("Invalid value for parameter (presolveLindepRelWorkTrh)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logFeasRepair"))
          {
            // logFeasRepair uses the inclusive lower bound 0.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_FEAS_REPAIR", _val);
            else
              throw new ParameterError("Invalid value for parameter (logFeasRepair)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveLindepUse"))
          {
              // presolveLindepUse always throws.
              throw new ParameterError("Invalid value for parameter (presolveLindepUse)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntHotstart"))
          {
              // intpntHotstart always throws.
              throw new ParameterError("Invalid value for parameter (intpntHotstart)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioContSol"))
          {
              // mioContSol always throws.
              throw new ParameterError("Invalid value for parameter (mioContSol)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntStartingPoint"))
          {
              // intpntStartingPoint always throws.
              throw new ParameterError("Invalid value for parameter (intpntStartingPoint)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simMaxNumSetbacks"))
          {
            // simMaxNumSetbacks: negative counts throw, and 0 is written.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_SIM_MAX_NUM_SETBACKS", _val);
            else
              throw new ParameterError("Invalid value for parameter (simMaxNumSetbacks)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "concurrentPriorityPrimalSimplex"))
          {
            // As with the dual simplex priority, 0 is accepted and only negatives throw.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_CONCURRENT_PRIORITY_PRIMAL_SIMPLEX", _val);
            else
              throw new ParameterError("Invalid value for parameter (concurrentPriorityPrimalSimplex)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logSimNetworkFreq"))
          {
            // logSimNetworkFreq must be non-negative.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_SIM_NETWORK_FREQ", _val);
            else
              throw new ParameterError("Invalid value for parameter (logSimNetworkFreq)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntDiffStep"))
          {
              // intpntDiffStep has no accepting path.
              throw new ParameterError("Invalid value for parameter (intpntDiffStep)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simScaling"))
          {
              // simScaling has no accepting path.
              throw new ParameterError("Invalid value for parameter (simScaling)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "biIgnoreMaxIter"))
          {
              // biIgnoreMaxIter has no accepting path.
              throw new ParameterError("Invalid value for parameter (biIgnoreMaxIter)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveLindepAbsWorkTrh"))
          {
            // presolveLindepAbsWorkTrh: 0 and above are forwarded.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_PRESOLVE_LINDEP_ABS_WORK_TRH", _val);
            else
              throw new ParameterError("Invalid value for parameter (presolveLindepAbsWorkTrh)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntSolveForm"))
          {
              // intpntSolveForm throws before M is touched.
              throw new ParameterError("Invalid value for parameter (intpntSolveForm)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simBasisFactorUse"))
          {
              // simBasisFactorUse throws before M is touched.
              throw new ParameterError("Invalid value for parameter (simBasisFactorUse)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntRegularizationUse"))
          {
              // intpntRegularizationUse throws for every value.
              throw new ParameterError("Invalid value for parameter (intpntRegularizationUse)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "biCleanOptimizer"))
          {
              // biCleanOptimizer throws for every value.
              throw new ParameterError("Invalid value for parameter (biCleanOptimizer)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioPresolveProbing"))
          {
              // mioPresolveProbing throws for every value.
              throw new ParameterError("Invalid value for parameter (mioPresolveProbing)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "licenseAllowOveruse"))
          {
              // licenseAllowOveruse throws for every value.
              throw new ParameterError("Invalid value for parameter (licenseAllowOveruse)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "infeasPreferPrimal"))
          {
              // infeasPreferPrimal throws for every value.
              throw new ParameterError("Invalid value for parameter (infeasPreferPrimal)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logStorage"))
          {
            // logStorage uses the ≥ 0 test: -1 throws, and 0 passes.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_STORAGE", _val);
            else
              throw new ParameterError("Invalid value for parameter (logStorage)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioPresolveUse"))
          {
              // mioPresolveUse is never accepted here.
              throw new ParameterError("Invalid value for parameter (mioPresolveUse)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntBasis"))
          {
              // intpntBasis is never accepted here.
              throw new ParameterError("Invalid value for parameter (intpntBasis)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logCutSecondOpt"))
          {
            // logCutSecondOpt must be at least 0.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_CUT_SECOND_OPT", _val);
            else
              throw new ParameterError("Invalid value for parameter (logCutSecondOpt)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMaxNumSolutions"))
          {
            // mioMaxNumSolutions is forwarded without a check, so negative counts are written as
            // given.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_SOLUTIONS", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "licenseWait"))
          {
              // licenseWait always throws.
              throw new ParameterError("Invalid value for parameter (licenseWait)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "concurrentPriorityFreeSimplex"))
          {
            // concurrentPriorityFreeSimplex follows the same non-negative rule as the other
            // concurrent priorities.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_CONCURRENT_PRIORITY_FREE_SIMPLEX", _val);
            else
              throw new ParameterError("Invalid value for parameter (concurrentPriorityFreeSimplex)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logFile"))
          {
            // logFile: 0 passes, and -1 throws.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_FILE", _val);
            else
              throw new ParameterError("Invalid value for parameter (logFile)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "concurrentPriorityIntpnt"))
          {
            // concurrentPriorityIntpnt: 0 passes, and -1 throws.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_CONCURRENT_PRIORITY_INTPNT", _val);
            else
              throw new ParameterError("Invalid value for parameter (concurrentPriorityIntpnt)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simNonSingular"))
          {
              // simNonSingular has no accepting path.
              throw new ParameterError("Invalid value for parameter (simNonSingular)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simDegen"))
          {
              // simDegen has no accepting path.
              throw new ParameterError("Invalid value for parameter (simDegen)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveEliminatorUse"))
          {
              // presolveEliminatorUse has no accepting path.
              throw new ParameterError("Invalid value for parameter (presolveEliminatorUse)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "allocAddQnz"))
          {
            // allocAddQnz must be non-negative; 0 is accepted.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_ALLOC_ADD_QNZ", _val);
            else
              throw new ParameterError("Invalid value for parameter (allocAddQnz)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioHotstart"))
          {
              // mioHotstart is refused for every value.
              throw new ParameterError("Invalid value for parameter (mioHotstart)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logOptimizer"))
          {
            // logOptimizer uses the inclusive ≥ 0 test.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_OPTIMIZER", _val);
            else
              throw new ParameterError("Invalid value for parameter (logOptimizer)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMaxNumBranches"))
          {
            // mioMaxNumBranches is forwarded unchecked.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_BRANCHES", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simPrimalCrash"))
          {
            // simPrimalCrash: negatives throw, and 0 and above are written.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_SIM_PRIMAL_CRASH", _val);
            else
              throw new ParameterError("Invalid value for parameter (simPrimalCrash)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioConstructSol"))
          {
              // mioConstructSol always throws.
              throw new ParameterError("Invalid value for parameter (mioConstructSol)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "autoSortABeforeOpt"))
          {
              // autoSortABeforeOpt always throws.
              throw new ParameterError("Invalid value for parameter (autoSortABeforeOpt)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioStrongBranch"))
          {
            // mioStrongBranch is forwarded with no bound.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_MIO_STRONG_BRANCH", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simDualPhaseoneMethod"))
          {
            int _val = (int) value;
            // Cap of 10, as with the primal phase-one name: 10 is forwarded, and 11 throws.
            if (_val <= 10)
              M.Task_put_param("MSK_IPAR_SIM_DUAL_PHASEONE_METHOD", _val);
            else
              throw new ParameterError("Invalid value for parameter (simDualPhaseoneMethod)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simInteger"))
          {
            // simInteger also has a cap of 10 and no lower bound.
            int _val = (int) value;
            if (_val <= 10)
              M.Task_put_param("MSK_IPAR_SIM_INTEGER", _val);
            else
              throw new ParameterError("Invalid value for parameter (simInteger)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioUseMultithreadedOptimizer"))
          {
              // mioUseMultithreadedOptimizer has no accepting path.
              throw new ParameterError("Invalid value for parameter (mioUseMultithreadedOptimizer)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simPrimalRestrictSelection"))
          {
            int _val = (int) value;
            // Cap of 100: 100 is forwarded, and 101 throws, matching simDualRestrictSelection.
            if (_val <= 100)
              M.Task_put_param("MSK_IPAR_SIM_PRIMAL_RESTRICT_SELECTION", _val);
            else
              throw new ParameterError("Invalid value for parameter (simPrimalRestrictSelection)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "optimizer"))
          {
              // optimizer throws for every int value.
              throw new ParameterError("Invalid value for parameter (optimizer)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "maxNumWarnings"))
          {
            // maxNumWarnings must be at least 0.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_MAX_NUM_WARNINGS", _val);
            else
              throw new ParameterError("Invalid value for parameter (maxNumWarnings)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "licenseSuppressExpireWrns"))
          {
              // licenseSuppressExpireWrns always throws.
              throw new ParameterError("Invalid value for parameter (licenseSuppressExpireWrns)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logExpand"))
          {
            // logExpand uses the non-negative test.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_EXPAND", _val);
            else
              throw new ParameterError("Invalid value for parameter (logExpand)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioFeaspumpLevel"))
          {
            int _val = (int) value;
            // Cap of 3: 3 is forwarded, and 4 throws; values below zero are not checked.
            if (_val <= 3)
              M.Task_put_param("MSK_IPAR_MIO_FEASPUMP_LEVEL", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioFeaspumpLevel)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logResponse"))
          {
            // logResponse must be non-negative.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_RESPONSE", _val);
            else
              throw new ParameterError("Invalid value for parameter (logResponse)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "log"))
          {
            // The plain "log" name also needs 0 or more; -1 throws.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG", _val);
            else
              throw new ParameterError("Invalid value for parameter (log)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simSwitchOptimizer"))
          {
              // simSwitchOptimizer is refused for every value.
              throw new ParameterError("Invalid value for parameter (simSwitchOptimizer)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "numThreads"))
          {
            // numThreads accepts 0 and up, so 0 is written like any positive count.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_NUM_THREADS", _val);
            else
              throw new ParameterError("Invalid value for parameter (numThreads)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logCheckConvexity"))
          {
            // logCheckConvexity: 0 passes, and -1 throws.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_CHECK_CONVEXITY", _val);
            else
              throw new ParameterError("Invalid value for parameter (logCheckConvexity)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simDualCrash"))
          {
            // simDualCrash: 0 passes, and -1 throws.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_SIM_DUAL_CRASH", _val);
            else
              throw new ParameterError("Invalid value for parameter (simDualCrash)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "logHead"))
          {
            // logHead must be at least 0.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_LOG_HEAD", _val);
            else
              throw new ParameterError("Invalid value for parameter (logHead)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simReformulation"))
          {
              // simReformulation always throws.
              throw new ParameterError("Invalid value for parameter (simReformulation)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simSaveLu"))
          {
              // simSaveLu always throws.
              throw new ParameterError("Invalid value for parameter (simSaveLu)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntFactorMethod"))
          {
            // intpntFactorMethod must be non-negative.
            int _val = (int) value;
            if ((0) <= _val)
              M.Task_put_param("MSK_IPAR_INTPNT_FACTOR_METHOD", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntFactorMethod)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMaxNumRelaxs"))
          {
            // mioMaxNumRelaxs is passed through with no check.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_RELAXS", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "solFilterKeepBasic"))
          {
              // solFilterKeepBasic always throws.
              throw new ParameterError("Invalid value for parameter (solFilterKeepBasic)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioHeuristicLevel"))
          {
            // mioHeuristicLevel is forwarded unchecked.
            int _val = (int) value;
            M.Task_put_param("MSK_IPAR_MIO_HEURISTIC_LEVEL", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioKeepBasis"))
          {
              // mioKeepBasis is refused for every value.
              throw new ParameterError("Invalid value for parameter (mioKeepBasis)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntScaling"))
          {
              // intpntScaling is refused for every value.
              throw new ParameterError("Invalid value for parameter (intpntScaling)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "lowerObjCutFiniteTrh"))
          {
            // From here to the end of the chain, the int is widened to a double and sent under an
            // MSK_DPAR_ key. The conversion is exact for every int because a double holds whole
            // numbers far beyond the int range; 7 becomes 7.0. This branch has no bound.
            double _val = (double) value;
            M.Task_put_param("MSK_DPAR_LOWER_OBJ_CUT_FINITE_TRH", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMaxTime"))
          {
            // mioMaxTime is converted and forwarded without a check, so -1 becomes -1.0 and is
            // written.
            double _val = (double) value;
            M.Task_put_param("MSK_DPAR_MIO_MAX_TIME", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "basisTolS"))
          {
            // Against whole-number input, a bound of 1.0E-9 means 0 and negatives throw while 1
            // and larger pass, so 1 is the smallest accepted value.
            double _val = (double) value;
            if ((1.0E-9) <= _val)
              M.Task_put_param("MSK_DPAR_BASIS_TOL_S", _val);
            else
              throw new ParameterError("Invalid value for parameter (basisTolS)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveTolS"))
          {
            // An inclusive bound of 0.0: 0 becomes 0.0 and passes, and -1 throws.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_S", _val);
            else
              throw new ParameterError("Invalid value for parameter (presolveTolS)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "upperObjCut"))
          {
            // upperObjCut is forwarded as a double with no check.
            double _val = (double) value;
            M.Task_put_param("MSK_DPAR_UPPER_OBJ_CUT", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolDfeas"))
          {
            // Upper bound only: 1 becomes 1.0 and passes, 2 throws, and 0 or negative ints pass.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_DFEAS", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntCoTolDfeas)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolAbsGap"))
          {
            // mioTolAbsGap must be at least 0.0, so 0 is accepted.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_MIO_TOL_ABS_GAP", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioTolAbsGap)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "upperObjCutFiniteTrh"))
          {
            // upperObjCutFiniteTrh is forwarded unchecked.
            double _val = (double) value;
            M.Task_put_param("MSK_DPAR_UPPER_OBJ_CUT_FINITE_TRH", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolAbsRelaxInt"))
          {
            // Same 1.0E-9 floor as basisTolS: 0 throws, and 1 is forwarded as 1.0.
            double _val = (double) value;
            if ((1.0E-9) <= _val)
              M.Task_put_param("MSK_DPAR_MIO_TOL_ABS_RELAX_INT", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioTolAbsRelaxInt)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "anaSolInfeasTol"))
          {
            // anaSolInfeasTol: 0 passes, and -1 throws.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_ANA_SOL_INFEAS_TOL", _val);
            else
              throw new ParameterError("Invalid value for parameter (anaSolInfeasTol)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simplexAbsTolPiv"))
          {
            // A floor of 1.0E-12 still excludes 0 for int input; the smallest accepted value is 1.
            double _val = (double) value;
            if ((1.0E-12) <= _val)
              M.Task_put_param("MSK_DPAR_SIMPLEX_ABS_TOL_PIV", _val);
            else
              throw new ParameterError("Invalid value for parameter (simplexAbsTolPiv)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolRelDualBoundImprovement"))
          {
            // Upper bound 1.0: 1 passes, and 2 throws.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_MIO_TOL_REL_DUAL_BOUND_IMPROVEMENT", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioTolRelDualBoundImprovement)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioHeuristicTime"))
          {
            // mioHeuristicTime has no bound.
            double _val = (double) value;
            M.Task_put_param("MSK_DPAR_MIO_HEURISTIC_TIME", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveTolX"))
          {
            // presolveTolX needs 0.0 or more.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_X", _val);
            else
              throw new ParameterError("Invalid value for parameter (presolveTolX)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioNearTolRelGap"))
          {
            // mioNearTolRelGap needs 0.0 or more.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_MIO_NEAR_TOL_REL_GAP", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioNearTolRelGap)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveTolRelLindep"))
          {
            // presolveTolRelLindep: -1 throws, and 0 passes.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_REL_LINDEP", _val);
            else
              throw new ParameterError("Invalid value for parameter (presolveTolRelLindep)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolDsafe"))
          {
            // A floor of 0.0001 makes 0 throw, while 1 is forwarded as 1.0.
            double _val = (double) value;
            if ((0.0001) <= _val)
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_DSAFE", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntTolDsafe)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolInfeas"))
          {
            // intpntTolInfeas: at most 1.0, so 1 passes and 2 throws.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_INFEAS", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntTolInfeas)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "optimizerMaxTime"))
          {
            // optimizerMaxTime is forwarded unchecked, including negative values.
            double _val = (double) value;
            M.Task_put_param("MSK_DPAR_OPTIMIZER_MAX_TIME", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolFeas"))
          {
            // mioTolFeas must be at least 0.0.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_MIO_TOL_FEAS", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioTolFeas)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioRelAddCutLimited"))
          {
            // The only double branch capped at 2.0: 2 passes, and 3 throws.
            double _val = (double) value;
            if (_val <= (2.0))
              M.Task_put_param("MSK_DPAR_MIO_REL_ADD_CUT_LIMITED", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioRelAddCutLimited)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolMuRed"))
          {
            // Cap of 1.0: 1 passes, and 2 throws.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_MU_RED", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntTolMuRed)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolMuRed"))
          {
            // Same cap of 1.0 as intpntTolMuRed.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_MU_RED", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntCoTolMuRed)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolRelGap"))
          {
            // intpntCoTolRelGap: 1 passes, and 2 throws.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_REL_GAP", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntCoTolRelGap)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "lowerObjCut"))
          {
            // lowerObjCut is forwarded as a double with no check.
            double _val = (double) value;
            M.Task_put_param("MSK_DPAR_LOWER_OBJ_CUT", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioDisableTermTime"))
          {
            // mioDisableTermTime is forwarded unchecked.
            double _val = (double) value;
            M.Task_put_param("MSK_DPAR_MIO_DISABLE_TERM_TIME", _val);
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolRelStep"))
          {
            // The cap 0.999999 is below 1.0, so 1 throws while 0 and negatives are forwarded.
            double _val = (double) value;
            if (_val <= (0.999999))
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_REL_STEP", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntTolRelStep)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolX"))
          {
            // mioTolX needs a non-negative value.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_MIO_TOL_X", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioTolX)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "simLuTolRelPiv"))
          {
            // Same 0.999999 cap as intpntTolRelStep: 0 passes, and 1 throws.
            double _val = (double) value;
            if (_val <= (0.999999))
              M.Task_put_param("MSK_DPAR_SIM_LU_TOL_REL_PIV", _val);
            else
              throw new ParameterError("Invalid value for parameter (simLuTolRelPiv)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolStepSize"))
          {
            // intpntTolStepSize: at most 1.0.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_STEP_SIZE", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntTolStepSize)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolPfeas"))
          {
            // intpntTolPfeas: 1 passes, and 2 throws.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_PFEAS", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntTolPfeas)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "basisRelTolS"))
          {
            // basisRelTolS must be at least 0.0.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_BASIS_REL_TOL_S", _val);
            else
              throw new ParameterError("Invalid value for parameter (basisRelTolS)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveTolAbsLindep"))
          {
            // presolveTolAbsLindep must be at least 0.0.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_ABS_LINDEP", _val);
            else
              throw new ParameterError("Invalid value for parameter (presolveTolAbsLindep)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolInfeas"))
          {
            // intpntCoTolInfeas is capped at 1.0.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_INFEAS", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntCoTolInfeas)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioRelGapConst"))
          {
            // A floor of 1.0E-15 excludes 0 for int input; 1 is the smallest accepted value.
            double _val = (double) value;
            if ((1.0E-15) <= _val)
              M.Task_put_param("MSK_DPAR_MIO_REL_GAP_CONST", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioRelGapConst)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveTolAij"))
          {
            // Same 1.0E-15 floor as mioRelGapConst: 0 throws, and 1 passes.
            double _val = (double) value;
            if ((1.0E-15) <= _val)
              M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_AIJ", _val);
            else
              throw new ParameterError("Invalid value for parameter (presolveTolAij)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMaxTimeAprxOpt"))
          {
            // mioMaxTimeAprxOpt: 0 passes, and -1 throws.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_MIO_MAX_TIME_APRX_OPT", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioMaxTimeAprxOpt)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolPath"))
          {
            // A cap of 0.9999 makes 1 throw; only 0 and below are forwarded.
            double _val = (double) value;
            if (_val <= (0.9999))
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_PATH", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntTolPath)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "basisTolX"))
          {
            // Floor of 1.0E-9: 0 throws, and 1 passes.
            double _val = (double) value;
            if ((1.0E-9) <= _val)
              M.Task_put_param("MSK_DPAR_BASIS_TOL_X", _val);
            else
              throw new ParameterError("Invalid value for parameter (basisTolX)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolRelGap"))
          {
            // Floor of 1.0E-14: 0 throws, and 1 passes.
            double _val = (double) value;
            if ((1.0E-14) <= _val)
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_REL_GAP", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntTolRelGap)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolPsafe"))
          {
            // Floor of 0.0001, as with intpntTolDsafe: 0 throws, and 1 is written as 1.0.
            double _val = (double) value;
            if ((0.0001) <= _val)
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_PSAFE", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntTolPsafe)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolNearRel"))
          {
            // The only double branch with a floor of 1.0: 1 passes, and 0 throws.
            double _val = (double) value;
            if ((1.0) <= _val)
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_NEAR_REL", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntCoTolNearRel)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolRelGap"))
          {
            // mioTolRelGap must be at least 0.0.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_MIO_TOL_REL_GAP", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioTolRelGap)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolDfeas"))
          {
            // intpntTolDfeas is capped at 1.0.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_DFEAS", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntTolDfeas)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioNearTolAbsGap"))
          {
            // mioNearTolAbsGap: 0 passes, and -1 throws.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_MIO_NEAR_TOL_ABS_GAP", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioNearTolAbsGap)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolRelRelaxInt"))
          {
            // mioTolRelRelaxInt must be at least 0.0.
            double _val = (double) value;
            if ((0.0) <= _val)
              M.Task_put_param("MSK_DPAR_MIO_TOL_REL_RELAX_INT", _val);
            else
              throw new ParameterError("Invalid value for parameter (mioTolRelRelaxInt)");
          }
          else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolPfeas"))
          {
            // Last entry of the chain, capped at 1.0. Any name not matched by this point goes to
            // the following else and throws "Unknown parameter", whatever the value.
            double _val = (double) value;
            if (_val <= (1.0))
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_PFEAS", _val);
            else
              throw new ParameterError("Invalid value for parameter (intpntCoTolPfeas)");
          }
          else    
            throw new ParameterError("Unknown parameter");
    }

  }
}
