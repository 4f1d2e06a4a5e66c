using System;

namespace evnerel.fusion {
    /// <summary>
    /// Maps option names to the integer codes of the solver's enums, one private lookup per enum.
    /// Every lookup returns -1 when no name matches, so callers must test for -1 before passing the
    /// result on. An enum member whose integer value is -1 would be indistinguishable from "not
    /// found".
    /// </summary>
    public class Parameters {
        /// <summary>
        /// Checks the names one by one and returns on the first match. Because the names within one
        /// method are distinct, the order of the checks never changes the result, only how many
        /// comparisons a name costs. For example, "dual" costs two comparisons and returns
        /// (int)solveform.dual.
        /// </summary>
        private static int String_to_solveform_value(string v) {
            if (evnerel.fusion.Utils.Tools.Equals(v, "primal"))
            {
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
            // Falls through for any name not listed above. The result is -1, not a solveform
            // member, so casting it back to solveform without a check yields an undefined enum
            // value.
            return -1;
        }
        /// <summary>
        /// "var" and "con" also appear in String_to_accmode_value, where they map to accmode
        /// members. The method that is called, not the string, decides which enum the code belongs
        /// to. Numerically equal results from the two methods are not interchangeable.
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
            // Unmatched names, including "cone" passed to the accmode lookup, end here with -1.
            return -1;
        }
        /// <summary>
        /// Accepts only "var" and "con". "cone" is a problemitem name and gives -1 here.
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
            return -1;
        }
        /// <summary>
        /// The names are compared as written, in mixed case ("optimalPartition"). Adding a member
        /// means adding one more branch that returns its cast value. Each name must appear only
        /// once per method, or the later branch can never be reached.
        /// </summary>
        private static int String_to_sensitivitytype_value(string v) {
            if (evnerel.fusion.Utils.Tools.Equals(v, "optimalPartition"))
            {
                return (int)evnerel.sensitivitytype.optimalPartition;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "basis"))
            {
                return (int)evnerel.sensitivitytype.basis;
            }
            return -1;
        }
        /// <summary>
        /// "primal" and "dual" are also accepted by String_to_solveform_value. Here they yield
        /// intpnthotstart codes, which belong to a different enum. "primalDual" is a separate name,
        /// not a combination of the two other branches.
        /// </summary>
        private static int String_to_intpnthotstart_value(string v) {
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
                return (int)evnerel.intpnthotstart.primalDual;
            }
            return -1;
        }
        /// <summary>
        /// Lookup for string-valued parameters. It returns the parameter's identifier, not its
        /// value; the string value itself is set elsewhere with this code. Unlisted names,
        /// including integer parameter names such as "numThreads", give -1.
        /// </summary>
        private static int String_to_sparam_value(string v) {
            if (evnerel.fusion.Utils.Tools.Equals(v, "paramCommentSign"))
            {
                return (int)evnerel.sparam.paramCommentSign;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioDebugString"))
            {
                return (int)evnerel.sparam.mioDebugString;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "feasrepairNamePrefix"))
            {
                return (int)evnerel.sparam.feasrepairNamePrefix;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "basSolFileName"))
            {
                return (int)evnerel.sparam.basSolFileName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsObjName"))
            {
                return (int)evnerel.sparam.readMpsObjName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "feasrepairNameWsumviol"))
            {
                return (int)evnerel.sparam.feasrepairNameWsumviol;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "feasrepairNameSeparator"))
            {
                return (int)evnerel.sparam.feasrepairNameSeparator;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "paramWriteFileName"))
            {
                return (int)evnerel.sparam.paramWriteFileName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intSolFileName"))
            {
                return (int)evnerel.sparam.intSolFileName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsRhsName"))
            {
                return (int)evnerel.sparam.readMpsRhsName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "statFileName"))
            {
                return (int)evnerel.sparam.statFileName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeLpGenVarName"))
            {
                return (int)evnerel.sparam.writeLpGenVarName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "dataFileName"))
            {
                return (int)evnerel.sparam.dataFileName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsRanName"))
            {
                return (int)evnerel.sparam.readMpsRanName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterXcLow"))
            {
                return (int)evnerel.sparam.solFilterXcLow;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterXcUpr"))
            {
                return (int)evnerel.sparam.solFilterXcUpr;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsBouName"))
            {
                return (int)evnerel.sparam.readMpsBouName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterXxUpr"))
            {
                return (int)evnerel.sparam.solFilterXxUpr;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "statName"))
            {
                return (int)evnerel.sparam.statName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "paramReadFileName"))
            {
                return (int)evnerel.sparam.paramReadFileName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "itrSolFileName"))
            {
                return (int)evnerel.sparam.itrSolFileName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sensitivityFileName"))
            {
                return (int)evnerel.sparam.sensitivityFileName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "debugFileName"))
            {
                return (int)evnerel.sparam.debugFileName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "statKey"))
            {
                return (int)evnerel.sparam.statKey;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sensitivityResFileName"))
            {
                return (int)evnerel.sparam.sensitivityResFileName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterXxLow"))
            {
                return (int)evnerel.sparam.solFilterXxLow;
            }
            // No match among the string parameters gives -1, so a caller can tell that a name
            // belongs to another parameter kind.
            return -1;
        }
        /// <summary>
        /// Lookup for integer-valued parameters, the longest chain in the class. A name near the
        /// end, such as "intpntScaling", passes every earlier comparison before it matches, so
        /// lookup cost grows with position. Names are unique within the method, so moving a branch
        /// changes only that cost.
        /// </summary>
        private static int String_to_iparam_value(string v) {
            if (evnerel.fusion.Utils.Tools.Equals(v, "simStabilityPriority"))
            {
                return (int)evnerel.iparam.simStabilityPriority;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simPrimalPhaseoneMethod"))
            {
                return (int)evnerel.iparam.simPrimalPhaseoneMethod;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "infeasReportAuto"))
            {
                return (int)evnerel.iparam.infeasReportAuto;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioNodeOptimizer"))
            {
                return (int)evnerel.iparam.mioNodeOptimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIgnoreIncompatiblePsdItems"))
            {
                return (int)evnerel.iparam.writeIgnoreIncompatiblePsdItems;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveLevel"))
            {
                return (int)evnerel.iparam.presolveLevel;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logNonconvex"))
            {
                return (int)evnerel.iparam.logNonconvex;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioMtUserCb"))
            {
                return (int)evnerel.iparam.mioMtUserCb;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveUse"))
            {
                return (int)evnerel.iparam.presolveUse;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSensitivityOpt"))
            {
                return (int)evnerel.iparam.logSensitivityOpt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteSolItg"))
            {
                return (int)evnerel.iparam.opfWriteSolItg;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeBasHead"))
            {
                return (int)evnerel.iparam.writeBasHead;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioBranchPrioritiesUse"))
            {
                return (int)evnerel.iparam.mioBranchPrioritiesUse;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioCutLevelTree"))
            {
                return (int)evnerel.iparam.mioCutLevelTree;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "feasrepairOptimize"))
            {
                return (int)evnerel.iparam.feasrepairOptimize;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsRelax"))
            {
                return (int)evnerel.iparam.readMpsRelax;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteParameters"))
            {
                return (int)evnerel.iparam.opfWriteParameters;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readCon"))
            {
                return (int)evnerel.iparam.readCon;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIntVariables"))
            {
                return (int)evnerel.iparam.writeIntVariables;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logConcurrent"))
            {
                return (int)evnerel.iparam.logConcurrent;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntOrderMethod"))
            {
                return (int)evnerel.iparam.intpntOrderMethod;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteSolItr"))
            {
                return (int)evnerel.iparam.opfWriteSolItr;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSensitivity"))
            {
                return (int)evnerel.iparam.logSensitivity;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readQnz"))
            {
                return (int)evnerel.iparam.readQnz;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logInfeasAna"))
            {
                return (int)evnerel.iparam.logInfeasAna;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simPrimalSelection"))
            {
                return (int)evnerel.iparam.simPrimalSelection;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIntConstraints"))
            {
                return (int)evnerel.iparam.writeIntConstraints;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sensitivityType"))
            {
                return (int)evnerel.iparam.sensitivityType;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simDualRestrictSelection"))
            {
                return (int)evnerel.iparam.simDualRestrictSelection;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logMioFreq"))
            {
                return (int)evnerel.iparam.logMioFreq;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteSolBas"))
            {
                return (int)evnerel.iparam.opfWriteSolBas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioRootOptimizer"))
            {
                return (int)evnerel.iparam.mioRootOptimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeFreeCon"))
            {
                return (int)evnerel.iparam.writeFreeCon;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveElimFill"))
            {
                return (int)evnerel.iparam.presolveElimFill;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nonconvexMaxIterations"))
            {
                return (int)evnerel.iparam.nonconvexMaxIterations;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioLocalBranchNumber"))
            {
                return (int)evnerel.iparam.mioLocalBranchNumber;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeGenericNames"))
            {
                return (int)evnerel.iparam.writeGenericNames;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "warningLevel"))
            {
                return (int)evnerel.iparam.warningLevel;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logBiFreq"))
            {
                return (int)evnerel.iparam.logBiFreq;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "concurrentPriorityDualSimplex"))
            {
                return (int)evnerel.iparam.concurrentPriorityDualSimplex;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logPresolve"))
            {
                return (int)evnerel.iparam.logPresolve;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeLpStrictFormat"))
            {
                return (int)evnerel.iparam.writeLpStrictFormat;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeSolConstraints"))
            {
                return (int)evnerel.iparam.writeSolConstraints;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntOffColTrh"))
            {
                return (int)evnerel.iparam.intpntOffColTrh;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readAnz"))
            {
                return (int)evnerel.iparam.readAnz;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioMode"))
            {
                return (int)evnerel.iparam.mioMode;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "primalRepairOptimizer"))
            {
                return (int)evnerel.iparam.primalRepairOptimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readLpDropNewVarsInBou"))
            {
                return (int)evnerel.iparam.readLpDropNewVarsInBou;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSim"))
            {
                return (int)evnerel.iparam.logSim;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mtSpincount"))
            {
                return (int)evnerel.iparam.mtSpincount;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solutionCallback"))
            {
                return (int)evnerel.iparam.solutionCallback;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simScalingMethod"))
            {
                return (int)evnerel.iparam.simScalingMethod;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSimFreq"))
            {
                return (int)evnerel.iparam.logSimFreq;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveMaxNumReductions"))
            {
                return (int)evnerel.iparam.presolveMaxNumReductions;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeLpQuotedNames"))
            {
                return (int)evnerel.iparam.writeLpQuotedNames;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logFactor"))
            {
                return (int)evnerel.iparam.logFactor;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "autoUpdateSolInfo"))
            {
                return (int)evnerel.iparam.autoUpdateSolInfo;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsWidth"))
            {
                return (int)evnerel.iparam.readMpsWidth;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "timingLevel"))
            {
                return (int)evnerel.iparam.timingLevel;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logOrder"))
            {
                return (int)evnerel.iparam.logOrder;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioCutLevelRoot"))
            {
                return (int)evnerel.iparam.mioCutLevelRoot;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "paramReadIgnError"))
            {
                return (int)evnerel.iparam.paramReadIgnError;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "basisSolveUsePlusOne"))
            {
                return (int)evnerel.iparam.basisSolveUsePlusOne;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "biIgnoreNumError"))
            {
                return (int)evnerel.iparam.biIgnoreNumError;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioNodeSelection"))
            {
                return (int)evnerel.iparam.mioNodeSelection;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "anaSolPrintViolated"))
            {
                return (int)evnerel.iparam.anaSolPrintViolated;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solReadWidth"))
            {
                return (int)evnerel.iparam.solReadWidth;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntMaxNumRefinementSteps"))
            {
                return (int)evnerel.iparam.intpntMaxNumRefinementSteps;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSimMinor"))
            {
                return (int)evnerel.iparam.logSimMinor;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simMaxIterations"))
            {
                return (int)evnerel.iparam.simMaxIterations;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntMaxIterations"))
            {
                return (int)evnerel.iparam.intpntMaxIterations;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "cacheLicense"))
            {
                return (int)evnerel.iparam.cacheLicense;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logBi"))
            {
                return (int)evnerel.iparam.logBi;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntMaxNumCor"))
            {
                return (int)evnerel.iparam.intpntMaxNumCor;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeLpLineWidth"))
            {
                return (int)evnerel.iparam.writeLpLineWidth;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "compressStatfile"))
            {
                return (int)evnerel.iparam.compressStatfile;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solReadNameWidth"))
            {
                return (int)evnerel.iparam.solReadNameWidth;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licenseDebug"))
            {
                return (int)evnerel.iparam.licenseDebug;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licTrhExpiryWrn"))
            {
                return (int)evnerel.iparam.licTrhExpiryWrn;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "anaSolBasis"))
            {
                return (int)evnerel.iparam.anaSolBasis;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveEliminatorMaxNumTries"))
            {
                return (int)evnerel.iparam.presolveEliminatorMaxNumTries;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeGenericNamesIo"))
            {
                return (int)evnerel.iparam.writeGenericNamesIo;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "concurrentNumOptimizers"))
            {
                return (int)evnerel.iparam.concurrentNumOptimizers;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simRefactorFreq"))
            {
                return (int)evnerel.iparam.simRefactorFreq;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simDualSelection"))
            {
                return (int)evnerel.iparam.simDualSelection;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simSolveForm"))
            {
                return (int)evnerel.iparam.simSolveForm;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "checkConvexity"))
            {
                return (int)evnerel.iparam.checkConvexity;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "qoSeparableReformulation"))
            {
                return (int)evnerel.iparam.qoSeparableReformulation;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIgnoreIncompatibleItems"))
            {
                return (int)evnerel.iparam.writeIgnoreIncompatibleItems;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readTaskIgnoreParam"))
            {
                return (int)evnerel.iparam.readTaskIgnoreParam;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioOptimizerMode"))
            {
                return (int)evnerel.iparam.mioOptimizerMode;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logIntpnt"))
            {
                return (int)evnerel.iparam.logIntpnt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logMio"))
            {
                return (int)evnerel.iparam.logMio;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simHotstart"))
            {
                return (int)evnerel.iparam.simHotstart;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logParam"))
            {
                return (int)evnerel.iparam.logParam;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeDataFormat"))
            {
                return (int)evnerel.iparam.writeDataFormat;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simExploitDupvec"))
            {
                return (int)evnerel.iparam.simExploitDupvec;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioBranchDir"))
            {
                return (int)evnerel.iparam.mioBranchDir;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntFactorDebugLvl"))
            {
                return (int)evnerel.iparam.intpntFactorDebugLvl;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licensePauseTime"))
            {
                return (int)evnerel.iparam.licensePauseTime;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioPresolveAggregate"))
            {
                return (int)evnerel.iparam.mioPresolveAggregate;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeTaskIncSol"))
            {
                return (int)evnerel.iparam.writeTaskIncSol;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "biMaxIterations"))
            {
                return (int)evnerel.iparam.biMaxIterations;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simHotstartLu"))
            {
                return (int)evnerel.iparam.simHotstartLu;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveLindepRelWorkTrh"))
            {
                return (int)evnerel.iparam.presolveLindepRelWorkTrh;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteSolutions"))
            {
                return (int)evnerel.iparam.opfWriteSolutions;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logFeasRepair"))
            {
                return (int)evnerel.iparam.logFeasRepair;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveLindepUse"))
            {
                return (int)evnerel.iparam.presolveLindepUse;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntHotstart"))
            {
                return (int)evnerel.iparam.intpntHotstart;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteHeader"))
            {
                return (int)evnerel.iparam.opfWriteHeader;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioContSol"))
            {
                return (int)evnerel.iparam.mioContSol;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIntHead"))
            {
                return (int)evnerel.iparam.writeIntHead;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntStartingPoint"))
            {
                return (int)evnerel.iparam.intpntStartingPoint;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeSolBarvariables"))
            {
                return (int)evnerel.iparam.writeSolBarvariables;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simMaxNumSetbacks"))
            {
                return (int)evnerel.iparam.simMaxNumSetbacks;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "concurrentPriorityPrimalSimplex"))
            {
                return (int)evnerel.iparam.concurrentPriorityPrimalSimplex;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsObjSense"))
            {
                return (int)evnerel.iparam.readMpsObjSense;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logSimNetworkFreq"))
            {
                return (int)evnerel.iparam.logSimNetworkFreq;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntDiffStep"))
            {
                return (int)evnerel.iparam.intpntDiffStep;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simScaling"))
            {
                return (int)evnerel.iparam.simScaling;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeLpTermsPerLine"))
            {
                return (int)evnerel.iparam.writeLpTermsPerLine;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sensitivityAll"))
            {
                return (int)evnerel.iparam.sensitivityAll;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIgnoreIncompatibleConicItems"))
            {
                return (int)evnerel.iparam.writeIgnoreIncompatibleConicItems;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "biIgnoreMaxIter"))
            {
                return (int)evnerel.iparam.biIgnoreMaxIter;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveLindepAbsWorkTrh"))
            {
                return (int)evnerel.iparam.presolveLindepAbsWorkTrh;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntSolveForm"))
            {
                return (int)evnerel.iparam.intpntSolveForm;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfMaxTermsPerLine"))
            {
                return (int)evnerel.iparam.opfMaxTermsPerLine;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writePrecision"))
            {
                return (int)evnerel.iparam.writePrecision;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simBasisFactorUse"))
            {
                return (int)evnerel.iparam.simBasisFactorUse;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeXmlMode"))
            {
                return (int)evnerel.iparam.writeXmlMode;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntRegularizationUse"))
            {
                return (int)evnerel.iparam.intpntRegularizationUse;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "biCleanOptimizer"))
            {
                return (int)evnerel.iparam.biCleanOptimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioPresolveProbing"))
            {
                return (int)evnerel.iparam.mioPresolveProbing;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licenseAllowOveruse"))
            {
                return (int)evnerel.iparam.licenseAllowOveruse;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "infeasPreferPrimal"))
            {
                return (int)evnerel.iparam.infeasPreferPrimal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeIgnoreIncompatibleNlItems"))
            {
                return (int)evnerel.iparam.writeIgnoreIncompatibleNlItems;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeBasVariables"))
            {
                return (int)evnerel.iparam.writeBasVariables;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logStorage"))
            {
                return (int)evnerel.iparam.logStorage;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioPresolveUse"))
            {
                return (int)evnerel.iparam.mioPresolveUse;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readLpQuotedNames"))
            {
                return (int)evnerel.iparam.readLpQuotedNames;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntBasis"))
            {
                return (int)evnerel.iparam.intpntBasis;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logCutSecondOpt"))
            {
                return (int)evnerel.iparam.logCutSecondOpt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsKeepInt"))
            {
                return (int)evnerel.iparam.readMpsKeepInt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioMaxNumSolutions"))
            {
                return (int)evnerel.iparam.mioMaxNumSolutions;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeSolVariables"))
            {
                return (int)evnerel.iparam.writeSolVariables;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "sensitivityOptimizer"))
            {
                return (int)evnerel.iparam.sensitivityOptimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeMpsInt"))
            {
                return (int)evnerel.iparam.writeMpsInt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licenseWait"))
            {
                return (int)evnerel.iparam.licenseWait;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "concurrentPriorityFreeSimplex"))
            {
                return (int)evnerel.iparam.concurrentPriorityFreeSimplex;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readKeepFreeCon"))
            {
                return (int)evnerel.iparam.readKeepFreeCon;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logFile"))
            {
                return (int)evnerel.iparam.logFile;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "concurrentPriorityIntpnt"))
            {
                return (int)evnerel.iparam.concurrentPriorityIntpnt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simNonSingular"))
            {
                return (int)evnerel.iparam.simNonSingular;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeDataParam"))
            {
                return (int)evnerel.iparam.writeDataParam;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simDegen"))
            {
                return (int)evnerel.iparam.simDegen;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteHints"))
            {
                return (int)evnerel.iparam.opfWriteHints;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "presolveEliminatorUse"))
            {
                return (int)evnerel.iparam.presolveEliminatorUse;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "allocAddQnz"))
            {
                return (int)evnerel.iparam.allocAddQnz;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioHotstart"))
            {
                return (int)evnerel.iparam.mioHotstart;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readMpsFormat"))
            {
                return (int)evnerel.iparam.readMpsFormat;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "paramReadCaseName"))
            {
                return (int)evnerel.iparam.paramReadCaseName;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logOptimizer"))
            {
                return (int)evnerel.iparam.logOptimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioMaxNumBranches"))
            {
                return (int)evnerel.iparam.mioMaxNumBranches;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simPrimalCrash"))
            {
                return (int)evnerel.iparam.simPrimalCrash;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioConstructSol"))
            {
                return (int)evnerel.iparam.mioConstructSol;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "autoSortABeforeOpt"))
            {
                return (int)evnerel.iparam.autoSortABeforeOpt;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioStrongBranch"))
            {
                return (int)evnerel.iparam.mioStrongBranch;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simDualPhaseoneMethod"))
            {
                return (int)evnerel.iparam.simDualPhaseoneMethod;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simInteger"))
            {
                return (int)evnerel.iparam.simInteger;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioUseMultithreadedOptimizer"))
            {
                return (int)evnerel.iparam.mioUseMultithreadedOptimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simPrimalRestrictSelection"))
            {
                return (int)evnerel.iparam.simPrimalRestrictSelection;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readCone"))
            {
                return (int)evnerel.iparam.readCone;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "optimizer"))
            {
                return (int)evnerel.iparam.optimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "maxNumWarnings"))
            {
                return (int)evnerel.iparam.maxNumWarnings;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "licenseSuppressExpireWrns"))
            {
                return (int)evnerel.iparam.licenseSuppressExpireWrns;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeSolIgnoreInvalidNames"))
            {
                return (int)evnerel.iparam.writeSolIgnoreInvalidNames;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeSolHead"))
            {
                return (int)evnerel.iparam.writeSolHead;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeBasConstraints"))
            {
                return (int)evnerel.iparam.writeBasConstraints;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logExpand"))
            {
                return (int)evnerel.iparam.logExpand;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioFeaspumpLevel"))
            {
                return (int)evnerel.iparam.mioFeaspumpLevel;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "infeasGenericNames"))
            {
                return (int)evnerel.iparam.infeasGenericNames;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logResponse"))
            {
                return (int)evnerel.iparam.logResponse;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "log"))
            {
                return (int)evnerel.iparam.log;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "infeasReportLevel"))
            {
                return (int)evnerel.iparam.infeasReportLevel;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "writeDataCompressed"))
            {
                return (int)evnerel.iparam.writeDataCompressed;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simSwitchOptimizer"))
            {
                return (int)evnerel.iparam.simSwitchOptimizer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readDataCompressed"))
            {
                return (int)evnerel.iparam.readDataCompressed;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterKeepRanged"))
            {
                return (int)evnerel.iparam.solFilterKeepRanged;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "opfWriteProblem"))
            {
                return (int)evnerel.iparam.opfWriteProblem;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "numThreads"))
            {
                return (int)evnerel.iparam.numThreads;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logCheckConvexity"))
            {
                return (int)evnerel.iparam.logCheckConvexity;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readDataFormat"))
            {
                return (int)evnerel.iparam.readDataFormat;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simDualCrash"))
            {
                return (int)evnerel.iparam.simDualCrash;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "readVar"))
            {
                return (int)evnerel.iparam.readVar;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "logHead"))
            {
                return (int)evnerel.iparam.logHead;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simReformulation"))
            {
                return (int)evnerel.iparam.simReformulation;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "simSaveLu"))
            {
                return (int)evnerel.iparam.simSaveLu;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntFactorMethod"))
            {
                return (int)evnerel.iparam.intpntFactorMethod;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioMaxNumRelaxs"))
            {
                return (int)evnerel.iparam.mioMaxNumRelaxs;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "solFilterKeepBasic"))
            {
                return (int)evnerel.iparam.solFilterKeepBasic;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioHeuristicLevel"))
            {
                return (int)evnerel.iparam.mioHeuristicLevel;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "mioKeepBasis"))
            {
                return (int)evnerel.iparam.mioKeepBasis;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "intpntScaling"))
            {
                return (int)evnerel.iparam.intpntScaling;
            }
            // Names of string parameters, and any misspelling, end here with -1.
            return -1;
        }
        /// <summary>
        /// Converts solution status names. The "near..." variants are distinct statuses with their
        /// own branches, not aliases of the plain names: "nearOptimal" and "optimal" return
        /// different members.
        /// </summary>
        private static int String_to_solsta_value(string v) {
            if (evnerel.fusion.Utils.Tools.Equals(v, "dualInfeasCer"))
            {
                return (int)evnerel.solsta.dualInfeasCer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "primInfeasCer"))
            {
                return (int)evnerel.solsta.primInfeasCer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "unknown"))
            {
                return (int)evnerel.solsta.unknown;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearOptimal"))
            {
                return (int)evnerel.solsta.nearOptimal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearPrimInfeasCer"))
            {
                return (int)evnerel.solsta.nearPrimInfeasCer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "primFeas"))
            {
                return (int)evnerel.solsta.primFeas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearIntegerOptimal"))
            {
                return (int)evnerel.solsta.nearIntegerOptimal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearDualFeas"))
            {
                return (int)evnerel.solsta.nearDualFeas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "integerOptimal"))
            {
                return (int)evnerel.solsta.integerOptimal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearDualInfeasCer"))
            {
                return (int)evnerel.solsta.nearDualInfeasCer;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearPrimAndDualFeas"))
            {
                return (int)evnerel.solsta.nearPrimAndDualFeas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "optimal"))
            {
                return (int)evnerel.solsta.optimal;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "primAndDualFeas"))
            {
                return (int)evnerel.solsta.primAndDualFeas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "nearPrimFeas"))
            {
                return (int)evnerel.solsta.nearPrimFeas;
            }
            else if (evnerel.fusion.Utils.Tools.Equals(v, "dualFeas"))
            {
                return (int)evnerel.solsta.dualFeas;
            }
            // Any status name not listed returns -1, which is not a solsta member.
            return -1;
        }
        /// <summary>
        /// Only "minimize" and "maximize" are accepted. Any other name returns -1, so a caller that
        /// defaults silently would pick neither sense.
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
            return -1;
        }
        /// <summary>
        /// Converts the names of solution item kinds. Short names such as "y" and "xx" must match
        /// exactly. "xc" and "xx" also appear inside solFilter parameter names, but that does not
        /// make those names match here.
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
            return -1;
        }
        /// <summary>
        /// Converts bound kind names, using two-letter keys only. For example, "ra" returns
        /// (int)boundkey.ra, while "xx", a solitem name, returns -1.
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
            // An unknown bound key gives -1, which must be rejected before it is used as a
            // boundkey.
            return -1;
        }
    }
}
