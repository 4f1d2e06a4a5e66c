/*
 * Checks one named floating-point setting and forwards it to a Model. The caller passes a Model, a
 * setting name and a double, and the single static method SetParameter compares the name against a
 * fixed chain of string literals. One run of names is refused with a ParameterError whatever the
 * value. A second run is forwarded to M.Task_put_param under a fixed key string, some of them only
 * after a one-sided range check. A name that matches nothing ends in an "Unknown parameter" error.
 * The method keeps no state of its own, and each call touches the model at most once, only on
 * success.
 */
using System;

namespace evnerel
{
  namespace fusion
  {
    /// <summary>
    /// Implements method for changing parameters in a model.
    /// </summary>
    public partial class Parameters
    {
      /// <summary>
      /// Dispatches on name with an if/else-if chain tested from the top down, so the first branch
      /// whose literal matches decides the outcome and later branches are never consulted. Every
      /// branch ends in exactly one of two ways: a single Task_put_param call with the key for that
      /// name, or a thrown ParameterError. Each check runs before the call, so a refused name or
      /// value leaves M untouched and there is no partial update to undo. Nothing is returned, so a
      /// call that comes back without an exception is the only sign of success.
      /// </summary>
      public static void SetParameter(Model M, string name, double value)
      {
        // Names from here down to intpntScaling are refused whatever value is passed, ordinary
        // numbers such as 0.0 or 1.0 included. Their messages say "Invalid value" although the
        // value is never inspected. M is not read on any of these paths, so no call reaches the
        // model.
        if (Utils.Tools.Equals(name,"simStabilityPriority")) 
        {
          // Each message carries the parameter name in parentheses, so the failing name can be
          // read from the exception text. The name is written into the literal and is not built
          // from the argument, so the text for each branch is fixed.
          throw new ParameterError("Invalid value for parameter (simStabilityPriority)");
        }
        else if (Utils.Tools.Equals(name,"simPrimalPhaseoneMethod")) 
        {
          throw new ParameterError("Invalid value for parameter (simPrimalPhaseoneMethod)");
        }
        else if (Utils.Tools.Equals(name,"mioNodeOptimizer")) 
        {
          throw new ParameterError("Invalid value for parameter (mioNodeOptimizer)");
        }
        else if (Utils.Tools.Equals(name,"presolveLevel")) 
        {
          throw new ParameterError("Invalid value for parameter (presolveLevel)");
        }
        else if (Utils.Tools.Equals(name,"logNonconvex")) 
        {
          throw new ParameterError("Invalid value for parameter (logNonconvex)");
        }
        else if (Utils.Tools.Equals(name,"mioMtUserCb")) 
        {
          throw new ParameterError("Invalid value for parameter (mioMtUserCb)");
        }
        else if (Utils.Tools.Equals(name,"presolveUse")) 
        {
          throw new ParameterError("Invalid value for parameter (presolveUse)");
        }
        else if (Utils.Tools.Equals(name,"mioBranchPrioritiesUse")) 
        {
          throw new ParameterError("Invalid value for parameter (mioBranchPrioritiesUse)");
        }
        else if (Utils.Tools.Equals(name,"mioCutLevelTree")) 
        {
          throw new ParameterError("Invalid value for parameter (mioCutLevelTree)");
        }
        else if (Utils.Tools.Equals(name,"logConcurrent")) 
        {
          throw new ParameterError("Invalid value for parameter (logConcurrent)");
        }
        else if (Utils.Tools.Equals(name,"intpntOrderMethod")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntOrderMethod)");
        }
        else if (Utils.Tools.Equals(name,"logInfeasAna")) 
        {
          throw new ParameterError("Invalid value for parameter (logInfeasAna)");
        }
        else if (Utils.Tools.Equals(name,"simPrimalSelection")) 
        {
          throw new ParameterError("Invalid value for parameter (simPrimalSelection)");
        }
        else if (Utils.Tools.Equals(name,"simDualRestrictSelection")) 
        {
          throw new ParameterError("Invalid value for parameter (simDualRestrictSelection)");
        }
        else if (Utils.Tools.Equals(name,"logMioFreq")) 
        {
          throw new ParameterError("Invalid value for parameter (logMioFreq)");
        }
        else if (Utils.Tools.Equals(name,"mioRootOptimizer")) 
        {
          throw new ParameterError("Invalid value for parameter (mioRootOptimizer)");
        }
        else if (Utils.Tools.Equals(name,"presolveElimFill")) 
        {
          throw new ParameterError("Invalid value for parameter (presolveElimFill)");
        }
        else if (Utils.Tools.Equals(name,"mioLocalBranchNumber")) 
        {
          throw new ParameterError("Invalid value for parameter (mioLocalBranchNumber)");
        }
        else if (Utils.Tools.Equals(name,"warningLevel")) 
        {
          throw new ParameterError("Invalid value for parameter (warningLevel)");
        }
        else if (Utils.Tools.Equals(name,"logBiFreq")) 
        {
          throw new ParameterError("Invalid value for parameter (logBiFreq)");
        }
        else if (Utils.Tools.Equals(name,"concurrentPriorityDualSimplex")) 
        {
          throw new ParameterError("Invalid value for parameter (concurrentPriorityDualSimplex)");
        }
        else if (Utils.Tools.Equals(name,"logPresolve")) 
        {
          throw new ParameterError("Invalid value for parameter (logPresolve)");
        }
        else if (Utils.Tools.Equals(name,"intpntOffColTrh")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntOffColTrh)");
        }
        else if (Utils.Tools.Equals(name,"mioMode")) 
        {
          throw new ParameterError("Invalid value for parameter (mioMode)");
        }
        else if (Utils.Tools.Equals(name,"logSim")) 
        {
          throw new ParameterError("Invalid value for parameter (logSim)");
        }
        else if (Utils.Tools.Equals(name,"mtSpincount")) 
        {
          throw new ParameterError("Invalid value for parameter (mtSpincount)");
        }
        else if (Utils.Tools.Equals(name,"simScalingMethod")) 
        {
          throw new ParameterError("Invalid value for parameter (simScalingMethod)");
        }
        else if (Utils.Tools.Equals(name,"logSimFreq")) 
        {
          throw new ParameterError("Invalid value for parameter (logSimFreq)");
        }
        else if (Utils.Tools.Equals(name,"presolveMaxNumReductions")) 
        {
          throw new ParameterError("Invalid value for parameter (presolveMaxNumReductions)");
        }
        else if (Utils.Tools.Equals(name,"logFactor")) 
        {
          throw new ParameterError("Invalid value for parameter (logFactor)");
        }
        else if (Utils.Tools.Equals(name,"autoUpdateSolInfo")) 
        {
          throw new ParameterError("Invalid value for parameter (autoUpdateSolInfo)");
        }
        else if (Utils.Tools.Equals(name,"timingLevel")) 
        {
          throw new ParameterError("Invalid value for parameter (timingLevel)");
        }
        else if (Utils.Tools.Equals(name,"logOrder")) 
        {
          throw new ParameterError("Invalid value for parameter (logOrder)");
        }
        else if (Utils.Tools.Equals(name,"mioCutLevelRoot")) 
        {
          throw new ParameterError("Invalid value for parameter (mioCutLevelRoot)");
        }
        else if (Utils.Tools.Equals(name,"biIgnoreNumError")) 
        {
          throw new ParameterError("Invalid value for parameter (biIgnoreNumError)");
        }
        else if (Utils.Tools.Equals(name,"mioNodeSelection")) 
        {
          throw new ParameterError("Invalid value for parameter (mioNodeSelection)");
        }
        else if (Utils.Tools.Equals(name,"intpntMaxNumRefinementSteps")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntMaxNumRefinementSteps)");
        }
        else if (Utils.Tools.Equals(name,"logSimMinor")) 
        {
          throw new ParameterError("Invalid value for parameter (logSimMinor)");
        }
        else if (Utils.Tools.Equals(name,"simMaxIterations")) 
        {
          throw new ParameterError("Invalid value for parameter (simMaxIterations)");
        }
        else if (Utils.Tools.Equals(name,"intpntMaxIterations")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntMaxIterations)");
        }
        else if (Utils.Tools.Equals(name,"cacheLicense")) 
        {
          throw new ParameterError("Invalid value for parameter (cacheLicense)");
        }
        else if (Utils.Tools.Equals(name,"logBi")) 
        {
          throw new ParameterError("Invalid value for parameter (logBi)");
        }
        else if (Utils.Tools.Equals(name,"intpntMaxNumCor")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntMaxNumCor)");
        }
        else if (Utils.Tools.Equals(name,"licenseDebug")) 
        {
          throw new ParameterError("Invalid value for parameter (licenseDebug)");
        }
        else if (Utils.Tools.Equals(name,"licTrhExpiryWrn")) 
        {
          throw new ParameterError("Invalid value for parameter (licTrhExpiryWrn)");
        }
        else if (Utils.Tools.Equals(name,"presolveEliminatorMaxNumTries")) 
        {
          throw new ParameterError("Invalid value for parameter (presolveEliminatorMaxNumTries)");
        }
        else if (Utils.Tools.Equals(name,"concurrentNumOptimizers")) 
        {
          throw new ParameterError("Invalid value for parameter (concurrentNumOptimizers)");
        }
        else if (Utils.Tools.Equals(name,"simRefactorFreq")) 
        {
          throw new ParameterError("Invalid value for parameter (simRefactorFreq)");
        }
        else if (Utils.Tools.Equals(name,"simDualSelection")) 
        {
          throw new ParameterError("Invalid value for parameter (simDualSelection)");
        }
        else if (Utils.Tools.Equals(name,"simSolveForm")) 
        {
          throw new ParameterError("Invalid value for parameter (simSolveForm)");
        }
        else if (Utils.Tools.Equals(name,"mioOptimizerMode")) 
        {
          throw new ParameterError("Invalid value for parameter (mioOptimizerMode)");
        }
        else if (Utils.Tools.Equals(name,"logIntpnt")) 
        {
          throw new ParameterError("Invalid value for parameter (logIntpnt)");
        }
        else if (Utils.Tools.Equals(name,"logMio")) 
        {
          throw new ParameterError("Invalid value for parameter (logMio)");
        }
        else if (Utils.Tools.Equals(name,"simHotstart")) 
        {
          throw new ParameterError("Invalid value for parameter (simHotstart)");
        }
        else if (Utils.Tools.Equals(name,"logParam")) 
        {
          throw new ParameterError("Invalid value for parameter (logParam)");
        }
        else if (Utils.Tools.Equals(name,"simExploitDupvec")) 
        {
          throw new ParameterError("Invalid value for parameter (simExploitDupvec)");
        }
        else if (Utils.Tools.Equals(name,"mioBranchDir")) 
        {
          throw new ParameterError("Invalid value for parameter (mioBranchDir)");
        }
        else if (Utils.Tools.Equals(name,"intpntFactorDebugLvl")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntFactorDebugLvl)");
        }
        else if (Utils.Tools.Equals(name,"licensePauseTime")) 
        {
          throw new ParameterError("Invalid value for parameter (licensePauseTime)");
        }
        else if (Utils.Tools.Equals(name,"mioPresolveAggregate")) 
        {
          throw new ParameterError("Invalid value for parameter (mioPresolveAggregate)");
        }
        else if (Utils.Tools.Equals(name,"biMaxIterations")) 
        {
          throw new ParameterError("Invalid value for parameter (biMaxIterations)");
        }
        else if (Utils.Tools.Equals(name,"simHotstartLu")) 
        {
          throw new ParameterError("Invalid value for parameter (simHotstartLu)");
        }
        else if (Utils.Tools.Equals(name,"presolveLindepRelWorkTrh")) 
        {
          throw new ParameterError("Invalid value for parameter (presolveLindepRelWorkTrh)");
        }
        else if (Utils.Tools.Equals(name,"logFeasRepair")) 
        {
          throw new ParameterError("Invalid value for parameter (logFeasRepair)");
        }
        else if (Utils.Tools.Equals(name,"presolveLindepUse")) 
        {
          throw new ParameterError("Invalid value for parameter (presolveLindepUse)");
        }
        else if (Utils.Tools.Equals(name,"intpntHotstart")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntHotstart)");
        }
        else if (Utils.Tools.Equals(name,"mioContSol")) 
        {
          throw new ParameterError("Invalid value for parameter (mioContSol)");
        }
        else if (Utils.Tools.Equals(name,"intpntStartingPoint")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntStartingPoint)");
        }
        else if (Utils.Tools.Equals(name,"simMaxNumSetbacks")) 
        {
          throw new ParameterError("Invalid value for parameter (simMaxNumSetbacks)");
        }
        else if (Utils.Tools.Equals(name,"concurrentPriorityPrimalSimplex")) 
        {
          throw new ParameterError("Invalid value for parameter (concurrentPriorityPrimalSimplex)");
        }
        else if (Utils.Tools.Equals(name,"logSimNetworkFreq")) 
        {
          throw new ParameterError("Invalid value for parameter (logSimNetworkFreq)");
        }
        else if (Utils.Tools.Equals(name,"intpntDiffStep")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntDiffStep)");
        }
        else if (Utils.Tools.Equals(name,"simScaling")) 
        {
          throw new ParameterError("Invalid value for parameter (simScaling)");
        }
        else if (Utils.Tools.Equals(name,"biIgnoreMaxIter")) 
        {
          throw new ParameterError("Invalid value for parameter (biIgnoreMaxIter)");
        }
        else if (Utils.Tools.Equals(name,"presolveLindepAbsWorkTrh")) 
        {
          throw new ParameterError("Invalid value for parameter (presolveLindepAbsWorkTrh)");
        }
        else if (Utils.Tools.Equals(name,"intpntSolveForm")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntSolveForm)");
        }
        else if (Utils.Tools.Equals(name,"simBasisFactorUse")) 
        {
          throw new ParameterError("Invalid value for parameter (simBasisFactorUse)");
        }
        else if (Utils.Tools.Equals(name,"intpntRegularizationUse")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntRegularizationUse)");
        }
        else if (Utils.Tools.Equals(name,"biCleanOptimizer")) 
        {
          throw new ParameterError("Invalid value for parameter (biCleanOptimizer)");
        }
        else if (Utils.Tools.Equals(name,"mioPresolveProbing")) 
        {
          throw new ParameterError("Invalid value for parameter (mioPresolveProbing)");
        }
        else if (Utils.Tools.Equals(name,"licenseAllowOveruse")) 
        {
          throw new ParameterError("Invalid value for parameter (licenseAllowOveruse)");
        }
        else if (Utils.Tools.Equals(name,"infeasPreferPrimal")) 
        {
          throw new ParameterError("Invalid value for parameter (infeasPreferPrimal)");
        }
        else if (Utils.Tools.Equals(name,"logStorage")) 
        {
          throw new ParameterError("Invalid value for parameter (logStorage)");
        }
        else if (Utils.Tools.Equals(name,"mioPresolveUse")) 
        {
          throw new ParameterError("Invalid value for parameter (mioPresolveUse)");
        }
        else if (Utils.Tools.Equals(name,"intpntBasis")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntBasis)");
        }
        else if (Utils.Tools.Equals(name,"logCutSecondOpt")) 
        {
          throw new ParameterError("Invalid value for parameter (logCutSecondOpt)");
        }
        else if (Utils.Tools.Equals(name,"mioMaxNumSolutions")) 
        {
          throw new ParameterError("Invalid value for parameter (mioMaxNumSolutions)");
        }
        else if (Utils.Tools.Equals(name,"licenseWait")) 
        {
          throw new ParameterError("Invalid value for parameter (licenseWait)");
        }
        else if (Utils.Tools.Equals(name,"concurrentPriorityFreeSimplex")) 
        {
          throw new ParameterError("Invalid value for parameter (concurrentPriorityFreeSimplex)");
        }
        else if (Utils.Tools.Equals(name,"logFile")) 
        {
          throw new ParameterError("Invalid value for parameter (logFile)");
        }
        else if (Utils.Tools.Equals(name,"concurrentPriorityIntpnt")) 
        {
          throw new ParameterError("Invalid value for parameter (concurrentPriorityIntpnt)");
        }
        else if (Utils.Tools.Equals(name,"simNonSingular")) 
        {
          throw new ParameterError("Invalid value for parameter (simNonSingular)");
        }
        else if (Utils.Tools.Equals(name,"simDegen")) 
        {
          throw new ParameterError("Invalid value for parameter (simDegen)");
        }
        else if (Utils.Tools.Equals(name,"presolveEliminatorUse")) 
        {
          throw new ParameterError("Invalid value for parameter (presolveEliminatorUse)");
        }
        else if (Utils.Tools.Equals(name,"allocAddQnz")) 
        {
          throw new ParameterError("Invalid value for parameter (allocAddQnz)");
        }
        else if (Utils.Tools.Equals(name,"mioHotstart")) 
        {
          throw new ParameterError("Invalid value for parameter (mioHotstart)");
        }
        else if (Utils.Tools.Equals(name,"logOptimizer")) 
        {
          throw new ParameterError("Invalid value for parameter (logOptimizer)");
        }
        else if (Utils.Tools.Equals(name,"mioMaxNumBranches")) 
        {
          throw new ParameterError("Invalid value for parameter (mioMaxNumBranches)");
        }
        else if (Utils.Tools.Equals(name,"simPrimalCrash")) 
        {
          throw new ParameterError("Invalid value for parameter (simPrimalCrash)");
        }
        else if (Utils.Tools.Equals(name,"mioConstructSol")) 
        {
          throw new ParameterError("Invalid value for parameter (mioConstructSol)");
        }
        else if (Utils.Tools.Equals(name,"autoSortABeforeOpt")) 
        {
          throw new ParameterError("Invalid value for parameter (autoSortABeforeOpt)");
        }
        else if (Utils.Tools.Equals(name,"mioStrongBranch")) 
        {
          throw new ParameterError("Invalid value for parameter (mioStrongBranch)");
        }
        else if (Utils.Tools.Equals(name,"simDualPhaseoneMethod")) 
        {
          throw new ParameterError("Invalid value for parameter (simDualPhaseoneMethod)");
        }
        else if (Utils.Tools.Equals(name,"simInteger")) 
        {
          throw new ParameterError("Invalid value for parameter (simInteger)");
        }
        else if (Utils.Tools.Equals(name,"mioUseMultithreadedOptimizer")) 
        {
          throw new ParameterError("Invalid value for parameter (mioUseMultithreadedOptimizer)");
        }
        else if (Utils.Tools.Equals(name,"simPrimalRestrictSelection")) 
        {
          throw new ParameterError("Invalid value for parameter (simPrimalRestrictSelection)");
        }
        else if (Utils.Tools.Equals(name,"optimizer")) 
        {
          throw new ParameterError("Invalid value for parameter (optimizer)");
        }
        else if (Utils.Tools.Equals(name,"maxNumWarnings")) 
        {
          throw new ParameterError("Invalid value for parameter (maxNumWarnings)");
        }
        else if (Utils.Tools.Equals(name,"licenseSuppressExpireWrns")) 
        {
          throw new ParameterError("Invalid value for parameter (licenseSuppressExpireWrns)");
        }
        else if (Utils.Tools.Equals(name,"logExpand")) 
        {
          throw new ParameterError("Invalid value for parameter (logExpand)");
        }
        else if (Utils.Tools.Equals(name,"mioFeaspumpLevel")) 
        {
          throw new ParameterError("Invalid value for parameter (mioFeaspumpLevel)");
        }
        else if (Utils.Tools.Equals(name,"logResponse")) 
        {
          throw new ParameterError("Invalid value for parameter (logResponse)");
        }
        else if (Utils.Tools.Equals(name,"log")) 
        {
          throw new ParameterError("Invalid value for parameter (log)");
        }
        else if (Utils.Tools.Equals(name,"simSwitchOptimizer")) 
        {
          throw new ParameterError("Invalid value for parameter (simSwitchOptimizer)");
        }
        else if (Utils.Tools.Equals(name,"numThreads")) 
        {
          throw new ParameterError("Invalid value for parameter (numThreads)");
        }
        else if (Utils.Tools.Equals(name,"logCheckConvexity")) 
        {
          throw new ParameterError("Invalid value for parameter (logCheckConvexity)");
        }
        else if (Utils.Tools.Equals(name,"simDualCrash")) 
        {
          throw new ParameterError("Invalid value for parameter (simDualCrash)");
        }
        else if (Utils.Tools.Equals(name,"logHead")) 
        {
          throw new ParameterError("Invalid value for parameter (logHead)");
        }
        else if (Utils.Tools.Equals(name,"simReformulation")) 
        {
          throw new ParameterError("Invalid value for parameter (simReformulation)");
        }
        else if (Utils.Tools.Equals(name,"simSaveLu")) 
        {
          throw new ParameterError("Invalid value for parameter (simSaveLu)");
        }
        else if (Utils.Tools.Equals(name,"intpntFactorMethod")) 
        {
          throw new ParameterError("Invalid value for parameter (intpntFactorMethod)");
        }
        else if (Utils.Tools.Equals(name,"mioMaxNumRelaxs")) 
        {
          throw new ParameterError("Invalid value for parameter (mioMaxNumRelaxs)");
        }
        else if (Utils.Tools.Equals(name,"solFilterKeepBasic")) 
        {
          throw new ParameterError("Invalid value for parameter (solFilterKeepBasic)");
        }
        else if (Utils.Tools.Equals(name,"mioHeuristicLevel")) 
        {
          throw new ParameterError("Invalid value for parameter (mioHeuristicLevel)");
        }
        else if (Utils.Tools.Equals(name,"mioKeepBasis")) 
        {
          throw new ParameterError("Invalid value for parameter (mioKeepBasis)");
        }
        else if (Utils.Tools.Equals(name,"intpntScaling")) 
        {
          // This is the last name refused without looking at the value. Every branch below
          // forwards the value to the model, either unconditionally or after a single bound check.
          throw new ParameterError("Invalid value for parameter (intpntScaling)");
        }
        else if (Utils.Tools.Equals(name,"lowerObjCutFiniteTrh")) 
        {
          // The copy into val is a local of the same type and converts nothing, so the value
          // forwarded is exactly the argument. This branch has no range check, so negative
          // numbers, zero, huge magnitudes, NaN and both infinities all reach the model unchanged.
          double val = value;

          // The key handed to the model is a fixed literal paired with this one public name.
          // Editing either side of the pair changes which setting a given name writes, so the name
          // test and the key have to be kept in step.
          M.Task_put_param("MSK_DPAR_LOWER_OBJ_CUT_FINITE_TRH", val);
        }
        else if (Utils.Tools.Equals(name,"mioMaxTime")) 
        {
          double val = value;

          // Forwarded with no check, like the branch above; a value such as -1.0 reaches the model
          // as is.
          M.Task_put_param("MSK_DPAR_MIO_MAX_TIME", val);
        }
        else if (Utils.Tools.Equals(name,"basisTolS")) 
        {
          double val = value;

          // The lower bound is inclusive: 1e-09 itself passes, while 5e-10 fails the comparison
          // and drops into the else branch. NaN also fails, because every ordered comparison with
          // NaN is false, so NaN is refused even without an explicit NaN test. Positive infinity
          // satisfies the test and is forwarded.
          if (1e-09 <= val) 
          {
            // Reached only after the bound holds, so this method never sends a value below 1e-09
            // under this key.
            M.Task_put_param("MSK_DPAR_BASIS_TOL_S", val);
          }
          else
          {
            // The throw comes before the model is touched, so this call leaves whatever is
            // currently stored for this key unchanged.
            throw new ParameterError("Invalid value for parameter (basisTolS)");
          }
        }
        else if (Utils.Tools.Equals(name,"presolveTolS")) 
        {
          double val = value;

          // Zero is allowed because the bound is inclusive. Negative zero also passes, since -0.0
          // compares equal to 0.0, so it is forwarded. Any strictly negative value, such as
          // -1e-300, is refused, and so is NaN.
          if (0.0 <= val) 
          {
            M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_S", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (presolveTolS)");
          }
        }
        else if (Utils.Tools.Equals(name,"upperObjCut")) 
        {
          double val = value;

          // No check here, so the full double range, NaN included, is forwarded.
          M.Task_put_param("MSK_DPAR_UPPER_OBJ_CUT", val);
        }
        else if (Utils.Tools.Equals(name,"intpntCoTolDfeas")) 
        {
          double val = value;

          // Only an upper bound is enforced. 1.0 passes and 1.0000001 fails, while every negative
          // number down to negative infinity passes because nothing checks from below. NaN fails
          // the comparison and is refused.
          if (val <= 1.0) 
          {
            M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_DFEAS", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolDfeas)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioTolAbsGap")) 
        {
          double val = value;

          // Non-negative check of the same shape as presolveTolS: 0.0 is accepted and -0.5 raises
          // ParameterError.
          if (0.0 <= val) 
          {
            M.Task_put_param("MSK_DPAR_MIO_TOL_ABS_GAP", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioTolAbsGap)");
          }
        }
        else if (Utils.Tools.Equals(name,"upperObjCutFiniteTrh")) 
        {
          double val = value;

          // Forwarded with no check, like lowerObjCutFiniteTrh, but under its own key.
          M.Task_put_param("MSK_DPAR_UPPER_OBJ_CUT_FINITE_TRH", val);
        }
        else if (Utils.Tools.Equals(name,"mioTolAbsRelaxInt")) 
        {
          double val = value;

          // Same inclusive 1e-09 floor as basisTolS; 1e-10 is one order of magnitude short and is
          // refused.
          if (1e-09 <= val) 
          {
            M.Task_put_param("MSK_DPAR_MIO_TOL_ABS_RELAX_INT", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioTolAbsRelaxInt)");
          }
        }
        else if (Utils.Tools.Equals(name,"anaSolInfeasTol")) 
        {
          double val = value;

          // Negative values are refused; zero and any positive value, positive infinity included,
          // are forwarded.
          if (0.0 <= val) 
          {
            M.Task_put_param("MSK_DPAR_ANA_SOL_INFEAS_TOL", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (anaSolInfeasTol)");
          }
        }
        else if (Utils.Tools.Equals(name,"simplexAbsTolPiv")) 
        {
          double val = value;

          // The floor here is 1e-12, three orders of magnitude below the 1e-09 floors above, so
          // 1e-11 is accepted under this name though basisTolS would refuse it.
          if (1e-12 <= val) 
          {
            M.Task_put_param("MSK_DPAR_SIMPLEX_ABS_TOL_PIV", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (simplexAbsTolPiv)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioTolRelDualBoundImprovement")) 
        {
          double val = value;

          // Upper limit of 1.0, inclusive, with no lower limit: 0.25 and -3.0 are both forwarded,
          // while 1.5 is refused.
          if (val <= 1.0) 
          {
            M.Task_put_param("MSK_DPAR_MIO_TOL_REL_DUAL_BOUND_IMPROVEMENT", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioTolRelDualBoundImprovement)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioHeuristicTime")) 
        {
          double val = value;

          // No bound check; the value is forwarded as given, negative values included.
          M.Task_put_param("MSK_DPAR_MIO_HEURISTIC_TIME", val);
        }
        else if (Utils.Tools.Equals(name,"presolveTolX")) 
        {
          double val = value;

          // Inclusive zero floor with no ceiling: 0.0 and 1e6 are both forwarded.
          if (0.0 <= val) 
          {
            M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_X", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (presolveTolX)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioNearTolRelGap")) 
        {
          double val = value;

          if (0.0 <= val) 
          {
            // Passed on only when the value is zero or greater; -0.1 takes the else branch.
            M.Task_put_param("MSK_DPAR_MIO_NEAR_TOL_REL_GAP", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioNearTolRelGap)");
          }
        }
        else if (Utils.Tools.Equals(name,"presolveTolRelLindep")) 
        {
          double val = value;

          // Same non-negative rule as presolveTolS and presolveTolX; this method places no ceiling
          // on it.
          if (0.0 <= val) 
          {
            M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_REL_LINDEP", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (presolveTolRelLindep)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntTolDsafe")) 
        {
          double val = value;

          // Inclusive floor of 0.0001: 0.0001 passes and 0.00009 fails. The comparison with the
          // double literal is exact, so a value computed by arithmetic that rounds to a double
          // just below the literal is refused.
          if (0.0001 <= val) 
          {
            M.Task_put_param("MSK_DPAR_INTPNT_TOL_DSAFE", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntTolDsafe)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntTolInfeas")) 
        {
          double val = value;

          // Ceiling of 1.0 only; 0.0 and negative values reach the model.
          if (val <= 1.0) 
          {
            M.Task_put_param("MSK_DPAR_INTPNT_TOL_INFEAS", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntTolInfeas)");
          }
        }
        else if (Utils.Tools.Equals(name,"optimizerMaxTime")) 
        {
          double val = value;

          // No check; a negative or zero value is forwarded unchanged.
          M.Task_put_param("MSK_DPAR_OPTIMIZER_MAX_TIME", val);
        }
        else if (Utils.Tools.Equals(name,"mioTolFeas")) 
        {
          double val = value;

          // Non-negative only, so 0.0 is accepted and there is no upper limit.
          if (0.0 <= val) 
          {
            M.Task_put_param("MSK_DPAR_MIO_TOL_FEAS", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioTolFeas)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioRelAddCutLimited")) 
        {
          double val = value;

          // The upper limit is 2.0, not the 1.0 used by neighbouring checks: 2.0 and 1.5 are
          // forwarded, 2.01 is refused, and there is no lower limit.
          if (val <= 2.0) 
          {
            M.Task_put_param("MSK_DPAR_MIO_REL_ADD_CUT_LIMITED", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioRelAddCutLimited)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntTolMuRed")) 
        {
          double val = value;

          if (val <= 1.0) 
          {
            // Reached for any value up to and including 1.0, so -2.0 is forwarded as readily as
            // 0.5.
            M.Task_put_param("MSK_DPAR_INTPNT_TOL_MU_RED", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntTolMuRed)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntCoTolMuRed")) 
        {
          double val = value;

          // Same 1.0 ceiling as intpntTolMuRed, checked separately for this name and key.
          if (val <= 1.0) 
          {
            M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_MU_RED", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolMuRed)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntCoTolRelGap")) 
        {
          double val = value;

          if (val <= 1.0) 
          {
            // Upper limit 1.0, inclusive; NaN is refused because the comparison is false.
            M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_REL_GAP", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolRelGap)");
          }
        }
        else if (Utils.Tools.Equals(name,"lowerObjCut")) 
        {
          double val = value;

          // Forwarded with no check, like upperObjCut. This method never compares the two cut
          // values, so it accepts a lowerObjCut larger than any upperObjCut set earlier.
          M.Task_put_param("MSK_DPAR_LOWER_OBJ_CUT", val);
        }
        else if (Utils.Tools.Equals(name,"mioDisableTermTime")) 
        {
          double val = value;

          // No bound check; the value passes straight to the model.
          M.Task_put_param("MSK_DPAR_MIO_DISABLE_TERM_TIME", val);
        }
        else if (Utils.Tools.Equals(name,"intpntTolRelStep")) 
        {
          double val = value;

          // The ceiling sits just under one: 0.999999 passes, while 0.9999995 and 1.0 are refused.
          // The decimal literal is not exactly representable, so the test is against the nearest
          // double, and that decides inputs which differ from it only in the last bits.
          if (val <= 0.999999) 
          {
            M.Task_put_param("MSK_DPAR_INTPNT_TOL_REL_STEP", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntTolRelStep)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioTolX")) 
        {
          double val = value;

          // Non-negative only; 0.0 is accepted and -1e-9 is refused.
          if (0.0 <= val) 
          {
            M.Task_put_param("MSK_DPAR_MIO_TOL_X", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioTolX)");
          }
        }
        else if (Utils.Tools.Equals(name,"simLuTolRelPiv")) 
        {
          double val = value;

          // Same 0.999999 ceiling as intpntTolRelStep with no lower limit, so 0.0 and negative
          // values are forwarded.
          if (val <= 0.999999) 
          {
            M.Task_put_param("MSK_DPAR_SIM_LU_TOL_REL_PIV", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (simLuTolRelPiv)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntTolStepSize")) 
        {
          double val = value;

          if (val <= 1.0) 
          {
            // Accepted for any value not above 1.0; exactly 1.0 is allowed.
            M.Task_put_param("MSK_DPAR_INTPNT_TOL_STEP_SIZE", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntTolStepSize)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntTolPfeas")) 
        {
          double val = value;

          if (val <= 1.0) 
          {
            // Ceiling 1.0, inclusive, with no floor.
            M.Task_put_param("MSK_DPAR_INTPNT_TOL_PFEAS", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntTolPfeas)");
          }
        }
        else if (Utils.Tools.Equals(name,"basisRelTolS")) 
        {
          double val = value;

          if (0.0 <= val) 
          {
            // Zero floor here, unlike basisTolS with its 1e-09 floor, so 0.0 is accepted under
            // this name.
            M.Task_put_param("MSK_DPAR_BASIS_REL_TOL_S", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (basisRelTolS)");
          }
        }
        else if (Utils.Tools.Equals(name,"presolveTolAbsLindep")) 
        {
          double val = value;

          if (0.0 <= val) 
          {
            // Non-negative rule, as for presolveTolRelLindep; the two names are checked alike but
            // write different keys.
            M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_ABS_LINDEP", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (presolveTolAbsLindep)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntCoTolInfeas")) 
        {
          double val = value;

          if (val <= 1.0) 
          {
            // Ceiling 1.0 only; negative infinity passes this test and is forwarded.
            M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_INFEAS", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolInfeas)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioRelGapConst")) 
        {
          double val = value;

          // Floor of 1e-15: zero is refused here although several other names accept it, and 1e-15
          // itself is the smallest accepted value.
          if (1e-15 <= val) 
          {
            M.Task_put_param("MSK_DPAR_MIO_REL_GAP_CONST", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioRelGapConst)");
          }
        }
        else if (Utils.Tools.Equals(name,"presolveTolAij")) 
        {
          double val = value;

          // Same 1e-15 floor as mioRelGapConst, so a value of 0.0 raises ParameterError.
          if (1e-15 <= val) 
          {
            M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_AIJ", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (presolveTolAij)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioMaxTimeAprxOpt")) 
        {
          double val = value;

          // Zero or more is accepted; there is no upper bound, so very large values are forwarded.
          if (0.0 <= val) 
          {
            M.Task_put_param("MSK_DPAR_MIO_MAX_TIME_APRX_OPT", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioMaxTimeAprxOpt)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntTolPath")) 
        {
          double val = value;

          // Ceiling of 0.9999, lower than the 0.999999 ceilings above, so 0.99995 would pass those
          // checks but is refused here.
          if (val <= 0.9999) 
          {
            M.Task_put_param("MSK_DPAR_INTPNT_TOL_PATH", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntTolPath)");
          }
        }
        else if (Utils.Tools.Equals(name,"basisTolX")) 
        {
          double val = value;

          if (1e-09 <= val) 
          {
            // Same inclusive 1e-09 floor as basisTolS.
            M.Task_put_param("MSK_DPAR_BASIS_TOL_X", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (basisTolX)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntTolRelGap")) 
        {
          double val = value;

          // Floor of 1e-14: 1e-14 passes and 1e-15 fails; NaN fails here too, as it does in every
          // bound check.
          if (1e-14 <= val) 
          {
            M.Task_put_param("MSK_DPAR_INTPNT_TOL_REL_GAP", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntTolRelGap)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntTolPsafe")) 
        {
          double val = value;

          // Inclusive 0.0001 floor, as for intpntTolDsafe.
          if (0.0001 <= val) 
          {
            M.Task_put_param("MSK_DPAR_INTPNT_TOL_PSAFE", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntTolPsafe)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntCoTolNearRel")) 
        {
          double val = value;

          // The only check in the chain that requires at least 1.0: 0.5 is refused, while 1.0 and
          // anything larger, positive infinity included, are forwarded.
          if (1.0 <= val) 
          {
            M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_NEAR_REL", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolNearRel)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioTolRelGap")) 
        {
          double val = value;

          if (0.0 <= val) 
          {
            // Non-negative only, with no upper limit, so 5.0 is forwarded as readily as 0.01.
            M.Task_put_param("MSK_DPAR_MIO_TOL_REL_GAP", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioTolRelGap)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntTolDfeas")) 
        {
          double val = value;

          if (val <= 1.0) 
          {
            // Ceiling 1.0, inclusive, with no floor.
            M.Task_put_param("MSK_DPAR_INTPNT_TOL_DFEAS", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntTolDfeas)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioNearTolAbsGap")) 
        {
          double val = value;

          if (0.0 <= val) 
          {
            // Zero floor; -0.0 passes because it compares equal to 0.0.
            M.Task_put_param("MSK_DPAR_MIO_NEAR_TOL_ABS_GAP", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioNearTolAbsGap)");
          }
        }
        else if (Utils.Tools.Equals(name,"mioTolRelRelaxInt")) 
        {
          double val = value;

          if (0.0 <= val) 
          {
            // Unlike mioTolAbsRelaxInt, which has a 1e-09 floor, this name accepts 0.0.
            M.Task_put_param("MSK_DPAR_MIO_TOL_REL_RELAX_INT", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (mioTolRelRelaxInt)");
          }
        }
        else if (Utils.Tools.Equals(name,"intpntCoTolPfeas")) 
        {
          double val = value;

          // Last name the method accepts. The upper limit is 1.0 inclusive, like intpntCoTolDfeas
          // and intpntCoTolInfeas.
          if (val <= 1.0) 
          {
            M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_PFEAS", val);
          }
          else
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolPfeas)");
          }
        }
        else
        {
          // Reached when no literal above matched. The message does not include the name, so the
          // caller has to know which name it passed. Like every other throw here, it fires before
          // M is used.
          throw new ParameterError("Unknown parameter");
        }
      }
    } // end of Parameters class
  } // end of fusion namespace
} // end of evnerel namespace
