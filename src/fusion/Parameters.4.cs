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
    // Looks up a result name by testing it against each entry in turn and returning the code of
    // the first match. There are 403 entries, so a name that is not listed costs 403 comparisons
    // before the -1 at the end. A name near the bottom costs nearly as much. If a name were ever
    // listed twice, only its first branch could be reached and the later code would be dead. For
    // names that appear once, the order of the entries changes only the cost, not the result. In
    // this table warnings (wrn prefix) lie between 50 and 950, errors (err prefix) between 1000
    // and 6020, termination reasons (trm prefix) between 10000 and 10031, and "ok" alone returns
    // 0. A new entry can go anywhere in the chain, as long as its name is not already present.
    if (Utils.Tools.Equals(v,"errParamType"))
    {
      return 1218;
    }
    if (Utils.Tools.Equals(v,"errInvSkx"))
    {
      return 1268;
    }
    if (Utils.Tools.Equals(v,"errMulAElement"))
    {
      return 1254;
    }
    if (Utils.Tools.Equals(v,"errInvalidNameInSolFile"))
    {
      return 1170;
    }
    if (Utils.Tools.Equals(v,"errInvalidNetworkProblem"))
    {
      return 1504;
    }
    if (Utils.Tools.Equals(v,"errMpsMulQsec"))
    {
      return 1113;
    }
    if (Utils.Tools.Equals(v,"errSenIndexInvalid"))
    {
      return 3055;
    }
    // errInvSkn, errInvSkc, errInvSkx, errInvSk and errInvSkStr differ only in their endings and
    // map to 1274, 1267, 1268, 1270 and 1269. Each check has to compare the whole name, or these
    // entries would capture one another.
    if (Utils.Tools.Equals(v,"errInvSkn"))
    {
      return 1274;
    }
    if (Utils.Tools.Equals(v,"errInvSkc"))
    {
      return 1267;
    }
    if (Utils.Tools.Equals(v,"errIndexIsTooLarge"))
    {
      return 1204;
    }
    if (Utils.Tools.Equals(v,"errFeasrepairCannotRelax"))
    {
      return 1700;
    }
    if (Utils.Tools.Equals(v,"errInvConeTypeStr"))
    {
      return 1271;
    }
    if (Utils.Tools.Equals(v,"wrnLicenseFeatureExpire"))
    {
      return 505;
    }
    if (Utils.Tools.Equals(v,"errInvalidCompression"))
    {
      return 1800;
    }
    if (Utils.Tools.Equals(v,"wrnZerosInSparseRow"))
    {
      return 705;
    }
    if (Utils.Tools.Equals(v,"wrnSolFileIgnoredCon"))
    {
      return 351;
    }
    if (Utils.Tools.Equals(v,"errArgIsTooLarge"))
    {
      return 1227;
    }
    if (Utils.Tools.Equals(v,"errUserNloFunc"))
    {
      return 1432;
    }
    if (Utils.Tools.Equals(v,"wrnZeroAij"))
    {
      return 63;
    }
    if (Utils.Tools.Equals(v,"errLpWriteConicProblem"))
    {
      return 1163;
    }
    if (Utils.Tools.Equals(v,"errUpperBoundIsANan"))
    {
      return 1391;
    }
    if (Utils.Tools.Equals(v,"errSymMatDuplicate"))
    {
      return 3944;
    }
    if (Utils.Tools.Equals(v,"errIndexArrIsTooSmall"))
    {
      return 1221;
    }
    if (Utils.Tools.Equals(v,"errLicenseMax"))
    {
      return 1016;
    }
    // This warning, 850, is the first of the 850 to 853 set that mirrors the errors 4500 to 4503
    // in the same order.
    if (Utils.Tools.Equals(v,"wrnDuplicateConstraintNames"))
    {
      return 850;
    }
    if (Utils.Tools.Equals(v,"errInvalidFormatType"))
    {
      return 1283;
    }
    if (Utils.Tools.Equals(v,"errNoPrimalInfeasCer"))
    {
      return 2000;
    }
    if (Utils.Tools.Equals(v,"errTooManyConcurrentTasks"))
    {
      return 3090;
    }
    // Termination codes in this table do not form an unbroken run. For example, 10005 is not
    // returned by any entry, and after 10009 the next one is 10015.
    if (Utils.Tools.Equals(v,"trmStall"))
    {
      return 10006;
    }
    if (Utils.Tools.Equals(v,"errOpfPrematureEof"))
    {
      return 1172;
    }
    if (Utils.Tools.Equals(v,"errLivingTasks"))
    {
      return 1066;
    }
    if (Utils.Tools.Equals(v,"errMaxnumcone"))
    {
      return 1304;
    }
    if (Utils.Tools.Equals(v,"errNumvarlim"))
    {
      return 1251;
    }
    if (Utils.Tools.Equals(v,"wrnUsingGenericNames"))
    {
      return 503;
    }
    if (Utils.Tools.Equals(v,"errRepairInvalidProblem"))
    {
      return 1710;
    }
    if (Utils.Tools.Equals(v,"errParamValueStr"))
    {
      return 1217;
    }
    if (Utils.Tools.Equals(v,"errQobjUpperTriangle"))
    {
      return 1415;
    }
    if (Utils.Tools.Equals(v,"errLowerBoundIsANan"))
    {
      return 1390;
    }
    if (Utils.Tools.Equals(v,"errNullPointer"))
    {
      return 1065;
    }
    if (Utils.Tools.Equals(v,"errParamNameStr"))
    {
      return 1208;
    }
    if (Utils.Tools.Equals(v,"errParamIsTooSmall"))
    {
      return 1216;
    }
    if (Utils.Tools.Equals(v,"errSolverProbtype"))
    {
      return 1259;
    }
    if (Utils.Tools.Equals(v,"errInfIntIndex"))
    {
      return 1220;
    }
    // The Hessian evaluation entries use i for 1440 and j for 1441. errUserNloEval at 1433 and
    // errUserFuncRet at 1430 belong to the same group of user-function codes.
    if (Utils.Tools.Equals(v,"errUserNloEvalHessubi"))
    {
      return 1440;
    }
    if (Utils.Tools.Equals(v,"errUserNloEvalHessubj"))
    {
      return 1441;
    }
    if (Utils.Tools.Equals(v,"errOpenDl"))
    {
      return 1030;
    }
    // Despite its name, errLast is an ordinary entry with code 1262. It sits directly after
    // errFirst at 1261 and does not mark either end of the error range, which here runs from 1000
    // to 6020.
    if (Utils.Tools.Equals(v,"errLast"))
    {
      return 1262;
    }
    if (Utils.Tools.Equals(v,"errLpEmpty"))
    {
      return 1151;
    }
    if (Utils.Tools.Equals(v,"errLicenseServerVersion"))
    {
      return 1026;
    }
    if (Utils.Tools.Equals(v,"errThreadMutexInit"))
    {
      return 1045;
    }
    if (Utils.Tools.Equals(v,"errInvNameItem"))
    {
      return 1280;
    }
    if (Utils.Tools.Equals(v,"wrnLargeLoBound"))
    {
      return 52;
    }
    if (Utils.Tools.Equals(v,"errSenBoundInvalidUp"))
    {
      return 3053;
    }
    if (Utils.Tools.Equals(v,"errDuplicateBarvariableNames"))
    {
      return 4502;
    }
    if (Utils.Tools.Equals(v,"errConeType"))
    {
      return 1305;
    }
    if (Utils.Tools.Equals(v,"wrnAnaAlmostIntBounds"))
    {
      return 904;
    }
    if (Utils.Tools.Equals(v,"wrnConstructInvalidSolItg"))
    {
      return 807;
    }
    if (Utils.Tools.Equals(v,"errNullTask"))
    {
      return 1061;
    }
    if (Utils.Tools.Equals(v,"wrnLicenseExpire"))
    {
      return 500;
    }
    if (Utils.Tools.Equals(v,"errSpace"))
    {
      return 1051;
    }
    if (Utils.Tools.Equals(v,"errNullEnv"))
    {
      return 1060;
    }
    if (Utils.Tools.Equals(v,"errNumconlim"))
    {
      return 1250;
    }
    if (Utils.Tools.Equals(v,"errRepairOptimizationFailed"))
    {
      return 1711;
    }
    if (Utils.Tools.Equals(v,"errUnhandledSolutionStatus"))
    {
      return 6010;
    }
    // wrnOpenParamFile, at 50, is the lowest warning code. The warning codes start at 50, not 1,
    // so 1 to 49 are not returned by any entry.
    if (Utils.Tools.Equals(v,"wrnOpenParamFile"))
    {
      return 50;
    }
    if (Utils.Tools.Equals(v,"errInvalidVarName"))
    {
      return 1077;
    }
    // "ok" is the only name that maps to 0. It is the 67th entry, so looking it up first fails 66
    // comparisons.
    if (Utils.Tools.Equals(v,"ok"))
    {
      return 0;
    }
    if (Utils.Tools.Equals(v,"errSenSolutionStatus"))
    {
      return 3057;
    }
    if (Utils.Tools.Equals(v,"errSizeLicenseCon"))
    {
      return 1010;
    }
    if (Utils.Tools.Equals(v,"errReadFormat"))
    {
      return 1090;
    }
    if (Utils.Tools.Equals(v,"wrnLargeCj"))
    {
      return 57;
    }
    if (Utils.Tools.Equals(v,"errLicenseExpired"))
    {
      return 1001;
    }
    if (Utils.Tools.Equals(v,"errArgumentDimension"))
    {
      return 1201;
    }
    // The NaN entries take these codes: Blc 1461, Buc 1462, C 1470, Blx 1471, Bux 1472, Aij 1473.
    // The more general errNanInDoubleData takes 1450.
    if (Utils.Tools.Equals(v,"errNanInBlc"))
    {
      return 1461;
    }
    if (Utils.Tools.Equals(v,"errNanInBlx"))
    {
      return 1471;
    }
    if (Utils.Tools.Equals(v,"errSymMatInvalidRowIndex"))
    {
      return 3940;
    }
    if (Utils.Tools.Equals(v,"errNonUniqueArray"))
    {
      return 5000;
    }
    if (Utils.Tools.Equals(v,"errInvalidFileFormatForSymMat"))
    {
      return 4000;
    }
    if (Utils.Tools.Equals(v,"errMpsMulConName"))
    {
      return 1112;
    }
    if (Utils.Tools.Equals(v,"errLicenseServer"))
    {
      return 1015;
    }
    if (Utils.Tools.Equals(v,"wrnTooFewBasisVars"))
    {
      return 400;
    }
    if (Utils.Tools.Equals(v,"errMpsInvBoundKey"))
    {
      return 1108;
    }
    if (Utils.Tools.Equals(v,"errThreadCreate"))
    {
      return 1048;
    }
    if (Utils.Tools.Equals(v,"errInvalidMaxNum"))
    {
      return 1247;
    }
    if (Utils.Tools.Equals(v,"errInvalidIomode"))
    {
      return 1801;
    }
    if (Utils.Tools.Equals(v,"errApiArrayTooSmall"))
    {
      return 3001;
    }
    if (Utils.Tools.Equals(v,"errConeSize"))
    {
      return 1301;
    }
    if (Utils.Tools.Equals(v,"errUserFuncRet"))
    {
      return 1430;
    }
    if (Utils.Tools.Equals(v,"errNanInAij"))
    {
      return 1473;
    }
    if (Utils.Tools.Equals(v,"errMpsConeType"))
    {
      return 1117;
    }
    if (Utils.Tools.Equals(v,"errParamIsTooLarge"))
    {
      return 1215;
    }
    if (Utils.Tools.Equals(v,"wrnPresolveOutofspace"))
    {
      return 802;
    }
    if (Utils.Tools.Equals(v,"errSizeLicenseIntvar"))
    {
      return 1012;
    }
    if (Utils.Tools.Equals(v,"errNoOptimizerVarType"))
    {
      return 1552;
    }
    if (Utils.Tools.Equals(v,"errGlobalInvConicProblem"))
    {
      return 1503;
    }
    if (Utils.Tools.Equals(v,"errMioNoOptimizer"))
    {
      return 1551;
    }
    if (Utils.Tools.Equals(v,"errArgumentPermArray"))
    {
      return 1299;
    }
    if (Utils.Tools.Equals(v,"errInvalidFileFormatForCones"))
    {
      return 4005;
    }
    if (Utils.Tools.Equals(v,"errObjQNotPsd"))
    {
      return 1295;
    }
    if (Utils.Tools.Equals(v,"errInternal"))
    {
      return 3000;
    }
    if (Utils.Tools.Equals(v,"errLpInvalidVarName"))
    {
      return 1154;
    }
    if (Utils.Tools.Equals(v,"errLpIncompatible"))
    {
      return 1150;
    }
    if (Utils.Tools.Equals(v,"errNoSolutionInCallback"))
    {
      return 2500;
    }
    if (Utils.Tools.Equals(v,"errInfLintIndex"))
    {
      return 1225;
    }
    if (Utils.Tools.Equals(v,"wrnTooManyBasisVars"))
    {
      return 405;
    }
    if (Utils.Tools.Equals(v,"errSpaceNoInfo"))
    {
      return 1081;
    }
    if (Utils.Tools.Equals(v,"wrnNzInUprTri"))
    {
      return 200;
    }
    // These three entries are listed i, k, j, but their codes run k=1404, i=1405, j=1406.
    // Neighbouring entries in this chain do not have neighbouring or ordered codes, so a code
    // cannot be inferred from an entry's position.
    if (Utils.Tools.Equals(v,"errInvQconSubi"))
    {
      return 1405;
    }
    if (Utils.Tools.Equals(v,"errInvQconSubk"))
    {
      return 1404;
    }
    if (Utils.Tools.Equals(v,"errInvQconSubj"))
    {
      return 1406;
    }
    if (Utils.Tools.Equals(v,"errArgumentType"))
    {
      return 1198;
    }
    if (Utils.Tools.Equals(v,"errEndOfFile"))
    {
      return 1059;
    }
    if (Utils.Tools.Equals(v,"errNonlinearEquality"))
    {
      return 1290;
    }
    if (Utils.Tools.Equals(v,"errNrArguments"))
    {
      return 1199;
    }
    if (Utils.Tools.Equals(v,"errConQNotPsd"))
    {
      return 1293;
    }
    if (Utils.Tools.Equals(v,"errInvalidConeName"))
    {
      return 1078;
    }
    if (Utils.Tools.Equals(v,"errInvalidConName"))
    {
      return 1076;
    }
    if (Utils.Tools.Equals(v,"errNonlinearRanged"))
    {
      return 1292;
    }
    if (Utils.Tools.Equals(v,"errWriteOpfInvalidVarName"))
    {
      return 1156;
    }
    if (Utils.Tools.Equals(v,"errSenFormat"))
    {
      return 3050;
    }
    if (Utils.Tools.Equals(v,"errNonconvex"))
    {
      return 1291;
    }
    if (Utils.Tools.Equals(v,"errUnbStepSize"))
    {
      return 3100;
    }
    if (Utils.Tools.Equals(v,"errMpsUndefVarName"))
    {
      return 1106;
    }
    if (Utils.Tools.Equals(v,"errInvalidFileName"))
    {
      return 1056;
    }
    if (Utils.Tools.Equals(v,"errFileWrite"))
    {
      return 1054;
    }
    if (Utils.Tools.Equals(v,"errMbtIncompatible"))
    {
      return 2550;
    }
    if (Utils.Tools.Equals(v,"errCannotHandleNl"))
    {
      return 2506;
    }
    if (Utils.Tools.Equals(v,"errNoBasisSol"))
    {
      return 1600;
    }
    if (Utils.Tools.Equals(v,"errOrdInvalid"))
    {
      return 1131;
    }
    if (Utils.Tools.Equals(v,"errApiCbConnect"))
    {
      return 3002;
    }
    if (Utils.Tools.Equals(v,"errObjQNotNsd"))
    {
      return 1296;
    }
    if (Utils.Tools.Equals(v,"errUnknown"))
    {
      return 1050;
    }
    if (Utils.Tools.Equals(v,"errInfType"))
    {
      return 1232;
    }
    if (Utils.Tools.Equals(v,"errLinkFileDll"))
    {
      return 1040;
    }
    if (Utils.Tools.Equals(v,"wrnDuplicateVariableNames"))
    {
      return 851;
    }
    if (Utils.Tools.Equals(v,"errParamNameDou"))
    {
      return 1206;
    }
    if (Utils.Tools.Equals(v,"wrnDuplicateBarvariableNames"))
    {
      return 852;
    }
    if (Utils.Tools.Equals(v,"errNoBarsForSolution"))
    {
      return 3916;
    }
    if (Utils.Tools.Equals(v,"errThreadMutexLock"))
    {
      return 1046;
    }
    if (Utils.Tools.Equals(v,"errNonlinearFunctionsNotAllowed"))
    {
      return 1428;
    }
    if (Utils.Tools.Equals(v,"errLpFreeConstraint"))
    {
      return 1155;
    }
    if (Utils.Tools.Equals(v,"errLicenseInvalidHostid"))
    {
      return 1025;
    }
    if (Utils.Tools.Equals(v,"errInvConeType"))
    {
      return 1272;
    }
    if (Utils.Tools.Equals(v,"errInfIntName"))
    {
      return 1231;
    }
    if (Utils.Tools.Equals(v,"errApiInternal"))
    {
      return 3999;
    }
    if (Utils.Tools.Equals(v,"errSenIndexRange"))
    {
      return 3052;
    }
    // The warnings wrnParamNameDou, wrnParamNameInt and wrnParamNameStr take 510, 511 and 512, in
    // the same order as the errors at 1206 to 1208.
    if (Utils.Tools.Equals(v,"wrnParamNameDou"))
    {
      return 510;
    }
    if (Utils.Tools.Equals(v,"errInvQobjSubi"))
    {
      return 1401;
    }
    if (Utils.Tools.Equals(v,"errInvQobjSubj"))
    {
      return 1402;
    }
    if (Utils.Tools.Equals(v,"trmUserCallback"))
    {
      return 10007;
    }
    if (Utils.Tools.Equals(v,"errArgumentLenneq"))
    {
      return 1197;
    }
    if (Utils.Tools.Equals(v,"errInArgument"))
    {
      return 1200;
    }
    if (Utils.Tools.Equals(v,"errMaxnumvar"))
    {
      return 1241;
    }
    if (Utils.Tools.Equals(v,"errMpsInvField"))
    {
      return 1101;
    }
    if (Utils.Tools.Equals(v,"errAdInvalidOperand"))
    {
      return 3104;
    }
    if (Utils.Tools.Equals(v,"errOpfFormat"))
    {
      return 1168;
    }
    if (Utils.Tools.Equals(v,"wrnAnaLargeBounds"))
    {
      return 900;
    }
    if (Utils.Tools.Equals(v,"errCannotCloneNl"))
    {
      return 2505;
    }
    if (Utils.Tools.Equals(v,"errSymMatNotLowerTringular"))
    {
      return 3942;
    }
    if (Utils.Tools.Equals(v,"errMpsMulCsec"))
    {
      return 1116;
    }
    if (Utils.Tools.Equals(v,"errUserFuncRetData"))
    {
      return 1431;
    }
    if (Utils.Tools.Equals(v,"errInvConicProblem"))
    {
      return 1502;
    }
    if (Utils.Tools.Equals(v,"errInvAptre"))
    {
      return 1253;
    }
    if (Utils.Tools.Equals(v,"errBasisFactor"))
    {
      return 1610;
    }
    if (Utils.Tools.Equals(v,"errInvalidWchar"))
    {
      return 2901;
    }
    if (Utils.Tools.Equals(v,"wrnRquadConesWithRootFixedAtZero"))
    {
      return 931;
    }
    if (Utils.Tools.Equals(v,"errSizeLicense"))
    {
      return 1005;
    }
    if (Utils.Tools.Equals(v,"errNanInC"))
    {
      return 1470;
    }
    if (Utils.Tools.Equals(v,"errLpInvalidConName"))
    {
      return 1171;
    }
    if (Utils.Tools.Equals(v,"errHugeAij"))
    {
      return 1380;
    }
    if (Utils.Tools.Equals(v,"errAdMissingOperand"))
    {
      return 3105;
    }
    if (Utils.Tools.Equals(v,"errDuplicateConeNames"))
    {
      return 4503;
    }
    if (Utils.Tools.Equals(v,"errMbtInvalid"))
    {
      return 2551;
    }
    if (Utils.Tools.Equals(v,"wrnConstructNoSolItg"))
    {
      return 810;
    }
    if (Utils.Tools.Equals(v,"errObjectiveRange"))
    {
      return 1260;
    }
    if (Utils.Tools.Equals(v,"errMpsTabInField3"))
    {
      return 1126;
    }
    if (Utils.Tools.Equals(v,"errInfDouName"))
    {
      return 1230;
    }
    if (Utils.Tools.Equals(v,"errNegativeAppend"))
    {
      return 1264;
    }
    if (Utils.Tools.Equals(v,"errInvSk"))
    {
      return 1270;
    }
    if (Utils.Tools.Equals(v,"errParamNameInt"))
    {
      return 1207;
    }
    if (Utils.Tools.Equals(v,"errBasis"))
    {
      return 1266;
    }
    if (Utils.Tools.Equals(v,"errMaxnumbarvar"))
    {
      return 1242;
    }
    if (Utils.Tools.Equals(v,"wrnAnaEmptyCols"))
    {
      return 902;
    }
    if (Utils.Tools.Equals(v,"trmInternal"))
    {
      return 10030;
    }
    if (Utils.Tools.Equals(v,"errInvVarType"))
    {
      return 1258;
    }
    if (Utils.Tools.Equals(v,"errOpfNewVariable"))
    {
      return 1169;
    }
    if (Utils.Tools.Equals(v,"errFlexlm"))
    {
      return 1014;
    }
    if (Utils.Tools.Equals(v,"errLpWriteGecoProblem"))
    {
      return 1164;
    }
    // trmInternalStop, at 10031, is the highest code the method returns.
    if (Utils.Tools.Equals(v,"trmInternalStop"))
    {
      return 10031;
    }
    if (Utils.Tools.Equals(v,"wrnParamNameInt"))
    {
      return 511;
    }
    if (Utils.Tools.Equals(v,"errConeRepVar"))
    {
      return 1303;
    }
    if (Utils.Tools.Equals(v,"errInvProblem"))
    {
      return 1500;
    }
    // wrnNoDualizer, at 950, is the highest warning code, still below the first error code of
    // 1000.
    if (Utils.Tools.Equals(v,"wrnNoDualizer"))
    {
      return 950;
    }
    if (Utils.Tools.Equals(v,"errMpsMulQobj"))
    {
      return 1114;
    }
    if (Utils.Tools.Equals(v,"wrnParamIgnoredCmio"))
    {
      return 516;
    }
    if (Utils.Tools.Equals(v,"errThreadMutexUnlock"))
    {
      return 1047;
    }
    if (Utils.Tools.Equals(v,"errInvQconVal"))
    {
      return 1407;
    }
    if (Utils.Tools.Equals(v,"errLuMaxNumTries"))
    {
      return 2800;
    }
    if (Utils.Tools.Equals(v,"wrnDroppedNzQobj"))
    {
      return 201;
    }
    if (Utils.Tools.Equals(v,"errBarVarDim"))
    {
      return 3920;
    }
    if (Utils.Tools.Equals(v,"trmMioNearRelGap"))
    {
      return 10003;
    }
    if (Utils.Tools.Equals(v,"errSenInvalidRegexp"))
    {
      return 3056;
    }
    if (Utils.Tools.Equals(v,"errLicenseVersion"))
    {
      return 1002;
    }
    if (Utils.Tools.Equals(v,"errSymMatInvalidValue"))
    {
      return 3943;
    }
    if (Utils.Tools.Equals(v,"errDataFileExt"))
    {
      return 1055;
    }
    if (Utils.Tools.Equals(v,"wrnLpDropVariable"))
    {
      return 85;
    }
    if (Utils.Tools.Equals(v,"errInfDouIndex"))
    {
      return 1219;
    }
    if (Utils.Tools.Equals(v,"errFactor"))
    {
      return 1650;
    }
    if (Utils.Tools.Equals(v,"errInvalidBranchPriority"))
    {
      return 3201;
    }
    if (Utils.Tools.Equals(v,"wrnParamNameStr"))
    {
      return 512;
    }
    if (Utils.Tools.Equals(v,"errMaxnumcon"))
    {
      return 1240;
    }
    if (Utils.Tools.Equals(v,"errLicenseFeature"))
    {
      return 1018;
    }
    if (Utils.Tools.Equals(v,"errReadLpNonexistingName"))
    {
      return 1162;
    }
    if (Utils.Tools.Equals(v,"errMpsNullVarName"))
    {
      return 1104;
    }
    if (Utils.Tools.Equals(v,"errMioInternal"))
    {
      return 5010;
    }
    if (Utils.Tools.Equals(v,"errLicenseNoServerSupport"))
    {
      return 1027;
    }
    if (Utils.Tools.Equals(v,"wrnSparMaxLen"))
    {
      return 66;
    }
    if (Utils.Tools.Equals(v,"errLicenseNoServerLine"))
    {
      return 1028;
    }
    if (Utils.Tools.Equals(v,"errConeIndex"))
    {
      return 1300;
    }
    if (Utils.Tools.Equals(v,"errProItem"))
    {
      return 1281;
    }
    if (Utils.Tools.Equals(v,"errQconSubiTooSmall"))
    {
      return 1408;
    }
    if (Utils.Tools.Equals(v,"trmNumMaxNumIntSolutions"))
    {
      return 10015;
    }
    if (Utils.Tools.Equals(v,"errMpsTabInField2"))
    {
      return 1125;
    }
    if (Utils.Tools.Equals(v,"wrnMioInfeasibleFinal"))
    {
      return 270;
    }
    if (Utils.Tools.Equals(v,"errNoSnxForBasSol"))
    {
      return 2953;
    }
    // The field numbers skip 4, but the codes do not. Field2 is 1125, Field3 is 1126 and Field5 is
    // 1127.
    if (Utils.Tools.Equals(v,"errMpsTabInField5"))
    {
      return 1127;
    }
    if (Utils.Tools.Equals(v,"wrnWriteDiscardedCfix"))
    {
      return 804;
    }
    if (Utils.Tools.Equals(v,"errInternalTestFailed"))
    {
      return 3500;
    }
    if (Utils.Tools.Equals(v,"errFileOpen"))
    {
      return 1052;
    }
    if (Utils.Tools.Equals(v,"wrnIgnoreInteger"))
    {
      return 250;
    }
    if (Utils.Tools.Equals(v,"errInvalidTask"))
    {
      return 1064;
    }
    // The duplicate-name errors 4500 to 4503 follow the same order as the duplicate-name warnings
    // 850 to 853: constraint, variable, barvariable, cone. For example, constraints pair 4500 with
    // 850 and cones pair 4503 with 853. Keep both sets in step when adding a kind.
    if (Utils.Tools.Equals(v,"errDuplicateConstraintNames"))
    {
      return 4500;
    }
    if (Utils.Tools.Equals(v,"trmNumericalProblem"))
    {
      return 10025;
    }
    if (Utils.Tools.Equals(v,"errApiFatalError"))
    {
      return 3005;
    }
    if (Utils.Tools.Equals(v,"errInvOptimizer"))
    {
      return 1550;
    }
    if (Utils.Tools.Equals(v,"errRemoveConeVariable"))
    {
      return 1310;
    }
    if (Utils.Tools.Equals(v,"errSolFileInvalidNumber"))
    {
      return 1350;
    }
    if (Utils.Tools.Equals(v,"errFileRead"))
    {
      return 1053;
    }
    if (Utils.Tools.Equals(v,"errUpperTriangle"))
    {
      // At 6020, errUpperTriangle is the highest error code in the table.
      // errUnhandledSolutionStatus takes 6010 just below it.
      return 6020;
    }
    if (Utils.Tools.Equals(v,"wrnSolFilter"))
    {
      return 300;
    }
    if (Utils.Tools.Equals(v,"errMpsNoObjective"))
    {
      return 1110;
    }
    if (Utils.Tools.Equals(v,"errConeOverlap"))
    {
      return 1302;
    }
    if (Utils.Tools.Equals(v,"errInvalidStream"))
    {
      return 1062;
    }
    if (Utils.Tools.Equals(v,"errInvalidAmplStub"))
    {
      return 3700;
    }
    if (Utils.Tools.Equals(v,"wrnLargeConFx"))
    {
      return 54;
    }
    if (Utils.Tools.Equals(v,"wrnAnaCZero"))
    {
      return 901;
    }
    if (Utils.Tools.Equals(v,"errTaskInvalid"))
    {
      return 2561;
    }
    if (Utils.Tools.Equals(v,"errMpsInvConKey"))
    {
      return 1107;
    }
    if (Utils.Tools.Equals(v,"errNoDualInfeasCer"))
    {
      return 2001;
    }
    if (Utils.Tools.Equals(v,"errFeasrepairInconsistentBound"))
    {
      return 1702;
    }
    if (Utils.Tools.Equals(v,"errInvalidBranchDirection"))
    {
      return 3200;
    }
    if (Utils.Tools.Equals(v,"errInfiniteBound"))
    {
      return 1400;
    }
    if (Utils.Tools.Equals(v,"errInvalidIdx"))
    {
      return 1246;
    }
    if (Utils.Tools.Equals(v,"errIdenticalTasks"))
    {
      return 3101;
    }
    if (Utils.Tools.Equals(v,"errWriteMpsInvalidName"))
    {
      return 1153;
    }
    if (Utils.Tools.Equals(v,"errInvalidWhichsol"))
    {
      return 1228;
    }
    if (Utils.Tools.Equals(v,"wrnLicenseServer"))
    {
      return 501;
    }
    if (Utils.Tools.Equals(v,"errMpsInvalidObjsense"))
    {
      return 1122;
    }
    if (Utils.Tools.Equals(v,"errInvSkStr"))
    {
      return 1269;
    }
    if (Utils.Tools.Equals(v,"errDupName"))
    {
      return 1071;
    }
    if (Utils.Tools.Equals(v,"wrnLargeBound"))
    {
      return 51;
    }
    if (Utils.Tools.Equals(v,"errOptimizerLicense"))
    {
      return 1013;
    }
    if (Utils.Tools.Equals(v,"errFileLicense"))
    {
      return 1007;
    }
    if (Utils.Tools.Equals(v,"errSolitem"))
    {
      return 1237;
    }
    if (Utils.Tools.Equals(v,"errPostsolve"))
    {
      return 1580;
    }
    if (Utils.Tools.Equals(v,"errPlatformNotLicensed"))
    {
      return 1019;
    }
    if (Utils.Tools.Equals(v,"errSenBoundInvalidLo"))
    {
      return 3054;
    }
    if (Utils.Tools.Equals(v,"errMpsSplittedVar"))
    {
      return 1111;
    }
    if (Utils.Tools.Equals(v,"errThreadCondInit"))
    {
      return 1049;
    }
    if (Utils.Tools.Equals(v,"errInvalidProblemType"))
    {
      return 6000;
    }
    if (Utils.Tools.Equals(v,"errWhichitemNotAllowed"))
    {
      return 1238;
    }
    if (Utils.Tools.Equals(v,"errNewerDll"))
    {
      return 1036;
    }
    if (Utils.Tools.Equals(v,"errMaxLenIsTooSmall"))
    {
      return 1289;
    }
    if (Utils.Tools.Equals(v,"wrnEmptyName"))
    {
      return 502;
    }
    if (Utils.Tools.Equals(v,"errProbLicense"))
    {
      return 1006;
    }
    if (Utils.Tools.Equals(v,"wrnAnaCloseBounds"))
    {
      return 903;
    }
    if (Utils.Tools.Equals(v,"errArgIsTooSmall"))
    {
      return 1226;
    }
    if (Utils.Tools.Equals(v,"errWriteLpNonUniqueName"))
    {
      return 1161;
    }
    if (Utils.Tools.Equals(v,"errMpsInvSecName"))
    {
      return 1109;
    }
    if (Utils.Tools.Equals(v,"errLpFileFormat"))
    {
      return 1157;
    }
    if (Utils.Tools.Equals(v,"errLicenseCannotConnect"))
    {
      return 1021;
    }
    if (Utils.Tools.Equals(v,"errDuplicateVariableNames"))
    {
      return 4501;
    }
    if (Utils.Tools.Equals(v,"errInvBk"))
    {
      return 1255;
    }
    if (Utils.Tools.Equals(v,"errNanInDoubleData"))
    {
      return 1450;
    }
    if (Utils.Tools.Equals(v,"errNameMaxLen"))
    {
      return 1750;
    }
    if (Utils.Tools.Equals(v,"errOrdInvalidBranchDir"))
    {
      return 1130;
    }
    if (Utils.Tools.Equals(v,"errWritingFile"))
    {
      return 1166;
    }
    if (Utils.Tools.Equals(v,"errMpsUndefConName"))
    {
      return 1105;
    }
    if (Utils.Tools.Equals(v,"errArgumentIsTooLarge"))
    {
      return 5005;
    }
    // trmMaxIterations, at 10000, is the lowest termination code. Every termination reason here is
    // at least 10000, so none can coincide with an error or warning code.
    if (Utils.Tools.Equals(v,"trmMaxIterations"))
    {
      return 10000;
    }
    if (Utils.Tools.Equals(v,"wrnSolFileIgnoredVar"))
    {
      return 352;
    }
    if (Utils.Tools.Equals(v,"errIndexIsTooSmall"))
    {
      return 1203;
    }
    if (Utils.Tools.Equals(v,"trmMioNearAbsGap"))
    {
      return 10004;
    }
    if (Utils.Tools.Equals(v,"errInvalidAccmode"))
    {
      return 2520;
    }
    // errFirsti, errLasti, errFirstj and errLastj take four consecutive codes: 1285, 1286, 1287
    // and 1288. They are spread across the chain rather than grouped, so changing one means
    // finding all four separately.
    if (Utils.Tools.Equals(v,"errLasti"))
    {
      return 1286;
    }
    if (Utils.Tools.Equals(v,"errNoInitEnv"))
    {
      return 1063;
    }
    if (Utils.Tools.Equals(v,"errUndefSolution"))
    {
      return 1265;
    }
    if (Utils.Tools.Equals(v,"errLastj"))
    {
      return 1288;
    }
    if (Utils.Tools.Equals(v,"wrnParamStrValue"))
    {
      return 515;
    }
    if (Utils.Tools.Equals(v,"errInfLintName"))
    {
      return 1234;
    }
    if (Utils.Tools.Equals(v,"errMissingLicenseFile"))
    {
      return 1008;
    }
    if (Utils.Tools.Equals(v,"errSenNumerical"))
    {
      return 3058;
    }
    if (Utils.Tools.Equals(v,"errNoDualForItgSol"))
    {
      return 2950;
    }
    if (Utils.Tools.Equals(v,"errOverflow"))
    {
      return 1590;
    }
    if (Utils.Tools.Equals(v,"errFirsti"))
    {
      return 1285;
    }
    if (Utils.Tools.Equals(v,"errMixedProblem"))
    {
      return 1501;
    }
    // The symmetric-matrix errors take 3940 for the row index, 3941 for the column index, 3942 for
    // not lower triangular, 3943 for the value and 3944 for a duplicate.
    if (Utils.Tools.Equals(v,"errSymMatInvalidColIndex"))
    {
      return 3941;
    }
    if (Utils.Tools.Equals(v,"errNanInBux"))
    {
      return 1472;
    }
    if (Utils.Tools.Equals(v,"errLicenseMoseklmDaemon"))
    {
      return 1017;
    }
    if (Utils.Tools.Equals(v,"errConeTypeStr"))
    {
      return 1306;
    }
    if (Utils.Tools.Equals(v,"errNanInBuc"))
    {
      return 1462;
    }
    if (Utils.Tools.Equals(v,"errParamIndex"))
    {
      return 1210;
    }
    // errLicense, at 1000, is the lowest error code. The license entries spread across 1000 to
    // 1028, but not every number in that span is used.
    if (Utils.Tools.Equals(v,"errLicense"))
    {
      return 1000;
    }
    if (Utils.Tools.Equals(v,"errInvalidBarvarName"))
    {
      return 1079;
    }
    if (Utils.Tools.Equals(v,"errIndex"))
    {
      return 1235;
    }
    if (Utils.Tools.Equals(v,"errFirstj"))
    {
      return 1287;
    }
    if (Utils.Tools.Equals(v,"errSenUnhandledProblemType"))
    {
      return 3080;
    }
    // errSizeLicenseNumcores, at 3900, sits well away from the other size-licence codes, which run
    // from 1010 to 1012.
    if (Utils.Tools.Equals(v,"errSizeLicenseNumcores"))
    {
      return 3900;
    }
    if (Utils.Tools.Equals(v,"errNoBarxForSolution"))
    {
      return 3915;
    }
    // errInvNumi and errInvNumj continue directly after the mark codes 2501 and 2502.
    if (Utils.Tools.Equals(v,"errInvNumi"))
    {
      return 2503;
    }
    if (Utils.Tools.Equals(v,"errInvNumj"))
    {
      return 2504;
    }
    if (Utils.Tools.Equals(v,"errAdInvalidOperator"))
    {
      return 3103;
    }
    if (Utils.Tools.Equals(v,"trmMioNumBranches"))
    {
      return 10009;
    }
    if (Utils.Tools.Equals(v,"errLpDupSlackName"))
    {
      return 1152;
    }
    if (Utils.Tools.Equals(v,"errWriteLpFormat"))
    {
      return 1158;
    }
    if (Utils.Tools.Equals(v,"errMpsNullConName"))
    {
      return 1103;
    }
    if (Utils.Tools.Equals(v,"wrnEliminatorSpace"))
    {
      return 801;
    }
    if (Utils.Tools.Equals(v,"wrnZerosInSparseCol"))
    {
      return 710;
    }
    if (Utils.Tools.Equals(v,"wrnIncompleteLinearDependencyCheck"))
    {
      return 800;
    }
    if (Utils.Tools.Equals(v,"errInvalidSymMatDim"))
    {
      return 3950;
    }
    if (Utils.Tools.Equals(v,"errInvalidSurplus"))
    {
      return 1275;
    }
    if (Utils.Tools.Equals(v,"errMaxnumqnz"))
    {
      return 1243;
    }
    if (Utils.Tools.Equals(v,"errInvalidUtf8"))
    {
      return 2900;
    }
    if (Utils.Tools.Equals(v,"errInvalidObjName"))
    {
      return 1075;
    }
    // errParamName is 1205. Its typed forms are errParamNameDou at 1206, errParamNameInt at 1207
    // and errParamNameStr at 1208.
    if (Utils.Tools.Equals(v,"errParamName"))
    {
      return 1205;
    }
    // The entries with the errAd prefix run from 3102 to 3106. They come after errIdenticalTasks
    // at 3101 and errUnbStepSize at 3100.
    if (Utils.Tools.Equals(v,"errAdInvalidCodelist"))
    {
      return 3102;
    }
    if (Utils.Tools.Equals(v,"errConcurrentOptimizer"))
    {
      return 3059;
    }
    if (Utils.Tools.Equals(v,"wrnLargeAij"))
    {
      return 62;
    }
    // The MPS reader entries mostly fall between 1100 and 1128, starting with errMpsFile at 1100.
    if (Utils.Tools.Equals(v,"errMpsFile"))
    {
      return 1100;
    }
    if (Utils.Tools.Equals(v,"wrnNoGlobalOptimizer"))
    {
      return 251;
    }
    if (Utils.Tools.Equals(v,"errFeasrepairSolvingRelaxed"))
    {
      return 1701;
    }
    if (Utils.Tools.Equals(v,"trmMaxNumSetbacks"))
    {
      return 10020;
    }
    if (Utils.Tools.Equals(v,"errSizeLicenseVar"))
    {
      return 1011;
    }
    if (Utils.Tools.Equals(v,"wrnMpsSplitBouVector"))
    {
      return 72;
    }
    // The 64-bit to 32-bit conversion error has its own code, 3800, separate from the general
    // overflow entry errOverflow at 1590.
    if (Utils.Tools.Equals(v,"errInt64ToInt32Cast"))
    {
      return 3800;
    }
    if (Utils.Tools.Equals(v,"errAdMissingReturn"))
    {
      return 3106;
    }
    if (Utils.Tools.Equals(v,"wrnLargeUpBound"))
    {
      return 53;
    }
    if (Utils.Tools.Equals(v,"errInfeasUndefined"))
    {
      return 3910;
    }
    if (Utils.Tools.Equals(v,"wrnNoNonlinearFunctionWrite"))
    {
      return 450;
    }
    if (Utils.Tools.Equals(v,"errQconUpperTriangle"))
    {
      return 1417;
    }
    if (Utils.Tools.Equals(v,"errMpsInvSecOrder"))
    {
      return 1115;
    }
    if (Utils.Tools.Equals(v,"wrnConstructSolutionInfeas"))
    {
      return 805;
    }
    if (Utils.Tools.Equals(v,"errConQNotNsd"))
    {
      return 1294;
    }
    if (Utils.Tools.Equals(v,"errFixedBoundValues"))
    {
      return 1425;
    }
    if (Utils.Tools.Equals(v,"wrnMpsSplitRhsVector"))
    {
      return 70;
    }
    if (Utils.Tools.Equals(v,"errYIsUndefined"))
    {
      return 1449;
    }
    if (Utils.Tools.Equals(v,"errLicenseCannotAllocate"))
    {
      return 1020;
    }
    if (Utils.Tools.Equals(v,"errMioNotLoaded"))
    {
      return 1553;
    }
    if (Utils.Tools.Equals(v,"errTooSmallMaxnumanz"))
    {
      return 1252;
    }
    if (Utils.Tools.Equals(v,"errTaskIncompatible"))
    {
      return 2560;
    }
    if (Utils.Tools.Equals(v,"errInvalidObjectiveSense"))
    {
      return 1445;
    }
    if (Utils.Tools.Equals(v,"wrnDuplicateConeNames"))
    {
      return 853;
    }
    if (Utils.Tools.Equals(v,"wrnNameMaxLen"))
    {
      return 65;
    }
    if (Utils.Tools.Equals(v,"wrnWriteChangedNames"))
    {
      return 803;
    }
    // The LP format entries mostly fall between 1150 and 1171. errLpFormat itself is 1160.
    if (Utils.Tools.Equals(v,"errLpFormat"))
    {
      return 1160;
    }
    if (Utils.Tools.Equals(v,"errInvalidFileFormatForGeneralNl"))
    {
      return 4010;
    }
    if (Utils.Tools.Equals(v,"errMpsConeOverlap"))
    {
      return 1118;
    }
    if (Utils.Tools.Equals(v,"trmMioNumRelaxs"))
    {
      return 10008;
    }
    if (Utils.Tools.Equals(v,"errInvalidSolFileName"))
    {
      return 1057;
    }
    if (Utils.Tools.Equals(v,"errUserNloEval"))
    {
      return 1433;
    }
    if (Utils.Tools.Equals(v,"errOlderDll"))
    {
      return 1035;
    }
    if (Utils.Tools.Equals(v,"errMpsConeRepeat"))
    {
      return 1119;
    }
    if (Utils.Tools.Equals(v,"errInvQobjVal"))
    {
      return 1403;
    }
    if (Utils.Tools.Equals(v,"wrnMpsSplitRanVector"))
    {
      return 71;
    }
    if (Utils.Tools.Equals(v,"errSpaceLeaking"))
    {
      return 1080;
    }
    if (Utils.Tools.Equals(v,"errXmlInvalidProblemType"))
    {
      return 3600;
    }
    if (Utils.Tools.Equals(v,"errReadLpMissingEndTag"))
    {
      return 1159;
    }
    if (Utils.Tools.Equals(v,"trmMaxTime"))
    {
      return 10001;
    }
    // The warnings for quadratic and rotated quadratic cones with a root fixed at zero are 930 and
    // 931.
    if (Utils.Tools.Equals(v,"wrnQuadConesWithRootFixedAtZero"))
    {
      return 930;
    }
    if (Utils.Tools.Equals(v,"errWhichsol"))
    {
      return 1236;
    }
    if (Utils.Tools.Equals(v,"errConeOverlapAppend"))
    {
      return 1307;
    }
    if (Utils.Tools.Equals(v,"errBasisSingular"))
    {
      return 1615;
    }
    if (Utils.Tools.Equals(v,"wrnTooManyThreadsConcurrent"))
    {
      return 750;
    }
    if (Utils.Tools.Equals(v,"errQconSubiTooLarge"))
    {
      return 1409;
    }
    // The sensitivity errors share the 3050 to 3059 span, plus errSenUnhandledProblemType at 3080.
    if (Utils.Tools.Equals(v,"errSenUndefName"))
    {
      return 3051;
    }
    if (Utils.Tools.Equals(v,"wrnLpOldQuadFormat"))
    {
      return 80;
    }
    if (Utils.Tools.Equals(v,"errMpsInvMarker"))
    {
      return 1102;
    }
    if (Utils.Tools.Equals(v,"errNegativeSurplus"))
    {
      return 1263;
    }
    if (Utils.Tools.Equals(v,"errInvBkx"))
    {
      return 1257;
    }
    if (Utils.Tools.Equals(v,"errMpsInvalidObjName"))
    {
      return 1128;
    }
    if (Utils.Tools.Equals(v,"errIndexArrIsTooLarge"))
    {
      return 1222;
    }
    if (Utils.Tools.Equals(v,"errNoDualInfoForItgSol"))
    {
      return 3300;
    }
    if (Utils.Tools.Equals(v,"trmObjectiveRange"))
    {
      return 10002;
    }
    if (Utils.Tools.Equals(v,"wrnUndefSolFileName"))
    {
      return 350;
    }
    if (Utils.Tools.Equals(v,"errInvBkc"))
    {
      return 1256;
    }
    if (Utils.Tools.Equals(v,"errBlankName"))
    {
      return 1070;
    }
    // errFirst returns 1261, one below errLast. It is not the lowest error code in the table,
    // because errLicense returns 1000.
    if (Utils.Tools.Equals(v,"errFirst"))
    {
      return 1261;
    }
    if (Utils.Tools.Equals(v,"errHugeC"))
    {
      return 1375;
    }
    if (Utils.Tools.Equals(v,"errUndefinedObjectiveSense"))
    {
      return 1446;
    }
    if (Utils.Tools.Equals(v,"errTooSmallMaxNumNz"))
    {
      return 1245;
    }
    // errInvMarki and errInvMarkj take 2501 and 2502. errInvNumi and errInvNumj, further up, take
    // 2503 and 2504.
    if (Utils.Tools.Equals(v,"errInvMarki"))
    {
      return 2501;
    }
    if (Utils.Tools.Equals(v,"errInvMarkj"))
    {
      return 2502;
    }
    if (Utils.Tools.Equals(v,"errNameIsNull"))
    {
      return 1760;
    }
    // Every branch above returns 0 or more, so -1 marks a name with no entry. Callers must test
    // for -1 before treating the result as a code, because passing it on as a real code would name
    // a result that none of the entries produce.
    return -1;
  }

    }
}
