namespace evnerel
{
  namespace fusion
  {
    public partial class Parameters
    {

      /// <summary>
      /// Static entry point; M is the model that receives the setting. One call runs exactly one
      /// branch, so it makes at most one Task_put_param call. A call that throws before that store
      /// makes no change through this method. Because value is text for every name, one signature
      /// carries both numbers and keywords, and each branch does its own parsing and validation.
      /// </summary>
      static public void SetParameter(Model M, string name,
                                      string value)
      {

        // Names are tested in this fixed order and the first Tools.Equals match wins. A name that
        // matches nothing falls through to the final else and gets the "Unknown parameter" error.
        // Whether case or spacing matter depends only on Tools.Equals.
        if (evnerel.fusion.Utils.Tools.Equals(name, "simStabilityPriority"))
        {
          // This is the bounded-integer pattern: convert, check the range, store. The catch names
          // only ValueConversionError. A range failure raised inside the try still reaches the
          // caller as a ParameterError with the same text either way.
          try
          {
            // A ValueConversionError raised during conversion is caught below and reported as a
            // ParameterError. Text that is not a number never reaches the range check.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Only an upper limit is tested. For example, 100 is stored and 101 is rejected. -3
            // also passes, because no lower bound is checked here.
            if (100 >= value2)
            {
              // The key string and the converted int go to the model together; this store is the
              // branch's only side effect.
              M.Task_put_param("MSK_IPAR_SIM_STABILITY_PRIORITY", value2);
            }
            else
            {
              // Raised for well-formed text whose number is too large. The message matches the
              // conversion-failure message below, so a caller cannot tell the two causes apart
              // from the text.
              throw new ParameterError("Invalid value for parameter (simStabilityPriority)");
            }
          }
          catch (ValueConversionError)
          {
            // Turns the conversion error into a ParameterError, so callers handle a single
            // exception type for every rejection. The original exception is not passed to the new
            // one.
            throw new ParameterError("Invalid value for parameter (simStabilityPriority)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simPrimalPhaseoneMethod"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Inclusive upper limit of 10: "10" is stored, "11" throws, and "0" or any negative
            // number is accepted.
            if (10 >= value2)
            {
              M.Task_put_param("MSK_IPAR_SIM_PRIMAL_PHASEONE_METHOD", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simPrimalPhaseoneMethod)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simPrimalPhaseoneMethod)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioNodeOptimizer"))
        {
          // This is the keyword pattern. String_to_optimizertype_value looks the text up instead
          // of parsing it as a number, and the integer it returns is what gets stored. The same
          // lookup also serves mioRootOptimizer, biCleanOptimizer and optimizer, so these four
          // names accept the same words.
          int v = String_to_optimizertype_value(value);
          // A negative code is the only rejection signal tested. Zero and every positive code are
          // treated as valid and stored as they are.
          if (v < 0)
          {
            // No try/catch surrounds the lookup, so rejection here depends only on the returned
            // code being negative.
            throw new ParameterError("Invalid value for parameter (mioNodeOptimizer)");
          }
          else
          {
            // The model receives the code from the lookup, not the original text.
            M.Task_put_param("MSK_IPAR_MIO_NODE_OPTIMIZER", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveLevel"))
        {
          // Unbounded integer pattern: only conversion can fail in this branch.
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // No range check here: any integer that ToInt yields, negative or very large, is
            // stored as given.
            M.Task_put_param("MSK_IPAR_PRESOLVE_LEVEL", value2);
          }
          catch (ValueConversionError)
          {
            // The only error path for this name is text that cannot be converted.
            throw new ParameterError("Invalid value for parameter (presolveLevel)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logNonconvex"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Only a lower limit is tested: 0 and every positive value pass, and -1 is the first
            // rejected value.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_NONCONVEX", value2);
            }
            else
            {
              // Reached only for a parsed negative number such as -5.
              throw new ParameterError("Invalid value for parameter (logNonconvex)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logNonconvex)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMtUserCb"))
        {
          // Uses String_to_onoffkey_value, which many later branches also use, so all of them
          // accept exactly the same words.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            // An unrecognized word ends the call here, and the model keeps whatever it held
            // before.
            throw new ParameterError("Invalid value for parameter (mioMtUserCb)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_MT_USER_CB", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveUse"))
        {
          // The words are translated by String_to_presolvemode_value, which no other branch in
          // this method uses.
          int v = String_to_presolvemode_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (presolveUse)");
          }
          else
          {
            // Stores the non-negative code from the lookup.
            M.Task_put_param("MSK_IPAR_PRESOLVE_USE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioBranchPrioritiesUse"))
        {
          // Same keyword lookup and negative-means-invalid rule as mioMtUserCb, with a different
          // key string.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioBranchPrioritiesUse)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_BRANCH_PRIORITIES_USE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioCutLevelTree"))
        {
          try
          {
            // Any integer is accepted for mioCutLevelTree; for example, both "-1" and "7" are
            // stored unchanged.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_MIO_CUT_LEVEL_TREE", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioCutLevelTree)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logConcurrent"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Lower bound 0, inclusive: "0" is stored and "-2" throws the ParameterError below.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_CONCURRENT", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logConcurrent)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logConcurrent)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntOrderMethod"))
        {
          // Uses String_to_orderingtype_value, which only this branch uses.
          int v = String_to_orderingtype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (intpntOrderMethod)");
          }
          else
          {
            // The stored value is the ordering code, not the text of value.
            M.Task_put_param("MSK_IPAR_INTPNT_ORDER_METHOD", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logInfeasAna"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative rule again: any value from 0 upward is passed to the model.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_INFEAS_ANA", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logInfeasAna)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logInfeasAna)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simPrimalSelection"))
        {
          // String_to_simseltype_value is shared with simDualSelection, so both accept the same
          // words.
          int v = String_to_simseltype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simPrimalSelection)");
          }
          else
          {
            // Stored only after the lookup has produced a code of zero or more.
            M.Task_put_param("MSK_IPAR_SIM_PRIMAL_SELECTION", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simDualRestrictSelection"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Same inclusive ceiling of 100 as simStabilityPriority: 100 passes, 101 is rejected,
            // and negatives pass.
            if (100 >= value2)
            {
              M.Task_put_param("MSK_IPAR_SIM_DUAL_RESTRICT_SELECTION", value2);
            }
            else
            {
              // Reached only for a number above 100, never for text that fails to parse.
              throw new ParameterError("Invalid value for parameter (simDualRestrictSelection)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simDualRestrictSelection)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logMioFreq"))
        {
          try
          {
            // No bounds for logMioFreq: a negative or zero frequency is stored as given.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_LOG_MIO_FREQ", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logMioFreq)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioRootOptimizer"))
        {
          // Same optimizertype lookup as mioNodeOptimizer, so an accepted word yields the same
          // code under both names.
          int v = String_to_optimizertype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioRootOptimizer)");
          }
          else
          {
            // The code goes under the root-optimizer key; the node-optimizer key set above is not
            // touched.
            M.Task_put_param("MSK_IPAR_MIO_ROOT_OPTIMIZER", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveElimFill"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Lower bound of zero; for example "25" is stored and "-25" is refused.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_PRESOLVE_ELIM_FILL", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (presolveElimFill)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (presolveElimFill)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioLocalBranchNumber"))
        {
          try
          {
            // mioLocalBranchNumber has no range check; every convertible integer is stored.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_MIO_LOCAL_BRANCH_NUMBER", value2);
          }
          catch (ValueConversionError)
          {
            // A conversion failure is the only way this branch can throw.
            throw new ParameterError("Invalid value for parameter (mioLocalBranchNumber)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "warningLevel"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Zero is the smallest accepted warningLevel; there is no upper limit.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_WARNING_LEVEL", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (warningLevel)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (warningLevel)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logBiFreq"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Same non-negative rule as the other log settings; a value of 0 is accepted.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_BI_FREQ", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logBiFreq)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logBiFreq)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "concurrentPriorityDualSimplex"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // The bound allows 0, so a priority of zero is stored rather than rejected.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_CONCURRENT_PRIORITY_DUAL_SIMPLEX", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (concurrentPriorityDualSimplex)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (concurrentPriorityDualSimplex)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logPresolve"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative integers only; "-1" fails here and "0" is stored.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_PRESOLVE", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logPresolve)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logPresolve)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntOffColTrh"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Lower bound 0 with no ceiling, so very large values pass as long as ToInt accepts
            // them.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_INTPNT_OFF_COL_TRH", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntOffColTrh)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntOffColTrh)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMode"))
        {
          // Uses String_to_miomode_value, which only this branch uses; its codes go under a single
          // key.
          int v = String_to_miomode_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioMode)");
          }
          else
          {
            // A successful lookup is stored directly, with no extra range check on the code.
            M.Task_put_param("MSK_IPAR_MIO_MODE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logSim"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Values of 0 and above are accepted for logSim; below that is an error.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_SIM", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logSim)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logSim)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mtSpincount"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // The ceiling is 1000000000, inclusive: that value itself passes, 1000000001 throws,
            // and negative numbers pass because nothing tests the lower side.
            if (1000000000 >= value2)
            {
              M.Task_put_param("MSK_IPAR_MT_SPINCOUNT", value2);
            }
            else
            {
              // Raised only when the parsed count is above the ceiling.
              throw new ParameterError("Invalid value for parameter (mtSpincount)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mtSpincount)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simScalingMethod"))
        {
          // Lookup via String_to_scalingmethod_value; compare simScaling below, which uses a
          // different lookup, String_to_scalingtype_value.
          int v = String_to_scalingmethod_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simScalingMethod)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_SCALING_METHOD", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logSimFreq"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative check; "0" and "500" are stored and "-500" is rejected.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_SIM_FREQ", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logSimFreq)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logSimFreq)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveMaxNumReductions"))
        {
          try
          {
            // presolveMaxNumReductions has no limit here, so negative numbers are stored as well.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_PRESOLVE_MAX_NUM_REDUCTIONS", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (presolveMaxNumReductions)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logFactor"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Lower bound 0 inclusive, no upper bound.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_FACTOR", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logFactor)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logFactor)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "autoUpdateSolInfo"))
        {
          // Keyword branch using the shared on/off-key lookup; only the key string differs from
          // its siblings.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (autoUpdateSolInfo)");
          }
          else
          {
            // The code from the lookup is stored under the solution-info key.
            M.Task_put_param("MSK_IPAR_AUTO_UPDATE_SOL_INFO", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "timingLevel"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // timingLevel must be 0 or more; no maximum is enforced in this method.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_TIMING_LEVEL", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (timingLevel)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (timingLevel)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logOrder"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Same non-negative rule as logFactor and logPresolve.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_ORDER", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logOrder)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logOrder)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioCutLevelRoot"))
        {
          try
          {
            // mioCutLevelRoot accepts any integer, like its tree counterpart mioCutLevelTree
            // above.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_MIO_CUT_LEVEL_ROOT", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioCutLevelRoot)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "biIgnoreNumError"))
        {
          // Shared keyword lookup; a negative code rejects the word before anything is stored.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (biIgnoreNumError)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_BI_IGNORE_NUM_ERROR", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioNodeSelection"))
        {
          // String_to_mionodeseltype_value is used only by this branch.
          int v = String_to_mionodeseltype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioNodeSelection)");
          }
          else
          {
            // Stores the node-selection code once it is known to be zero or more.
            M.Task_put_param("MSK_IPAR_MIO_NODE_SELECTION", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntMaxNumRefinementSteps"))
        {
          try
          {
            // Any integer goes through; for example "0" and "-3" are both stored for
            // intpntMaxNumRefinementSteps.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_INTPNT_MAX_NUM_REFINEMENT_STEPS", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntMaxNumRefinementSteps)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logSimMinor"))
        {
          try
          {
            // Inclusive lower bound 0.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_SIM_MINOR", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logSimMinor)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logSimMinor)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simMaxIterations"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // simMaxIterations rejects negatives; 0 is accepted and stored as given.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_SIM_MAX_ITERATIONS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simMaxIterations)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simMaxIterations)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntMaxIterations"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Same non-negative check as simMaxIterations, under the interior-point key.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_INTPNT_MAX_ITERATIONS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntMaxIterations)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntMaxIterations)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "cacheLicense"))
        {
          // Shared on/off-key lookup; the accepted words are the same as for every other name that
          // uses it.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (cacheLicense)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_CACHE_LICENSE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logBi"))
        {
          try
          {
            // Lower bound 0; "3" passes and "-3" throws.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_BI", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logBi)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logBi)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntMaxNumCor"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Unlike the other integer branches, this one allows -1: "-1" and every larger value
            // are stored, and "-2" is the first rejected number.
            if (-1 <= value2)
            {
              M.Task_put_param("MSK_IPAR_INTPNT_MAX_NUM_COR", value2);
            }
            else
            {
              // Reached only for a parsed value of -2 or lower.
              throw new ParameterError("Invalid value for parameter (intpntMaxNumCor)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntMaxNumCor)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "licenseDebug"))
        {
          // Keyword branch; an unrecognized word throws before the model is touched.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (licenseDebug)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_LICENSE_DEBUG", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "licTrhExpiryWrn"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Lower bound 0 and no upper bound for licTrhExpiryWrn.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LIC_TRH_EXPIRY_WRN", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (licTrhExpiryWrn)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (licTrhExpiryWrn)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveEliminatorMaxNumTries"))
        {
          try
          {
            // No range check: every integer that ToInt returns is stored for this name.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_PRESOLVE_ELIMINATOR_MAX_NUM_TRIES", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (presolveEliminatorMaxNumTries)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "concurrentNumOptimizers"))
        {
          try
          {
            // 0 is allowed here, so a count of zero optimizers passes this method's check.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_CONCURRENT_NUM_OPTIMIZERS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (concurrentNumOptimizers)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (concurrentNumOptimizers)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simRefactorFreq"))
        {
          try
          {
            // Non-negative values only; "0" is stored and "-1" throws.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_SIM_REFACTOR_FREQ", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simRefactorFreq)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simRefactorFreq)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simDualSelection"))
        {
          // Same simseltype lookup as simPrimalSelection, so an accepted word maps to the same
          // code under either name.
          int v = String_to_simseltype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simDualSelection)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_DUAL_SELECTION", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simSolveForm"))
        {
          // String_to_solveform_value is shared with intpntSolveForm further down.
          int v = String_to_solveform_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simSolveForm)");
          }
          else
          {
            // The solve-form code is stored under the simplex key.
            M.Task_put_param("MSK_IPAR_SIM_SOLVE_FORM", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioOptimizerMode"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Upper limit 1, inclusive: "1", "0" and any negative value pass, and "2" is rejected.
            if (1 >= value2)
            {
              M.Task_put_param("MSK_IPAR_MIO_OPTIMIZER_MODE", value2);
            }
            else
            {
              // Thrown for values of 2 or more.
              throw new ParameterError("Invalid value for parameter (mioOptimizerMode)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioOptimizerMode)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logIntpnt"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative check with no upper limit.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_INTPNT", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logIntpnt)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logIntpnt)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logMio"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Same rule as logIntpnt: 0 and above are stored.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_MIO", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logMio)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logMio)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simHotstart"))
        {
          // Uses String_to_simhotstart_value; intpntHotstart below uses its own lookup,
          // String_to_intpnthotstart_value.
          int v = String_to_simhotstart_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simHotstart)");
          }
          else
          {
            // Stored once the hot-start word maps to a non-negative code.
            M.Task_put_param("MSK_IPAR_SIM_HOTSTART", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logParam"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // logParam accepts 0 and above.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_PARAM", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logParam)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logParam)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simExploitDupvec"))
        {
          // String_to_simdupvec_value is used only here.
          int v = String_to_simdupvec_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simExploitDupvec)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_EXPLOIT_DUPVEC", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioBranchDir"))
        {
          // String_to_branchdir_value is used only here; the word is stored as its code.
          int v = String_to_branchdir_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioBranchDir)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_BRANCH_DIR", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntFactorDebugLvl"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Lower bound 0; for example "2" is stored and "-2" raises the error below.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_INTPNT_FACTOR_DEBUG_LVL", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntFactorDebugLvl)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntFactorDebugLvl)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "licensePauseTime"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Ceiling of 1000000, inclusive. No lower bound is tested, so 0 and negative numbers
            // are stored.
            if (1000000 >= value2)
            {
              M.Task_put_param("MSK_IPAR_LICENSE_PAUSE_TIME", value2);
            }
            else
            {
              // Raised when the parsed value exceeds 1000000, for example 1000001.
              throw new ParameterError("Invalid value for parameter (licensePauseTime)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (licensePauseTime)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioPresolveAggregate"))
        {
          // Shared on/off-key lookup; a negative code stops the call here.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioPresolveAggregate)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_PRESOLVE_AGGREGATE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "biMaxIterations"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // biMaxIterations must be 0 or more.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_BI_MAX_ITERATIONS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (biMaxIterations)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (biMaxIterations)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simHotstartLu"))
        {
          // Same keyword handling as simSaveLu and the other on/off-key names.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simHotstartLu)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_HOTSTART_LU", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveLindepRelWorkTrh"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative integers only; no upper bound.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_PRESOLVE_LINDEP_REL_WORK_TRH", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (presolveLindepRelWorkTrh)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (presolveLindepRelWorkTrh)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logFeasRepair"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Lower bound 0, inclusive.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_FEAS_REPAIR", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logFeasRepair)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logFeasRepair)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveLindepUse"))
        {
          // Shared on/off-key lookup; the result is stored under the lindep-use key.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (presolveLindepUse)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_PRESOLVE_LINDEP_USE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntHotstart"))
        {
          // String_to_intpnthotstart_value is separate from the simplex hot-start lookup, so the
          // two names may accept different words.
          int v = String_to_intpnthotstart_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (intpntHotstart)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_INTPNT_HOTSTART", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioContSol"))
        {
          // String_to_miocontsoltype_value is used only by this branch.
          int v = String_to_miocontsoltype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioContSol)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_CONT_SOL", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntStartingPoint"))
        {
          // String_to_startpointtype_value is used only by this branch.
          int v = String_to_startpointtype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (intpntStartingPoint)");
          }
          else
          {
            // Stores the starting-point code after the negative check.
            M.Task_put_param("MSK_IPAR_INTPNT_STARTING_POINT", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simMaxNumSetbacks"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // 0 and above are accepted; a negative setback count is refused.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_SIM_MAX_NUM_SETBACKS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simMaxNumSetbacks)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simMaxNumSetbacks)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "concurrentPriorityPrimalSimplex"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Zero is a valid priority here, as in the other concurrent-priority branches.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_CONCURRENT_PRIORITY_PRIMAL_SIMPLEX", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (concurrentPriorityPrimalSimplex)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (concurrentPriorityPrimalSimplex)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logSimNetworkFreq"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative check; "0" passes.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_SIM_NETWORK_FREQ", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logSimNetworkFreq)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logSimNetworkFreq)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntDiffStep"))
        {
          // Shared on/off-key lookup under the diff-step key.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (intpntDiffStep)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_INTPNT_DIFF_STEP", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simScaling"))
        {
          // String_to_scalingtype_value is shared with intpntScaling, not with simScalingMethod
          // above.
          int v = String_to_scalingtype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simScaling)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_SCALING", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "biIgnoreMaxIter"))
        {
          // Shared on/off-key lookup; an unmatched word means a negative code and a
          // ParameterError.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (biIgnoreMaxIter)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_BI_IGNORE_MAX_ITER", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveLindepAbsWorkTrh"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative rule, matching presolveLindepRelWorkTrh.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_PRESOLVE_LINDEP_ABS_WORK_TRH", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (presolveLindepAbsWorkTrh)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (presolveLindepAbsWorkTrh)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntSolveForm"))
        {
          // Same solveform lookup as simSolveForm, so the same words are accepted; only the key
          // string differs.
          int v = String_to_solveform_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (intpntSolveForm)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_INTPNT_SOLVE_FORM", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simBasisFactorUse"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simBasisFactorUse)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_BASIS_FACTOR_USE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntRegularizationUse"))
        {
          // Shared on/off-key lookup; a code of zero or more is stored unchanged.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (intpntRegularizationUse)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_INTPNT_REGULARIZATION_USE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "biCleanOptimizer"))
        {
          // Same optimizertype lookup as the mio optimizer names and optimizer itself.
          int v = String_to_optimizertype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (biCleanOptimizer)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_BI_CLEAN_OPTIMIZER", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioPresolveProbing"))
        {
          // Shared on/off-key lookup under the probing key.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioPresolveProbing)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_PRESOLVE_PROBING", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "licenseAllowOveruse"))
        {
          // Shared on/off-key lookup; rejection depends only on the sign of the code.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (licenseAllowOveruse)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_LICENSE_ALLOW_OVERUSE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "infeasPreferPrimal"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (infeasPreferPrimal)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_INFEAS_PREFER_PRIMAL", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logStorage"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Lower bound 0; logStorage has no ceiling here.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_STORAGE", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logStorage)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logStorage)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioPresolveUse"))
        {
          // Shared on/off-key lookup; this key is separate from presolveUse, which uses the
          // presolvemode lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioPresolveUse)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_PRESOLVE_USE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntBasis"))
        {
          // String_to_basindtype_value is used only by this branch.
          int v = String_to_basindtype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (intpntBasis)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_INTPNT_BASIS", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logCutSecondOpt"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative integer check.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_CUT_SECOND_OPT", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logCutSecondOpt)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logCutSecondOpt)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMaxNumSolutions"))
        {
          try
          {
            // mioMaxNumSolutions is not range-checked, so "-1" is stored as readily as "10".
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_SOLUTIONS", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioMaxNumSolutions)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "licenseWait"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (licenseWait)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_LICENSE_WAIT", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "concurrentPriorityFreeSimplex"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Zero or more, like the dual and primal simplex priority branches.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_CONCURRENT_PRIORITY_FREE_SIMPLEX", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (concurrentPriorityFreeSimplex)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (concurrentPriorityFreeSimplex)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logFile"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // logFile must be 0 or above.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_FILE", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logFile)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logFile)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "concurrentPriorityIntpnt"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative priority check for the interior-point entry.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_CONCURRENT_PRIORITY_INTPNT", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (concurrentPriorityIntpnt)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (concurrentPriorityIntpnt)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simNonSingular"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simNonSingular)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_NON_SINGULAR", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simDegen"))
        {
          // String_to_simdegen_value is used only by this branch.
          int v = String_to_simdegen_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simDegen)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_DEGEN", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveEliminatorUse"))
        {
          // Shared on/off-key lookup; compare presolveEliminatorMaxNumTries, which takes a number.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (presolveEliminatorUse)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_PRESOLVE_ELIMINATOR_USE", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "allocAddQnz"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Lower bound 0 inclusive; for example "0" and "1000" pass and "-1" throws.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_ALLOC_ADD_QNZ", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (allocAddQnz)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (allocAddQnz)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioHotstart"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioHotstart)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_HOTSTART", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logOptimizer"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // logOptimizer accepts 0 and above.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_OPTIMIZER", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logOptimizer)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logOptimizer)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMaxNumBranches"))
        {
          try
          {
            // mioMaxNumBranches has no range check; negative numbers are stored.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_BRANCHES", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioMaxNumBranches)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simPrimalCrash"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative check; no maximum.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_SIM_PRIMAL_CRASH", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simPrimalCrash)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simPrimalCrash)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioConstructSol"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioConstructSol)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_CONSTRUCT_SOL", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "autoSortABeforeOpt"))
        {
          // Shared on/off-key lookup under the sort key.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (autoSortABeforeOpt)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_AUTO_SORT_A_BEFORE_OPT", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioStrongBranch"))
        {
          try
          {
            // Any convertible integer is stored for mioStrongBranch.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_MIO_STRONG_BRANCH", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioStrongBranch)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simDualPhaseoneMethod"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Ceiling 10 inclusive, the same as simPrimalPhaseoneMethod: "10" passes and "11"
            // fails.
            if (10 >= value2)
            {
              M.Task_put_param("MSK_IPAR_SIM_DUAL_PHASEONE_METHOD", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simDualPhaseoneMethod)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simDualPhaseoneMethod)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simInteger"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Also capped at 10 inclusive with no floor, so "-4" passes.
            if (10 >= value2)
            {
              M.Task_put_param("MSK_IPAR_SIM_INTEGER", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simInteger)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simInteger)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioUseMultithreadedOptimizer"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioUseMultithreadedOptimizer)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_USE_MULTITHREADED_OPTIMIZER", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simPrimalRestrictSelection"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Ceiling 100 inclusive, matching simDualRestrictSelection; negatives are not
            // rejected.
            if (100 >= value2)
            {
              M.Task_put_param("MSK_IPAR_SIM_PRIMAL_RESTRICT_SELECTION", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simPrimalRestrictSelection)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simPrimalRestrictSelection)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "optimizer"))
        {
          // Same optimizertype lookup as mioNodeOptimizer; here the code goes under the general
          // optimizer key.
          int v = String_to_optimizertype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (optimizer)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_OPTIMIZER", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "maxNumWarnings"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // maxNumWarnings must be 0 or more.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_MAX_NUM_WARNINGS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (maxNumWarnings)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (maxNumWarnings)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "licenseSuppressExpireWrns"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (licenseSuppressExpireWrns)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_LICENSE_SUPPRESS_EXPIRE_WRNS", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logExpand"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative check.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_EXPAND", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logExpand)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logExpand)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioFeaspumpLevel"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Upper limit 3 inclusive: "3" passes, "4" throws, and any negative number passes.
            if (3 >= value2)
            {
              M.Task_put_param("MSK_IPAR_MIO_FEASPUMP_LEVEL", value2);
            }
            else
            {
              // Raised only when the parsed level is 4 or higher.
              throw new ParameterError("Invalid value for parameter (mioFeaspumpLevel)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioFeaspumpLevel)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logResponse"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative check for logResponse.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_RESPONSE", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logResponse)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logResponse)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "log"))
        {
          // "log" is also a prefix of many other names, but Tools.Equals is called on the whole
          // string, so this branch is reached only if none of the earlier tests matched.
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // 0 and above pass; -1 is rejected.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (log)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (log)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simSwitchOptimizer"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simSwitchOptimizer)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_SWITCH_OPTIMIZER", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "numThreads"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // numThreads accepts 0, and there is no upper limit in this method.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_NUM_THREADS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (numThreads)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (numThreads)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logCheckConvexity"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative check.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_CHECK_CONVEXITY", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logCheckConvexity)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logCheckConvexity)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simDualCrash"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Lower bound 0, as for simPrimalCrash.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_SIM_DUAL_CRASH", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simDualCrash)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simDualCrash)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "logHead"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Non-negative check for logHead.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_LOG_HEAD", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (logHead)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (logHead)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simReformulation"))
        {
          // String_to_simreform_value is used only by this branch.
          int v = String_to_simreform_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simReformulation)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_REFORMULATION", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simSaveLu"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (simSaveLu)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SIM_SAVE_LU", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntFactorMethod"))
        {
          try
          {
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            // Takes a plain integer, not a keyword lookup, and requires it to be 0 or more.
            if (0 <= value2)
            {
              M.Task_put_param("MSK_IPAR_INTPNT_FACTOR_METHOD", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntFactorMethod)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntFactorMethod)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMaxNumRelaxs"))
        {
          try
          {
            // mioMaxNumRelaxs is not bounded here.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_MIO_MAX_NUM_RELAXS", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioMaxNumRelaxs)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "solFilterKeepBasic"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (solFilterKeepBasic)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_SOL_FILTER_KEEP_BASIC", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioHeuristicLevel"))
        {
          try
          {
            // Any integer is stored for mioHeuristicLevel.
            int value2 = (int)evnerel.fusion.Utils.Tools.ToInt(value);
            M.Task_put_param("MSK_IPAR_MIO_HEURISTIC_LEVEL", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioHeuristicLevel)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioKeepBasis"))
        {
          // Shared on/off-key lookup.
          int v = String_to_onoffkey_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (mioKeepBasis)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_MIO_KEEP_BASIS", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntScaling"))
        {
          // Same scalingtype lookup as simScaling; the code goes under the interior-point key.
          int v = String_to_scalingtype_value(value);
          if (v < 0)
          {
            throw new ParameterError("Invalid value for parameter (intpntScaling)");
          }
          else
          {
            M.Task_put_param("MSK_IPAR_INTPNT_SCALING", v);
          }

        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "lowerObjCutFiniteTrh"))
        {
          try
          {
            // value2 is a double here, so Task_put_param receives a double for every key in this
            // group.
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            M.Task_put_param("MSK_DPAR_LOWER_OBJ_CUT_FINITE_TRH", value2);
          }
          catch (ValueConversionError)
          {
            // The only error path for this name is failed conversion.
            throw new ParameterError("Invalid value for parameter (lowerObjCutFiniteTrh)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMaxTime"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // mioMaxTime is not range-checked; a negative time is stored as given.
            M.Task_put_param("MSK_DPAR_MIO_MAX_TIME", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioMaxTime)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "basisTolS"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Inclusive floor of 1e-9: text that converts to exactly 1e-9 passes, while 0.0 and
            // 1e-10 throw. No ceiling applies.
            if (1e-9 <= value2)
            {
              M.Task_put_param("MSK_DPAR_BASIS_TOL_S", value2);
            }
            else
            {
              // Raised for any converted value below 1e-9, including 0 and negatives.
              throw new ParameterError("Invalid value for parameter (basisTolS)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (basisTolS)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveTolS"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 0.0 inclusive; a tolerance of exactly zero is accepted.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_S", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (presolveTolS)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (presolveTolS)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "upperObjCut"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // upperObjCut is stored without any bound check.
            M.Task_put_param("MSK_DPAR_UPPER_OBJ_CUT", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (upperObjCut)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolDfeas"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 1.0 inclusive: 1.0 and 0.5 pass, 1.01 throws, and 0.0 or negative values
            // pass because nothing tests the lower side.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_DFEAS", value2);
            }
            else
            {
              // Thrown only when the converted number is greater than 1.0.
              throw new ParameterError("Invalid value for parameter (intpntCoTolDfeas)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolDfeas)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolAbsGap"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Non-negative double: 0.0 and above pass, and -0.1 is rejected.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_TOL_ABS_GAP", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioTolAbsGap)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioTolAbsGap)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "upperObjCutFiniteTrh"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // No bounds for upperObjCutFiniteTrh.
            M.Task_put_param("MSK_DPAR_UPPER_OBJ_CUT_FINITE_TRH", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (upperObjCutFiniteTrh)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolAbsRelaxInt"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor of 1e-9, the same as basisTolS: 1e-9 is the smallest accepted value.
            if (1e-9 <= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_TOL_ABS_RELAX_INT", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioTolAbsRelaxInt)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioTolAbsRelaxInt)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "anaSolInfeasTol"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Non-negative double check.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_ANA_SOL_INFEAS_TOL", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (anaSolInfeasTol)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (anaSolInfeasTol)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simplexAbsTolPiv"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 1e-12 inclusive: 1e-12 passes and 1e-13 throws.
            if (1e-12 <= value2)
            {
              M.Task_put_param("MSK_DPAR_SIMPLEX_ABS_TOL_PIV", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simplexAbsTolPiv)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simplexAbsTolPiv)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolRelDualBoundImprovement"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 1.0 inclusive with no floor.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_TOL_REL_DUAL_BOUND_IMPROVEMENT", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioTolRelDualBoundImprovement)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioTolRelDualBoundImprovement)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioHeuristicTime"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // mioHeuristicTime accepts any double.
            M.Task_put_param("MSK_DPAR_MIO_HEURISTIC_TIME", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioHeuristicTime)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveTolX"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Non-negative double; 0.0 passes.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_X", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (presolveTolX)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (presolveTolX)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioNearTolRelGap"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 0.0, as for mioTolAbsGap.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_NEAR_TOL_REL_GAP", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioNearTolRelGap)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioNearTolRelGap)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveTolRelLindep"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Non-negative check.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_REL_LINDEP", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (presolveTolRelLindep)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (presolveTolRelLindep)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolDsafe"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 0.0001 inclusive: 0.0001 passes and 0.00009 throws; there is no upper limit.
            if (0.0001 <= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_DSAFE", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntTolDsafe)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntTolDsafe)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolInfeas"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 1.0 inclusive; values at or below it, negatives included, are stored.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_INFEAS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntTolInfeas)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntTolInfeas)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "optimizerMaxTime"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // optimizerMaxTime has no bound check, so any convertible double is stored.
            M.Task_put_param("MSK_DPAR_OPTIMIZER_MAX_TIME", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (optimizerMaxTime)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolFeas"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Non-negative double.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_TOL_FEAS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioTolFeas)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioTolFeas)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioRelAddCutLimited"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 2.0 inclusive: 2.0 passes, 2.5 is rejected, and there is no floor.
            if (2.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_REL_ADD_CUT_LIMITED", value2);
            }
            else
            {
              // Raised only for converted values above 2.0.
              throw new ParameterError("Invalid value for parameter (mioRelAddCutLimited)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioRelAddCutLimited)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolMuRed"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 1.0 inclusive.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_MU_RED", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntTolMuRed)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntTolMuRed)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolMuRed"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Same ceiling of 1.0 as intpntTolMuRed, under the conic-group key.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_MU_RED", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntCoTolMuRed)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolMuRed)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolRelGap"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 1.0 inclusive with no floor.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_REL_GAP", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntCoTolRelGap)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolRelGap)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "lowerObjCut"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // lowerObjCut is stored without any bounds, like upperObjCut.
            M.Task_put_param("MSK_DPAR_LOWER_OBJ_CUT", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (lowerObjCut)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioDisableTermTime"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // No bounds for mioDisableTermTime.
            M.Task_put_param("MSK_DPAR_MIO_DISABLE_TERM_TIME", value2);
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioDisableTermTime)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolRelStep"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 0.999999 inclusive: 0.999999 passes and 1.0 is rejected; values below it,
            // negatives included, pass.
            if (0.999999 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_REL_STEP", value2);
            }
            else
            {
              // Thrown for any value greater than 0.999999.
              throw new ParameterError("Invalid value for parameter (intpntTolRelStep)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntTolRelStep)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolX"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Non-negative double.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_TOL_X", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioTolX)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioTolX)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "simLuTolRelPiv"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Same ceiling of 0.999999 as intpntTolRelStep.
            if (0.999999 >= value2)
            {
              M.Task_put_param("MSK_DPAR_SIM_LU_TOL_REL_PIV", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (simLuTolRelPiv)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (simLuTolRelPiv)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolStepSize"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 1.0 inclusive.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_STEP_SIZE", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntTolStepSize)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntTolStepSize)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolPfeas"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 1.0 inclusive, like intpntTolDfeas.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_PFEAS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntTolPfeas)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntTolPfeas)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "basisRelTolS"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 0.0 inclusive, unlike basisTolS, whose floor is 1e-9.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_BASIS_REL_TOL_S", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (basisRelTolS)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (basisRelTolS)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveTolAbsLindep"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Non-negative double.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_ABS_LINDEP", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (presolveTolAbsLindep)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (presolveTolAbsLindep)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolInfeas"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 1.0 inclusive.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_INFEAS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntCoTolInfeas)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolInfeas)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioRelGapConst"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 1e-15 inclusive: 1e-15 passes and 0.0 throws.
            if (1e-15 <= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_REL_GAP_CONST", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioRelGapConst)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioRelGapConst)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "presolveTolAij"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 1e-15, the same as mioRelGapConst.
            if (1e-15 <= value2)
            {
              M.Task_put_param("MSK_DPAR_PRESOLVE_TOL_AIJ", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (presolveTolAij)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (presolveTolAij)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioMaxTimeAprxOpt"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Non-negative double; 0.0 passes.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_MAX_TIME_APRX_OPT", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioMaxTimeAprxOpt)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioMaxTimeAprxOpt)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolPath"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 0.9999 inclusive: 0.9999 passes and 0.99999 throws.
            if (0.9999 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_PATH", value2);
            }
            else
            {
              // Raised for any value greater than 0.9999.
              throw new ParameterError("Invalid value for parameter (intpntTolPath)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntTolPath)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "basisTolX"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 1e-9 inclusive, matching basisTolS.
            if (1e-9 <= value2)
            {
              M.Task_put_param("MSK_DPAR_BASIS_TOL_X", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (basisTolX)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (basisTolX)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolRelGap"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 1e-14 inclusive: 1e-14 passes and 1e-15 throws.
            if (1e-14 <= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_REL_GAP", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntTolRelGap)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntTolRelGap)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolPsafe"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 0.0001 inclusive, matching intpntTolDsafe.
            if (0.0001 <= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_PSAFE", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntTolPsafe)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntTolPsafe)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolNearRel"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // This is a floor, not a ceiling: 1.0 and larger values pass, and 0.5 is rejected.
            if (1.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_NEAR_REL", value2);
            }
            else
            {
              // Thrown for any converted value below 1.0.
              throw new ParameterError("Invalid value for parameter (intpntCoTolNearRel)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolNearRel)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolRelGap"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Non-negative double.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_TOL_REL_GAP", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioTolRelGap)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioTolRelGap)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntTolDfeas"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 1.0 inclusive.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_TOL_DFEAS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntTolDfeas)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntTolDfeas)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioNearTolAbsGap"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Floor 0.0, matching mioTolAbsGap.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_NEAR_TOL_ABS_GAP", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioNearTolAbsGap)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioNearTolAbsGap)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "mioTolRelRelaxInt"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Non-negative double.
            if (0.0 <= value2)
            {
              M.Task_put_param("MSK_DPAR_MIO_TOL_REL_RELAX_INT", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (mioTolRelRelaxInt)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (mioTolRelRelaxInt)");
          }
        }
        else if (evnerel.fusion.Utils.Tools.Equals(name, "intpntCoTolPfeas"))
        {
          try
          {
            double value2 = (double)evnerel.fusion.Utils.Tools.ToDouble(value);
            // Ceiling 1.0 inclusive, the last of the conic-group tolerances.
            if (1.0 >= value2)
            {
              M.Task_put_param("MSK_DPAR_INTPNT_CO_TOL_PFEAS", value2);
            }
            else
            {
              throw new ParameterError("Invalid value for parameter (intpntCoTolPfeas)");
            }
          }
          catch (ValueConversionError)
          {
            throw new ParameterError("Invalid value for parameter (intpntCoTolPfeas)");
          }
        }
        else
        {
          // Reached when the name matched none of the branches above. This message does not
          // include the name, unlike the per-name messages.
          throw new ParameterError("Unknown parameter");
        }
      }
    }
  }
}
