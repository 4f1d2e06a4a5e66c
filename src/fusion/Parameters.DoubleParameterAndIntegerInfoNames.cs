#pragma warning disable 1591


namespace evnerel.fusion {
	public partial class Parameters {
		/// <summary>
		/// Checks six node-selection names in turn. For example, "best" fails the pseudo, hybrid,
		/// free and worst tests and returns (int)mionodeseltype.best from the fifth test. Any other
		/// string fails all six tests and reaches -1.
		/// </summary>
		static private int String_to_mionodeseltype_value(string v) {
			if (Utils.Tools.Equals(v,"pseudo")) { return (int)evnerel.mionodeseltype.pseudo; }
			if (Utils.Tools.Equals(v,"hybrid")) { return (int)evnerel.mionodeseltype.hybrid; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.mionodeseltype.free; }
			if (Utils.Tools.Equals(v,"worst")) { return (int)evnerel.mionodeseltype.worst; }
			if (Utils.Tools.Equals(v,"best")) { return (int)evnerel.mionodeseltype.best; }
			if (Utils.Tools.Equals(v,"first")) { return (int)evnerel.mionodeseltype.first; }
			// -1 is the not-found result shared by every method in this class. A caller can tell
			// it apart from a real match only if no member of the enum has the value -1, so keep
			// that in mind when adding members.
			return -1;
		}
		/// <summary>
		/// Accepts only "on" and "off". The simdupvec, simreform and presolvemode methods below
		/// accept the same words but return members of their own enums. The caller must therefore
		/// pick the method for the enum the setting expects, because the integers returned for "on"
		/// need not agree across those enums.
		/// </summary>
		static private int String_to_onoffkey_value(string v) {
			if (Utils.Tools.Equals(v,"on")) { return (int)evnerel.onoffkey.on; }
			if (Utils.Tools.Equals(v,"off")) { return (int)evnerel.onoffkey.off; }
			return -1;
		}
		/// <summary>
		/// Checks five names. "free" appears here and in several other methods, and each method
		/// maps it to its own enum. Here it gives (int)simdegen.free, while the ordering method
		/// gives (int)orderingtype.free for the same text.
		/// </summary>
		static private int String_to_simdegen_value(string v) {
			if (Utils.Tools.Equals(v,"none")) { return (int)evnerel.simdegen.none; }
			if (Utils.Tools.Equals(v,"moderate")) { return (int)evnerel.simdegen.moderate; }
			if (Utils.Tools.Equals(v,"minimum")) { return (int)evnerel.simdegen.minimum; }
			if (Utils.Tools.Equals(v,"aggressive")) { return (int)evnerel.simdegen.aggressive; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.simdegen.free; }
			return -1;
		}
		/// <summary>
		/// Checks seven file-format names. The text keys are camelCase and the enum members are
		/// snake_case, so "freeMps" is the key for dataformat.free_mps, and the member spelling
		/// itself is not one of the keys.
		/// </summary>
		static private int String_to_dataformat_value(string v) {
			if (Utils.Tools.Equals(v,"xml")) { return (int)evnerel.dataformat.xml; }
			if (Utils.Tools.Equals(v,"task")) { return (int)evnerel.dataformat.task; }
			if (Utils.Tools.Equals(v,"extension")) { return (int)evnerel.dataformat.extension; }
			if (Utils.Tools.Equals(v,"freeMps")) { return (int)evnerel.dataformat.free_mps; }
			// "lp" and "mps" are also keys in String_to_nametype_value. The same text therefore
			// yields a dataformat value here and a nametype value there, depending on which method
			// the caller chooses.
			if (Utils.Tools.Equals(v,"lp")) { return (int)evnerel.dataformat.lp; }
			if (Utils.Tools.Equals(v,"op")) { return (int)evnerel.dataformat.op; }
			if (Utils.Tools.Equals(v,"mps")) { return (int)evnerel.dataformat.mps; }
			return -1;
		}
		/// <summary>
		/// Checks six ordering names. "forceGraphpar" and "tryGraphpar" map to force_graphpar and
		/// try_graphpar, following the camelCase key to snake_case member pairing used throughout
		/// this class.
		/// </summary>
		static private int String_to_orderingtype_value(string v) {
			if (Utils.Tools.Equals(v,"none")) { return (int)evnerel.orderingtype.none; }
			if (Utils.Tools.Equals(v,"forceGraphpar")) { return (int)evnerel.orderingtype.force_graphpar; }
			if (Utils.Tools.Equals(v,"appminloc")) { return (int)evnerel.orderingtype.appminloc; }
			if (Utils.Tools.Equals(v,"tryGraphpar")) { return (int)evnerel.orderingtype.try_graphpar; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.orderingtype.free; }
			if (Utils.Tools.Equals(v,"experimental")) { return (int)evnerel.orderingtype.experimental; }
			return -1;
		}
		/// <summary>
		/// Checks six problem-class names, and each appears once in the list. The order of the ifs
		/// therefore changes only how many comparisons run before a hit, not which member comes
		/// back. "qo" is tested last, after five failed comparisons.
		/// </summary>
		static private int String_to_problemtype_value(string v) {
			if (Utils.Tools.Equals(v,"qcqo")) { return (int)evnerel.problemtype.qcqo; }
			if (Utils.Tools.Equals(v,"lo")) { return (int)evnerel.problemtype.lo; }
			if (Utils.Tools.Equals(v,"conic")) { return (int)evnerel.problemtype.conic; }
			if (Utils.Tools.Equals(v,"geco")) { return (int)evnerel.problemtype.geco; }
			if (Utils.Tools.Equals(v,"mixed")) { return (int)evnerel.problemtype.mixed; }
			if (Utils.Tools.Equals(v,"qo")) { return (int)evnerel.problemtype.qo; }
			return -1;
		}
		/// <summary>
		/// Checks three information-type names. For example, "lintType" fails the "douType" test
		/// and returns (int)inftype.lint_type at the second test, while "intType" is only reached
		/// at the third.
		/// </summary>
		static private int String_to_inftype_value(string v) {
			if (Utils.Tools.Equals(v,"douType")) { return (int)evnerel.inftype.dou_type; }
			if (Utils.Tools.Equals(v,"lintType")) { return (int)evnerel.inftype.lint_type; }
			if (Utils.Tools.Equals(v,"intType")) { return (int)evnerel.inftype.int_type; }
			return -1;
		}
		/// <summary>
		/// The largest table for double-valued parameters, with 68 keys tested one after another. A
		/// name that matches none of them costs 68 Utils.Tools.Equals calls before -1 comes back.
		/// The last key, "intpntCoTolPfeas", also costs all 68 calls before it returns. To add a
		/// parameter, add one if that maps its camelCase key to the dparam member. Where the new
		/// line goes does not change any result, as long as the key is not already in the list.
		/// </summary>
		static private int String_to_dparam_value(string v) {
			if (Utils.Tools.Equals(v,"lowerObjCutFiniteTrh")) { return (int)evnerel.dparam.lower_obj_cut_finite_trh; }
			if (Utils.Tools.Equals(v,"mioMaxTime")) { return (int)evnerel.dparam.mio_max_time; }
			if (Utils.Tools.Equals(v,"basisTolS")) { return (int)evnerel.dparam.basis_tol_s; }
			if (Utils.Tools.Equals(v,"presolveTolS")) { return (int)evnerel.dparam.presolve_tol_s; }
			// "upperObjCut" is a separate key from "upperObjCutFiniteTrh" above, and each maps to
			// its own member. The pair "lowerObjCut" and "lowerObjCutFiniteTrh" follows the same
			// pattern further down.
			if (Utils.Tools.Equals(v,"upperObjCut")) { return (int)evnerel.dparam.upper_obj_cut; }
			if (Utils.Tools.Equals(v,"intpntCoTolDfeas")) { return (int)evnerel.dparam.intpnt_co_tol_dfeas; }
			if (Utils.Tools.Equals(v,"dataTolAijLarge")) { return (int)evnerel.dparam.data_tol_aij_large; }
			if (Utils.Tools.Equals(v,"mioTolAbsGap")) { return (int)evnerel.dparam.mio_tol_abs_gap; }
			if (Utils.Tools.Equals(v,"upperObjCutFiniteTrh")) { return (int)evnerel.dparam.upper_obj_cut_finite_trh; }
			if (Utils.Tools.Equals(v,"mioTolAbsRelaxInt")) { return (int)evnerel.dparam.mio_tol_abs_relax_int; }
			if (Utils.Tools.Equals(v,"anaSolInfeasTol")) { return (int)evnerel.dparam.ana_sol_infeas_tol; }
			if (Utils.Tools.Equals(v,"nonconvexTolOpt")) { return (int)evnerel.dparam.nonconvex_tol_opt; }
			if (Utils.Tools.Equals(v,"nonconvexTolFeas")) { return (int)evnerel.dparam.nonconvex_tol_feas; }
			if (Utils.Tools.Equals(v,"simplexAbsTolPiv")) { return (int)evnerel.dparam.simplex_abs_tol_piv; }
			if (Utils.Tools.Equals(v,"mioTolRelDualBoundImprovement")) { return (int)evnerel.dparam.mio_tol_rel_dual_bound_improvement; }
			if (Utils.Tools.Equals(v,"mioHeuristicTime")) { return (int)evnerel.dparam.mio_heuristic_time; }
			if (Utils.Tools.Equals(v,"checkConvexityRelTol")) { return (int)evnerel.dparam.check_convexity_rel_tol; }
			if (Utils.Tools.Equals(v,"presolveTolX")) { return (int)evnerel.dparam.presolve_tol_x; }
			if (Utils.Tools.Equals(v,"intpntNlTolMuRed")) { return (int)evnerel.dparam.intpnt_nl_tol_mu_red; }
			if (Utils.Tools.Equals(v,"mioNearTolRelGap")) { return (int)evnerel.dparam.mio_near_tol_rel_gap; }
			if (Utils.Tools.Equals(v,"presolveTolRelLindep")) { return (int)evnerel.dparam.presolve_tol_rel_lindep; }
			if (Utils.Tools.Equals(v,"dataTolAij")) { return (int)evnerel.dparam.data_tol_aij; }
			if (Utils.Tools.Equals(v,"feasrepairTol")) { return (int)evnerel.dparam.feasrepair_tol; }
			if (Utils.Tools.Equals(v,"intpntTolDsafe")) { return (int)evnerel.dparam.intpnt_tol_dsafe; }
			if (Utils.Tools.Equals(v,"intpntTolInfeas")) { return (int)evnerel.dparam.intpnt_tol_infeas; }
			if (Utils.Tools.Equals(v,"intpntNlTolNearRel")) { return (int)evnerel.dparam.intpnt_nl_tol_near_rel; }
			if (Utils.Tools.Equals(v,"optimizerMaxTime")) { return (int)evnerel.dparam.optimizer_max_time; }
			if (Utils.Tools.Equals(v,"dataTolX")) { return (int)evnerel.dparam.data_tol_x; }
			if (Utils.Tools.Equals(v,"mioTolFeas")) { return (int)evnerel.dparam.mio_tol_feas; }
			if (Utils.Tools.Equals(v,"mioRelAddCutLimited")) { return (int)evnerel.dparam.mio_rel_add_cut_limited; }
			if (Utils.Tools.Equals(v,"intpntTolMuRed")) { return (int)evnerel.dparam.intpnt_tol_mu_red; }
			if (Utils.Tools.Equals(v,"intpntCoTolMuRed")) { return (int)evnerel.dparam.intpnt_co_tol_mu_red; }
			if (Utils.Tools.Equals(v,"intpntCoTolRelGap")) { return (int)evnerel.dparam.intpnt_co_tol_rel_gap; }
			if (Utils.Tools.Equals(v,"lowerObjCut")) { return (int)evnerel.dparam.lower_obj_cut; }
			if (Utils.Tools.Equals(v,"mioDisableTermTime")) { return (int)evnerel.dparam.mio_disable_term_time; }
			if (Utils.Tools.Equals(v,"intpntTolRelStep")) { return (int)evnerel.dparam.intpnt_tol_rel_step; }
			if (Utils.Tools.Equals(v,"mioTolX")) { return (int)evnerel.dparam.mio_tol_x; }
			if (Utils.Tools.Equals(v,"dataTolCHuge")) { return (int)evnerel.dparam.data_tol_c_huge; }
			if (Utils.Tools.Equals(v,"simLuTolRelPiv")) { return (int)evnerel.dparam.sim_lu_tol_rel_piv; }
			if (Utils.Tools.Equals(v,"dataTolCjLarge")) { return (int)evnerel.dparam.data_tol_cj_large; }
			if (Utils.Tools.Equals(v,"intpntNlTolRelStep")) { return (int)evnerel.dparam.intpnt_nl_tol_rel_step; }
			if (Utils.Tools.Equals(v,"intpntTolStepSize")) { return (int)evnerel.dparam.intpnt_tol_step_size; }
			if (Utils.Tools.Equals(v,"intpntTolPfeas")) { return (int)evnerel.dparam.intpnt_tol_pfeas; }
			if (Utils.Tools.Equals(v,"basisRelTolS")) { return (int)evnerel.dparam.basis_rel_tol_s; }
			if (Utils.Tools.Equals(v,"presolveTolAbsLindep")) { return (int)evnerel.dparam.presolve_tol_abs_lindep; }
			if (Utils.Tools.Equals(v,"intpntCoTolInfeas")) { return (int)evnerel.dparam.intpnt_co_tol_infeas; }
			if (Utils.Tools.Equals(v,"mioRelGapConst")) { return (int)evnerel.dparam.mio_rel_gap_const; }
			if (Utils.Tools.Equals(v,"presolveTolAij")) { return (int)evnerel.dparam.presolve_tol_aij; }
			if (Utils.Tools.Equals(v,"mioMaxTimeAprxOpt")) { return (int)evnerel.dparam.mio_max_time_aprx_opt; }
			if (Utils.Tools.Equals(v,"intpntTolPath")) { return (int)evnerel.dparam.intpnt_tol_path; }
			if (Utils.Tools.Equals(v,"intpntNlMeritBal")) { return (int)evnerel.dparam.intpnt_nl_merit_bal; }
			if (Utils.Tools.Equals(v,"basisTolX")) { return (int)evnerel.dparam.basis_tol_x; }
			if (Utils.Tools.Equals(v,"intpntTolRelGap")) { return (int)evnerel.dparam.intpnt_tol_rel_gap; }
			if (Utils.Tools.Equals(v,"dataTolAijHuge")) { return (int)evnerel.dparam.data_tol_aij_huge; }
			if (Utils.Tools.Equals(v,"dataTolBoundWrn")) { return (int)evnerel.dparam.data_tol_bound_wrn; }
			if (Utils.Tools.Equals(v,"dataTolBoundInf")) { return (int)evnerel.dparam.data_tol_bound_inf; }
			if (Utils.Tools.Equals(v,"intpntTolPsafe")) { return (int)evnerel.dparam.intpnt_tol_psafe; }
			if (Utils.Tools.Equals(v,"intpntCoTolNearRel")) { return (int)evnerel.dparam.intpnt_co_tol_near_rel; }
			if (Utils.Tools.Equals(v,"intpntNlTolPfeas")) { return (int)evnerel.dparam.intpnt_nl_tol_pfeas; }
			if (Utils.Tools.Equals(v,"intpntNlTolDfeas")) { return (int)evnerel.dparam.intpnt_nl_tol_dfeas; }
			if (Utils.Tools.Equals(v,"mioTolRelGap")) { return (int)evnerel.dparam.mio_tol_rel_gap; }
			if (Utils.Tools.Equals(v,"intpntTolDfeas")) { return (int)evnerel.dparam.intpnt_tol_dfeas; }
			if (Utils.Tools.Equals(v,"mioNearTolAbsGap")) { return (int)evnerel.dparam.mio_near_tol_abs_gap; }
			if (Utils.Tools.Equals(v,"mioTolRelRelaxInt")) { return (int)evnerel.dparam.mio_tol_rel_relax_int; }
			if (Utils.Tools.Equals(v,"qcqoReformulateRelDropTol")) { return (int)evnerel.dparam.qcqo_reformulate_rel_drop_tol; }
			if (Utils.Tools.Equals(v,"dataTolQij")) { return (int)evnerel.dparam.data_tol_qij; }
			if (Utils.Tools.Equals(v,"intpntNlTolRelGap")) { return (int)evnerel.dparam.intpnt_nl_tol_rel_gap; }
			// The final key in this table, reached only after 67 failed comparisons. A miss on it
			// leads straight to the -1 below.
			if (Utils.Tools.Equals(v,"intpntCoTolPfeas")) { return (int)evnerel.dparam.intpnt_co_tol_pfeas; }
			return -1;
		}
		/// <summary>
		/// A three-valued switch made of "on", "off" and "free". The two-valued onoffkey method
		/// above has no "free" key, so it returns -1 for that same text.
		/// </summary>
		static private int String_to_simdupvec_value(string v) {
			if (Utils.Tools.Equals(v,"on")) { return (int)evnerel.simdupvec.on; }
			if (Utils.Tools.Equals(v,"off")) { return (int)evnerel.simdupvec.off; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.simdupvec.free; }
			return -1;
		}
		/// <summary>
		/// Accepts "gzip", "none" or "free". Any other compression name, such as "zip", fails all
		/// three tests and returns -1.
		/// </summary>
		static private int String_to_compresstype_value(string v) {
			if (Utils.Tools.Equals(v,"gzip")) { return (int)evnerel.compresstype.gzip; }
			if (Utils.Tools.Equals(v,"none")) { return (int)evnerel.compresstype.none; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.compresstype.free; }
			return -1;
		}
		/// <summary>
		/// Accepts "gen", "lp" and "mps". The last two are also dataformat keys, so a caller must
		/// pick this method when a name type is wanted rather than a file format.
		/// </summary>
		static private int String_to_nametype_value(string v) {
			if (Utils.Tools.Equals(v,"gen")) { return (int)evnerel.nametype.gen; }
			if (Utils.Tools.Equals(v,"lp")) { return (int)evnerel.nametype.lp; }
			if (Utils.Tools.Equals(v,"mps")) { return (int)evnerel.nametype.mps; }
			return -1;
		}
		/// <summary>
		/// Accepts three MPS reading modes, "strict", "relaxed" and "free", and returns -1 for
		/// anything else.
		/// </summary>
		static private int String_to_mpsformat_value(string v) {
			if (Utils.Tools.Equals(v,"strict")) { return (int)evnerel.mpsformat.strict; }
			if (Utils.Tools.Equals(v,"relaxed")) { return (int)evnerel.mpsformat.relaxed; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.mpsformat.free; }
			return -1;
		}
		/// <summary>
		/// Both keys carry a "type" prefix. "typeInt" maps to type_int and "typeCont" maps to
		/// type_cont. A bare "int" is not a key, so it falls through to -1.
		/// </summary>
		static private int String_to_variabletype_value(string v) {
			if (Utils.Tools.Equals(v,"typeInt")) { return (int)evnerel.variabletype.type_int; }
			if (Utils.Tools.Equals(v,"typeCont")) { return (int)evnerel.variabletype.type_cont; }
			return -1;
		}
		/// <summary>
		/// Accepts three convexity-check levels, "none", "simple" and "full". Since each appears
		/// once, the test order has no effect on the result.
		/// </summary>
		static private int String_to_checkconvexitytype_value(string v) {
			if (Utils.Tools.Equals(v,"simple")) { return (int)evnerel.checkconvexitytype.simple; }
			if (Utils.Tools.Equals(v,"none")) { return (int)evnerel.checkconvexitytype.none; }
			if (Utils.Tools.Equals(v,"full")) { return (int)evnerel.checkconvexitytype.full; }
			return -1;
		}
		/// <summary>
		/// Only "dan" and "eng" are keys. Any other language code returns -1.
		/// </summary>
		static private int String_to_language_value(string v) {
			if (Utils.Tools.Equals(v,"dan")) { return (int)evnerel.language.dan; }
			if (Utils.Tools.Equals(v,"eng")) { return (int)evnerel.language.eng; }
			return -1;
		}
		/// <summary>
		/// Accepts four start-point names. The two-word key "satisfyBounds" maps to satisfy_bounds,
		/// and "free" again maps to this method's own enum.
		/// </summary>
		static private int String_to_startpointtype_value(string v) {
			if (Utils.Tools.Equals(v,"guess")) { return (int)evnerel.startpointtype.guess; }
			if (Utils.Tools.Equals(v,"satisfyBounds")) { return (int)evnerel.startpointtype.satisfy_bounds; }
			if (Utils.Tools.Equals(v,"constant")) { return (int)evnerel.startpointtype.constant; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.startpointtype.free; }
			return -1;
		}
		/// <summary>
		/// Accepts "itg", "itr" and "bas". "bas" is also a stakey key below, and the two methods
		/// return members of different enums for it.
		/// </summary>
		static private int String_to_soltype_value(string v) {
			if (Utils.Tools.Equals(v,"itg")) { return (int)evnerel.soltype.itg; }
			if (Utils.Tools.Equals(v,"itr")) { return (int)evnerel.soltype.itr; }
			if (Utils.Tools.Equals(v,"bas")) { return (int)evnerel.soltype.bas; }
			return -1;
		}
		/// <summary>
		/// Only "pow2" and "free" are accepted. Other scaling names return -1.
		/// </summary>
		static private int String_to_scalingmethod_value(string v) {
			if (Utils.Tools.Equals(v,"pow2")) { return (int)evnerel.scalingmethod.pow2; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.scalingmethod.free; }
			return -1;
		}
		/// <summary>
		/// Maps "maxStrLen" and "licenseBufferLength" to members of the enum named value. The
		/// method name repeats that word because it follows the same String_to_&lt;enum&gt;_value
		/// pattern as the rest.
		/// </summary>
		static private int String_to_value_value(string v) {
			if (Utils.Tools.Equals(v,"maxStrLen")) { return (int)evnerel.value.max_str_len; }
			if (Utils.Tools.Equals(v,"licenseBufferLength")) { return (int)evnerel.value.license_buffer_length; }
			return -1;
		}
		/// <summary>
		/// Checks seven three- and six-letter status keys. "supbas" and "bas" are separate keys
		/// with separate members, and "supbas" is tested first.
		/// </summary>
		static private int String_to_stakey_value(string v) {
			if (Utils.Tools.Equals(v,"supbas")) { return (int)evnerel.stakey.supbas; }
			if (Utils.Tools.Equals(v,"bas")) { return (int)evnerel.stakey.bas; }
			if (Utils.Tools.Equals(v,"fix")) { return (int)evnerel.stakey.fix; }
			if (Utils.Tools.Equals(v,"low")) { return (int)evnerel.stakey.low; }
			if (Utils.Tools.Equals(v,"inf")) { return (int)evnerel.stakey.inf; }
			if (Utils.Tools.Equals(v,"unk")) { return (int)evnerel.stakey.unk; }
			if (Utils.Tools.Equals(v,"upr")) { return (int)evnerel.stakey.upr; }
			return -1;
		}
		/// <summary>
		/// Accepts four names: the onoffkey pair "on" and "off", plus "aggressive" and "free".
		/// "aggressive" is also a simdegen key, and here it returns the simreform member instead.
		/// </summary>
		static private int String_to_simreform_value(string v) {
			if (Utils.Tools.Equals(v,"on")) { return (int)evnerel.simreform.on; }
			if (Utils.Tools.Equals(v,"aggressive")) { return (int)evnerel.simreform.aggressive; }
			if (Utils.Tools.Equals(v,"off")) { return (int)evnerel.simreform.off; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.simreform.free; }
			return -1;
		}
		/// <summary>
		/// Integer information items, with 97 keys scanned linearly in the same way as the
		/// double-parameter table. An unknown name costs 97 Utils.Tools.Equals calls before -1
		/// comes back, and "simPrimalDegIter" is matched only at the last test. To add an item, add
		/// one if with its camelCase key and iinfitem member, keeping the key unique.
		/// </summary>
		static private int String_to_iinfitem_value(string v) {
			if (Utils.Tools.Equals(v,"rdNumintvar")) { return (int)evnerel.iinfitem.rd_numintvar; }
			if (Utils.Tools.Equals(v,"mioNumGcdCuts")) { return (int)evnerel.iinfitem.mio_num_gcd_cuts; }
			if (Utils.Tools.Equals(v,"rdNumbarvar")) { return (int)evnerel.iinfitem.rd_numbarvar; }
			if (Utils.Tools.Equals(v,"mioNumDisaggCuts")) { return (int)evnerel.iinfitem.mio_num_disagg_cuts; }
			if (Utils.Tools.Equals(v,"solBasSolsta")) { return (int)evnerel.iinfitem.sol_bas_solsta; }
			if (Utils.Tools.Equals(v,"stoNumATransposes")) { return (int)evnerel.iinfitem.sto_num_a_transposes; }
			if (Utils.Tools.Equals(v,"simSolveDual")) { return (int)evnerel.iinfitem.sim_solve_dual; }
			if (Utils.Tools.Equals(v,"mioNumcon")) { return (int)evnerel.iinfitem.mio_numcon; }
			if (Utils.Tools.Equals(v,"optNumvar")) { return (int)evnerel.iinfitem.opt_numvar; }
			if (Utils.Tools.Equals(v,"simNumvar")) { return (int)evnerel.iinfitem.sim_numvar; }
			if (Utils.Tools.Equals(v,"stoNumARealloc")) { return (int)evnerel.iinfitem.sto_num_a_realloc; }
			if (Utils.Tools.Equals(v,"mioNumLatticeCuts")) { return (int)evnerel.iinfitem.mio_num_lattice_cuts; }
			if (Utils.Tools.Equals(v,"simNetworkPrimalDegIter")) { return (int)evnerel.iinfitem.sim_network_primal_deg_iter; }
			if (Utils.Tools.Equals(v,"rdNumq")) { return (int)evnerel.iinfitem.rd_numq; }
			if (Utils.Tools.Equals(v,"mioNumFlowCoverCuts")) { return (int)evnerel.iinfitem.mio_num_flow_cover_cuts; }
			if (Utils.Tools.Equals(v,"mioNumBasisCuts")) { return (int)evnerel.iinfitem.mio_num_basis_cuts; }
			if (Utils.Tools.Equals(v,"anaProNumCon")) { return (int)evnerel.iinfitem.ana_pro_num_con; }
			if (Utils.Tools.Equals(v,"anaProNumVarInt")) { return (int)evnerel.iinfitem.ana_pro_num_var_int; }
			if (Utils.Tools.Equals(v,"simNetworkDualInfIter")) { return (int)evnerel.iinfitem.sim_network_dual_inf_iter; }
			if (Utils.Tools.Equals(v,"anaProNumVarCont")) { return (int)evnerel.iinfitem.ana_pro_num_var_cont; }
			if (Utils.Tools.Equals(v,"simDualIter")) { return (int)evnerel.iinfitem.sim_dual_iter; }
			if (Utils.Tools.Equals(v,"simDualDegIter")) { return (int)evnerel.iinfitem.sim_dual_deg_iter; }
			if (Utils.Tools.Equals(v,"intpntIter")) { return (int)evnerel.iinfitem.intpnt_iter; }
			if (Utils.Tools.Equals(v,"simNumcon")) { return (int)evnerel.iinfitem.sim_numcon; }
			if (Utils.Tools.Equals(v,"simPrimalDualIter")) { return (int)evnerel.iinfitem.sim_primal_dual_iter; }
			if (Utils.Tools.Equals(v,"anaProNumConUp")) { return (int)evnerel.iinfitem.ana_pro_num_con_up; }
			if (Utils.Tools.Equals(v,"mioNumKnapsurCoverCuts")) { return (int)evnerel.iinfitem.mio_num_knapsur_cover_cuts; }
			// "simPrimalDualHotstart" and "simPrimalDualHotstartLu" are separate keys with
			// separate members. The same holds for the other "...Hotstart" and "...HotstartLu"
			// pairs in this table.
			if (Utils.Tools.Equals(v,"simPrimalDualHotstart")) { return (int)evnerel.iinfitem.sim_primal_dual_hotstart; }
			if (Utils.Tools.Equals(v,"intpntSolveDual")) { return (int)evnerel.iinfitem.intpnt_solve_dual; }
			if (Utils.Tools.Equals(v,"simNetworkDualHotstart")) { return (int)evnerel.iinfitem.sim_network_dual_hotstart; }
			if (Utils.Tools.Equals(v,"optimizeResponse")) { return (int)evnerel.iinfitem.optimize_response; }
			if (Utils.Tools.Equals(v,"mioNumGomoryCuts")) { return (int)evnerel.iinfitem.mio_num_gomory_cuts; }
			if (Utils.Tools.Equals(v,"solItrProsta")) { return (int)evnerel.iinfitem.sol_itr_prosta; }
			if (Utils.Tools.Equals(v,"mioNumCoefRedcCuts")) { return (int)evnerel.iinfitem.mio_num_coef_redc_cuts; }
			if (Utils.Tools.Equals(v,"rdProtype")) { return (int)evnerel.iinfitem.rd_protype; }
			if (Utils.Tools.Equals(v,"mioNumCardgubCuts")) { return (int)evnerel.iinfitem.mio_num_cardgub_cuts; }
			if (Utils.Tools.Equals(v,"solItrSolsta")) { return (int)evnerel.iinfitem.sol_itr_solsta; }
			if (Utils.Tools.Equals(v,"mioNumLiftCuts")) { return (int)evnerel.iinfitem.mio_num_lift_cuts; }
			if (Utils.Tools.Equals(v,"anaProNumConFr")) { return (int)evnerel.iinfitem.ana_pro_num_con_fr; }
			if (Utils.Tools.Equals(v,"simPrimalDualHotstartLu")) { return (int)evnerel.iinfitem.sim_primal_dual_hotstart_lu; }
			if (Utils.Tools.Equals(v,"mioNumint")) { return (int)evnerel.iinfitem.mio_numint; }
			if (Utils.Tools.Equals(v,"solItgSolsta")) { return (int)evnerel.iinfitem.sol_itg_solsta; }
			if (Utils.Tools.Equals(v,"simDualInfIter")) { return (int)evnerel.iinfitem.sim_dual_inf_iter; }
			if (Utils.Tools.Equals(v,"mioNumvar")) { return (int)evnerel.iinfitem.mio_numvar; }
			if (Utils.Tools.Equals(v,"mioConstructSolution")) { return (int)evnerel.iinfitem.mio_construct_solution; }
			if (Utils.Tools.Equals(v,"anaProNumVar")) { return (int)evnerel.iinfitem.ana_pro_num_var; }
			if (Utils.Tools.Equals(v,"stoNumACacheFlushes")) { return (int)evnerel.iinfitem.sto_num_a_cache_flushes; }
			if (Utils.Tools.Equals(v,"solIntProsta")) { return (int)evnerel.iinfitem.sol_int_prosta; }
			if (Utils.Tools.Equals(v,"simNetworkDualDegIter")) { return (int)evnerel.iinfitem.sim_network_dual_deg_iter; }
			if (Utils.Tools.Equals(v,"solIntSolsta")) { return (int)evnerel.iinfitem.sol_int_solsta; }
			if (Utils.Tools.Equals(v,"rdNumvar")) { return (int)evnerel.iinfitem.rd_numvar; }
			if (Utils.Tools.Equals(v,"simPrimalDualDegIter")) { return (int)evnerel.iinfitem.sim_primal_dual_deg_iter; }
			if (Utils.Tools.Equals(v,"anaProNumVarLo")) { return (int)evnerel.iinfitem.ana_pro_num_var_lo; }
			if (Utils.Tools.Equals(v,"solBasProsta")) { return (int)evnerel.iinfitem.sol_bas_prosta; }
			if (Utils.Tools.Equals(v,"simNetworkPrimalIter")) { return (int)evnerel.iinfitem.sim_network_primal_iter; }
			if (Utils.Tools.Equals(v,"anaProNumConLo")) { return (int)evnerel.iinfitem.ana_pro_num_con_lo; }
			if (Utils.Tools.Equals(v,"mioNumContraCuts")) { return (int)evnerel.iinfitem.mio_num_contra_cuts; }
			if (Utils.Tools.Equals(v,"simNetworkDualHotstartLu")) { return (int)evnerel.iinfitem.sim_network_dual_hotstart_lu; }
			if (Utils.Tools.Equals(v,"simNetworkPrimalInfIter")) { return (int)evnerel.iinfitem.sim_network_primal_inf_iter; }
			if (Utils.Tools.Equals(v,"simPrimalHotstart")) { return (int)evnerel.iinfitem.sim_primal_hotstart; }
			if (Utils.Tools.Equals(v,"mioNumBranch")) { return (int)evnerel.iinfitem.mio_num_branch; }
			if (Utils.Tools.Equals(v,"mioNumGubCoverCuts")) { return (int)evnerel.iinfitem.mio_num_gub_cover_cuts; }
			if (Utils.Tools.Equals(v,"mioNumRelax")) { return (int)evnerel.iinfitem.mio_num_relax; }
			if (Utils.Tools.Equals(v,"mioNumObjCuts")) { return (int)evnerel.iinfitem.mio_num_obj_cuts; }
			if (Utils.Tools.Equals(v,"mioNumIntSolutions")) { return (int)evnerel.iinfitem.mio_num_int_solutions; }
			if (Utils.Tools.Equals(v,"simPrimalHotstartLu")) { return (int)evnerel.iinfitem.sim_primal_hotstart_lu; }
			if (Utils.Tools.Equals(v,"mioConstructNumRoundings")) { return (int)evnerel.iinfitem.mio_construct_num_roundings; }
			if (Utils.Tools.Equals(v,"anaProNumConEq")) { return (int)evnerel.iinfitem.ana_pro_num_con_eq; }
			if (Utils.Tools.Equals(v,"anaProNumVarRa")) { return (int)evnerel.iinfitem.ana_pro_num_var_ra; }
			if (Utils.Tools.Equals(v,"mioObjBoundDefined")) { return (int)evnerel.iinfitem.mio_obj_bound_defined; }
			if (Utils.Tools.Equals(v,"simPrimalInfIter")) { return (int)evnerel.iinfitem.sim_primal_inf_iter; }
			if (Utils.Tools.Equals(v,"rdNumcon")) { return (int)evnerel.iinfitem.rd_numcon; }
			if (Utils.Tools.Equals(v,"rdNumcone")) { return (int)evnerel.iinfitem.rd_numcone; }
			if (Utils.Tools.Equals(v,"anaProNumVarFr")) { return (int)evnerel.iinfitem.ana_pro_num_var_fr; }
			if (Utils.Tools.Equals(v,"mioNumActiveNodes")) { return (int)evnerel.iinfitem.mio_num_active_nodes; }
			if (Utils.Tools.Equals(v,"anaProNumVarBin")) { return (int)evnerel.iinfitem.ana_pro_num_var_bin; }
			if (Utils.Tools.Equals(v,"simNetworkPrimalHotstartLu")) { return (int)evnerel.iinfitem.sim_network_primal_hotstart_lu; }
			if (Utils.Tools.Equals(v,"simPrimalIter")) { return (int)evnerel.iinfitem.sim_primal_iter; }
			if (Utils.Tools.Equals(v,"simDualHotstart")) { return (int)evnerel.iinfitem.sim_dual_hotstart; }
			if (Utils.Tools.Equals(v,"mioInitialSolution")) { return (int)evnerel.iinfitem.mio_initial_solution; }
			if (Utils.Tools.Equals(v,"intpntNumThreads")) { return (int)evnerel.iinfitem.intpnt_num_threads; }
			if (Utils.Tools.Equals(v,"simDualHotstartLu")) { return (int)evnerel.iinfitem.sim_dual_hotstart_lu; }
			if (Utils.Tools.Equals(v,"anaProNumVarUp")) { return (int)evnerel.iinfitem.ana_pro_num_var_up; }
			if (Utils.Tools.Equals(v,"simNetworkDualIter")) { return (int)evnerel.iinfitem.sim_network_dual_iter; }
			if (Utils.Tools.Equals(v,"mioNumCliqueCuts")) { return (int)evnerel.iinfitem.mio_num_clique_cuts; }
			if (Utils.Tools.Equals(v,"anaProNumVarEq")) { return (int)evnerel.iinfitem.ana_pro_num_var_eq; }
			if (Utils.Tools.Equals(v,"intpntFactorDimDense")) { return (int)evnerel.iinfitem.intpnt_factor_dim_dense; }
			if (Utils.Tools.Equals(v,"concurrentFastestOptimizer")) { return (int)evnerel.iinfitem.concurrent_fastest_optimizer; }
			if (Utils.Tools.Equals(v,"mioUserObjCut")) { return (int)evnerel.iinfitem.mio_user_obj_cut; }
			if (Utils.Tools.Equals(v,"simNetworkPrimalHotstart")) { return (int)evnerel.iinfitem.sim_network_primal_hotstart; }
			if (Utils.Tools.Equals(v,"simPrimalDualInfIter")) { return (int)evnerel.iinfitem.sim_primal_dual_inf_iter; }
			if (Utils.Tools.Equals(v,"anaProNumConRa")) { return (int)evnerel.iinfitem.ana_pro_num_con_ra; }
			if (Utils.Tools.Equals(v,"mioNumPlanLocCuts")) { return (int)evnerel.iinfitem.mio_num_plan_loc_cuts; }
			if (Utils.Tools.Equals(v,"mioTotalNumCuts")) { return (int)evnerel.iinfitem.mio_total_num_cuts; }
			if (Utils.Tools.Equals(v,"optNumcon")) { return (int)evnerel.iinfitem.opt_numcon; }
			if (Utils.Tools.Equals(v,"solItgProsta")) { return (int)evnerel.iinfitem.sol_itg_prosta; }
			// The last iinfitem key. After this comparison fails, the method returns -1.
			if (Utils.Tools.Equals(v,"simPrimalDegIter")) { return (int)evnerel.iinfitem.sim_primal_deg_iter; }
			return -1;
		}
		/// <summary>
		/// Accepts "col" and "row" only, and returns -1 for any other output layout.
		/// </summary>
		static private int String_to_xmlwriteroutputtype_value(string v) {
			if (Utils.Tools.Equals(v,"col")) { return (int)evnerel.xmlwriteroutputtype.col; }
			if (Utils.Tools.Equals(v,"row")) { return (int)evnerel.xmlwriteroutputtype.row; }
			return -1;
		}
		/// <summary>
		/// Checks eleven optimizer names. "mixedInt" and "mixedIntConic" are distinct keys, as are
		/// "free" and "freeSimplex", and each maps to its own member. For example, "freeSimplex" is
		/// matched at the eleventh and last test.
		/// </summary>
		static private int String_to_optimizertype_value(string v) {
			if (Utils.Tools.Equals(v,"intpnt")) { return (int)evnerel.optimizertype.intpnt; }
			if (Utils.Tools.Equals(v,"concurrent")) { return (int)evnerel.optimizertype.concurrent; }
			if (Utils.Tools.Equals(v,"mixedIntConic")) { return (int)evnerel.optimizertype.mixed_int_conic; }
			if (Utils.Tools.Equals(v,"mixedInt")) { return (int)evnerel.optimizertype.mixed_int; }
			if (Utils.Tools.Equals(v,"dualSimplex")) { return (int)evnerel.optimizertype.dual_simplex; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.optimizertype.free; }
			if (Utils.Tools.Equals(v,"primalDualSimplex")) { return (int)evnerel.optimizertype.primal_dual_simplex; }
			if (Utils.Tools.Equals(v,"conic")) { return (int)evnerel.optimizertype.conic; }
			if (Utils.Tools.Equals(v,"primalSimplex")) { return (int)evnerel.optimizertype.primal_simplex; }
			if (Utils.Tools.Equals(v,"networkPrimalSimplex")) { return (int)evnerel.optimizertype.network_primal_simplex; }
			if (Utils.Tools.Equals(v,"freeSimplex")) { return (int)evnerel.optimizertype.free_simplex; }
			return -1;
		}
		/// <summary>
		/// Accepts the same three words as String_to_simdupvec_value, "on", "off" and "free", but
		/// returns presolvemode members. The result is only meaningful for presolve settings.
		/// </summary>
		static private int String_to_presolvemode_value(string v) {
			if (Utils.Tools.Equals(v,"on")) { return (int)evnerel.presolvemode.on; }
			if (Utils.Tools.Equals(v,"off")) { return (int)evnerel.presolvemode.off; }
			if (Utils.Tools.Equals(v,"free")) { return (int)evnerel.presolvemode.free; }
			return -1;
		}
	}
}
