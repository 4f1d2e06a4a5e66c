namespace evnerel {

/// <summary>
/// Each member carries an explicit value, so reordering members keeps their integers, but changing
/// a number changes what any stored or compared integer means.
/// </summary>
public enum prosta {
  unknown = 0,
  prim_and_dual_feas = 1,
  prim_feas = 2,
  dual_feas = 3,
  prim_infeas = 4,
  dual_infeas = 5,
  prim_and_dual_infeas = 6,
  ill_posed = 7,
  near_prim_and_dual_feas = 8,
  near_prim_feas = 9,
  near_dual_feas = 10,
  prim_infeas_or_unbounded = 11
} // enum prosta

/// <summary>
/// The prefixes group the codes by value range: ok is 0, wrn_ codes lie in 50 to 950, err_ codes in
/// 1000 to 6020, and trm_ codes start at 10000.
/// </summary>
public enum rescode {
  ok = 0,
  wrn_open_param_file = 50,
  wrn_large_bound = 51,
  wrn_large_lo_bound = 52,
  wrn_large_up_bound = 53,
  wrn_large_con_fx = 54,
  wrn_large_cj = 57,
  wrn_large_aij = 62,
  wrn_zero_aij = 63,
  wrn_name_max_len = 65,
  wrn_spar_max_len = 66,
  wrn_mps_split_rhs_vector = 70,
  wrn_mps_split_ran_vector = 71,
  wrn_mps_split_bou_vector = 72,
  wrn_lp_old_quad_format = 80,
  wrn_lp_drop_variable = 85,
  wrn_nz_in_upr_tri = 200,
  wrn_dropped_nz_qobj = 201,
  wrn_ignore_integer = 250,
  wrn_no_global_optimizer = 251,
  wrn_mio_infeasible_final = 270,
  wrn_sol_filter = 300,
  wrn_undef_sol_file_name = 350,
  wrn_sol_file_ignored_con = 351,
  wrn_sol_file_ignored_var = 352,
  wrn_too_few_basis_vars = 400,
  wrn_too_many_basis_vars = 405,
  wrn_no_nonlinear_function_write = 450,
  wrn_license_expire = 500,
  wrn_license_server = 501,
  wrn_empty_name = 502,
  wrn_using_generic_names = 503,
  wrn_license_feature_expire = 505,
  wrn_param_name_dou = 510,
  wrn_param_name_int = 511,
  wrn_param_name_str = 512,
  wrn_param_str_value = 515,
  wrn_param_ignored_cmio = 516,
  wrn_zeros_in_sparse_row = 705,
  wrn_zeros_in_sparse_col = 710,
  wrn_too_many_threads_concurrent = 750,
  wrn_incomplete_linear_dependency_check = 800,
  wrn_eliminator_space = 801,
  wrn_presolve_outofspace = 802,
  wrn_write_changed_names = 803,
  wrn_write_discarded_cfix = 804,
  wrn_construct_solution_infeas = 805,
  wrn_construct_invalid_sol_itg = 807,
  wrn_construct_no_sol_itg = 810,
  wrn_duplicate_constraint_names = 850,
  wrn_duplicate_variable_names = 851,
  wrn_duplicate_barvariable_names = 852,
  wrn_duplicate_cone_names = 853,
  wrn_ana_large_bounds = 900,
  wrn_ana_c_zero = 901,
  wrn_ana_empty_cols = 902,
  wrn_ana_close_bounds = 903,
  wrn_ana_almost_int_bounds = 904,
  wrn_quad_cones_with_root_fixed_at_zero = 930,
  wrn_rquad_cones_with_root_fixed_at_zero = 931,
  wrn_no_dualizer = 950,
  /// <summary>
  /// This is the first err_ value; every warning stays below it.
  /// </summary>
  err_license = 1000,
  err_license_expired = 1001,
  err_license_version = 1002,
  err_size_license = 1005,
  err_prob_license = 1006,
  err_file_license = 1007,
  err_missing_license_file = 1008,
  err_size_license_con = 1010,
  err_size_license_var = 1011,
  err_size_license_intvar = 1012,
  err_optimizer_license = 1013,
  err_flexlm = 1014,
  err_license_server = 1015,
  err_license_max = 1016,
  err_license_moseklm_daemon = 1017,
  err_license_feature = 1018,
  err_platform_not_licensed = 1019,
  err_license_cannot_allocate = 1020,
  err_license_cannot_connect = 1021,
  err_license_invalid_hostid = 1025,
  err_license_server_version = 1026,
  err_license_no_server_support = 1027,
  err_license_no_server_line = 1028,
  err_open_dl = 1030,
  err_older_dll = 1035,
  err_newer_dll = 1036,
  err_link_file_dll = 1040,
  err_thread_mutex_init = 1045,
  err_thread_mutex_lock = 1046,
  err_thread_mutex_unlock = 1047,
  err_thread_create = 1048,
  err_thread_cond_init = 1049,
  err_unknown = 1050,
  err_space = 1051,
  err_file_open = 1052,
  err_file_read = 1053,
  err_file_write = 1054,
  err_data_file_ext = 1055,
  err_invalid_file_name = 1056,
  err_invalid_sol_file_name = 1057,
  err_end_of_file = 1059,
  err_null_env = 1060,
  err_null_task = 1061,
  err_invalid_stream = 1062,
  err_no_init_env = 1063,
  err_invalid_task = 1064,
  err_null_pointer = 1065,
  err_living_tasks = 1066,
  err_blank_name = 1070,
  err_dup_name = 1071,
  err_invalid_obj_name = 1075,
  err_invalid_con_name = 1076,
  err_invalid_var_name = 1077,
  err_invalid_cone_name = 1078,
  err_invalid_barvar_name = 1079,
  err_space_leaking = 1080,
  err_space_no_info = 1081,
  err_read_format = 1090,
  err_mps_file = 1100,
  err_mps_inv_field = 1101,
  err_mps_inv_marker = 1102,
  err_mps_null_con_name = 1103,
  err_mps_null_var_name = 1104,
  err_mps_undef_con_name = 1105,
  err_mps_undef_var_name = 1106,
  err_mps_inv_con_key = 1107,
  err_mps_inv_bound_key = 1108,
  err_mps_inv_sec_name = 1109,
  err_mps_no_objective = 1110,
  err_mps_splitted_var = 1111,
  err_mps_mul_con_name = 1112,
  err_mps_mul_qsec = 1113,
  err_mps_mul_qobj = 1114,
  err_mps_inv_sec_order = 1115,
  err_mps_mul_csec = 1116,
  err_mps_cone_type = 1117,
  err_mps_cone_overlap = 1118,
  err_mps_cone_repeat = 1119,
  err_mps_invalid_objsense = 1122,
  err_mps_tab_in_field2 = 1125,
  err_mps_tab_in_field3 = 1126,
  err_mps_tab_in_field5 = 1127,
  err_mps_invalid_obj_name = 1128,
  err_ord_invalid_branch_dir = 1130,
  err_ord_invalid = 1131,
  err_lp_incompatible = 1150,
  err_lp_empty = 1151,
  err_lp_dup_slack_name = 1152,
  err_write_mps_invalid_name = 1153,
  err_lp_invalid_var_name = 1154,
  err_lp_free_constraint = 1155,
  err_write_opf_invalid_var_name = 1156,
  err_lp_file_format = 1157,
  err_write_lp_format = 1158,
  err_read_lp_missing_end_tag = 1159,
  err_lp_format = 1160,
  err_write_lp_non_unique_name = 1161,
  err_read_lp_nonexisting_name = 1162,
  err_lp_write_conic_problem = 1163,
  err_lp_write_geco_problem = 1164,
  err_writing_file = 1166,
  err_opf_format = 1168,
  err_opf_new_variable = 1169,
  err_invalid_name_in_sol_file = 1170,
  err_lp_invalid_con_name = 1171,
  err_opf_premature_eof = 1172,
  err_argument_lenneq = 1197,
  err_argument_type = 1198,
  err_nr_arguments = 1199,
  err_in_argument = 1200,
  err_argument_dimension = 1201,
  err_index_is_too_small = 1203,
  err_index_is_too_large = 1204,
  err_param_name = 1205,
  err_param_name_dou = 1206,
  err_param_name_int = 1207,
  err_param_name_str = 1208,
  err_param_index = 1210,
  err_param_is_too_large = 1215,
  err_param_is_too_small = 1216,
  err_param_value_str = 1217,
  err_param_type = 1218,
  err_inf_dou_index = 1219,
  err_inf_int_index = 1220,
  err_index_arr_is_too_small = 1221,
  err_index_arr_is_too_large = 1222,
  err_inf_lint_index = 1225,
  err_arg_is_too_small = 1226,
  err_arg_is_too_large = 1227,
  err_invalid_whichsol = 1228,
  err_inf_dou_name = 1230,
  err_inf_int_name = 1231,
  err_inf_type = 1232,
  err_inf_lint_name = 1234,
  err_index = 1235,
  err_whichsol = 1236,
  err_solitem = 1237,
  err_whichitem_not_allowed = 1238,
  err_maxnumcon = 1240,
  err_maxnumvar = 1241,
  err_maxnumbarvar = 1242,
  err_maxnumqnz = 1243,
  err_too_small_max_num_nz = 1245,
  err_invalid_idx = 1246,
  err_invalid_max_num = 1247,
  err_numconlim = 1250,
  err_numvarlim = 1251,
  err_too_small_maxnumanz = 1252,
  err_inv_aptre = 1253,
  err_mul_a_element = 1254,
  err_inv_bk = 1255,
  err_inv_bkc = 1256,
  err_inv_bkx = 1257,
  err_inv_var_type = 1258,
  err_solver_probtype = 1259,
  err_objective_range = 1260,
  /// <summary>
  /// err_first and err_last are separate codes from err_firsti, err_lasti, err_firstj and err_lastj
  /// further down; do not merge them.
  /// </summary>
  err_first = 1261,
  err_last = 1262,
  err_negative_surplus = 1263,
  err_negative_append = 1264,
  err_undef_solution = 1265,
  err_basis = 1266,
  err_inv_skc = 1267,
  err_inv_skx = 1268,
  err_inv_sk_str = 1269,
  err_inv_sk = 1270,
  err_inv_cone_type_str = 1271,
  err_inv_cone_type = 1272,
  err_inv_skn = 1274,
  err_invalid_surplus = 1275,
  err_inv_name_item = 1280,
  err_pro_item = 1281,
  err_invalid_format_type = 1283,
  err_firsti = 1285,
  err_lasti = 1286,
  err_firstj = 1287,
  err_lastj = 1288,
  err_max_len_is_too_small = 1289,
  err_nonlinear_equality = 1290,
  err_nonconvex = 1291,
  err_nonlinear_ranged = 1292,
  err_con_q_not_psd = 1293,
  err_con_q_not_nsd = 1294,
  err_obj_q_not_psd = 1295,
  err_obj_q_not_nsd = 1296,
  err_argument_perm_array = 1299,
  err_cone_index = 1300,
  err_cone_size = 1301,
  err_cone_overlap = 1302,
  err_cone_rep_var = 1303,
  err_maxnumcone = 1304,
  err_cone_type = 1305,
  err_cone_type_str = 1306,
  err_cone_overlap_append = 1307,
  err_remove_cone_variable = 1310,
  err_sol_file_invalid_number = 1350,
  err_huge_c = 1375,
  err_huge_aij = 1380,
  err_lower_bound_is_a_nan = 1390,
  err_upper_bound_is_a_nan = 1391,
  err_infinite_bound = 1400,
  err_inv_qobj_subi = 1401,
  err_inv_qobj_subj = 1402,
  err_inv_qobj_val = 1403,
  err_inv_qcon_subk = 1404,
  err_inv_qcon_subi = 1405,
  err_inv_qcon_subj = 1406,
  err_inv_qcon_val = 1407,
  err_qcon_subi_too_small = 1408,
  err_qcon_subi_too_large = 1409,
  err_qobj_upper_triangle = 1415,
  err_qcon_upper_triangle = 1417,
  err_fixed_bound_values = 1425,
  err_nonlinear_functions_not_allowed = 1428,
  err_user_func_ret = 1430,
  err_user_func_ret_data = 1431,
  err_user_nlo_func = 1432,
  err_user_nlo_eval = 1433,
  err_user_nlo_eval_hessubi = 1440,
  err_user_nlo_eval_hessubj = 1441,
  err_invalid_objective_sense = 1445,
  err_undefined_objective_sense = 1446,
  err_y_is_undefined = 1449,
  err_nan_in_double_data = 1450,
  err_nan_in_blc = 1461,
  err_nan_in_buc = 1462,
  err_nan_in_c = 1470,
  err_nan_in_blx = 1471,
  err_nan_in_bux = 1472,
  err_nan_in_aij = 1473,
  err_inv_problem = 1500,
  err_mixed_problem = 1501,
  err_inv_conic_problem = 1502,
  err_global_inv_conic_problem = 1503,
  err_invalid_network_problem = 1504,
  err_inv_optimizer = 1550,
  err_mio_no_optimizer = 1551,
  err_no_optimizer_var_type = 1552,
  err_mio_not_loaded = 1553,
  err_postsolve = 1580,
  err_overflow = 1590,
  err_no_basis_sol = 1600,
  err_basis_factor = 1610,
  err_basis_singular = 1615,
  err_factor = 1650,
  err_feasrepair_cannot_relax = 1700,
  err_feasrepair_solving_relaxed = 1701,
  err_feasrepair_inconsistent_bound = 1702,
  err_repair_invalid_problem = 1710,
  err_repair_optimization_failed = 1711,
  err_name_max_len = 1750,
  err_name_is_null = 1760,
  err_invalid_compression = 1800,
  err_invalid_iomode = 1801,
  err_no_primal_infeas_cer = 2000,
  err_no_dual_infeas_cer = 2001,
  err_no_solution_in_callback = 2500,
  err_inv_marki = 2501,
  err_inv_markj = 2502,
  err_inv_numi = 2503,
  err_inv_numj = 2504,
  err_cannot_clone_nl = 2505,
  err_cannot_handle_nl = 2506,
  err_invalid_accmode = 2520,
  err_mbt_incompatible = 2550,
  err_mbt_invalid = 2551,
  err_task_incompatible = 2560,
  err_task_invalid = 2561,
  err_lu_max_num_tries = 2800,
  err_invalid_utf8 = 2900,
  err_invalid_wchar = 2901,
  err_no_dual_for_itg_sol = 2950,
  err_no_snx_for_bas_sol = 2953,
  /// <summary>
  /// err_internal (3000), err_api_internal (3999) and err_mio_internal (5010) are three distinct
  /// codes and are not interchangeable.
  /// </summary>
  err_internal = 3000,
  err_api_array_too_small = 3001,
  err_api_cb_connect = 3002,
  err_api_fatal_error = 3005,
  err_sen_format = 3050,
  err_sen_undef_name = 3051,
  err_sen_index_range = 3052,
  err_sen_bound_invalid_up = 3053,
  err_sen_bound_invalid_lo = 3054,
  err_sen_index_invalid = 3055,
  err_sen_invalid_regexp = 3056,
  err_sen_solution_status = 3057,
  err_sen_numerical = 3058,
  err_concurrent_optimizer = 3059,
  err_sen_unhandled_problem_type = 3080,
  err_too_many_concurrent_tasks = 3090,
  err_unb_step_size = 3100,
  err_identical_tasks = 3101,
  err_ad_invalid_codelist = 3102,
  err_ad_invalid_operator = 3103,
  err_ad_invalid_operand = 3104,
  err_ad_missing_operand = 3105,
  err_ad_missing_return = 3106,
  err_invalid_branch_direction = 3200,
  err_invalid_branch_priority = 3201,
  err_no_dual_info_for_itg_sol = 3300,
  err_internal_test_failed = 3500,
  err_xml_invalid_problem_type = 3600,
  err_invalid_ampl_stub = 3700,
  err_int64_to_int32_cast = 3800,
  err_size_license_numcores = 3900,
  err_infeas_undefined = 3910,
  err_no_barx_for_solution = 3915,
  err_no_bars_for_solution = 3916,
  err_bar_var_dim = 3920,
  err_sym_mat_invalid_row_index = 3940,
  err_sym_mat_invalid_col_index = 3941,
  err_sym_mat_not_lower_tringular = 3942,
  err_sym_mat_invalid_value = 3943,
  err_sym_mat_duplicate = 3944,
  err_invalid_sym_mat_dim = 3950,
  err_api_internal = 3999,
  err_invalid_file_format_for_sym_mat = 4000,
  err_invalid_file_format_for_cones = 4005,
  err_invalid_file_format_for_general_nl = 4010,
  err_duplicate_constraint_names = 4500,
  err_duplicate_variable_names = 4501,
  err_duplicate_barvariable_names = 4502,
  err_duplicate_cone_names = 4503,
  err_non_unique_array = 5000,
  err_argument_is_too_large = 5005,
  err_mio_internal = 5010,
  err_invalid_problem_type = 6000,
  err_unhandled_solution_status = 6010,
  err_upper_triangle = 6020,
  /// <summary>
  /// From here on the codes are trm_, all at 10000 or above, well clear of the largest err_ value
  /// of 6020.
  /// </summary>
  trm_max_iterations = 10000,
  trm_max_time = 10001,
  trm_objective_range = 10002,
  trm_mio_near_rel_gap = 10003,
  trm_mio_near_abs_gap = 10004,
  trm_stall = 10006,
  trm_user_callback = 10007,
  trm_mio_num_relaxs = 10008,
  trm_mio_num_branches = 10009,
  trm_num_max_num_int_solutions = 10015,
  trm_max_num_setbacks = 10020,
  trm_numerical_problem = 10025,
  /// <summary>
  /// trm_internal and trm_internal_stop differ by one and are separate members.
  /// </summary>
  trm_internal = 10030,
  trm_internal_stop = 10031
} // enum rescode

/// <summary>
/// This enum has its own numbering of categories, from 0 to 4; its values do not match the ranges
/// of rescode, so a category cannot be got by comparing a code's value with these numbers.
/// </summary>
public enum rescodetype {
  ok = 0,
  wrn = 1,
  trm = 2,
  err = 3,
  unk = 4
} // enum rescodetype

public enum scopr {
  ent = 0,
  exp = 1,
  log = 2,
  pow = 3
} // enum scopr

/// <summary>
/// none is 0 and free is 1 here, in the same way as in simhotstart; in simdupvec and simreform, off
/// is 0 and free is 2.
/// </summary>
public enum simdegen {
  none = 0,
  free = 1,
  aggressive = 2,
  moderate = 3,
  minimum = 4
} // enum simdegen

/// <summary>
/// free has the value 2 here, not 1 as in simdegen and simhotstart.
/// </summary>
public enum simdupvec {
  off = 0,
  on = 1,
  free = 2
} // enum simdupvec

public enum simhotstart {
  none = 0,
  free = 1,
  status_keys = 2
} // enum simhotstart

public enum simreform {
  off = 0,
  on = 1,
  free = 2,
  aggressive = 3
} // enum simreform

/// <summary>
/// The values run from 0 to 7 with no gaps, so a member can index an array of length 8.
/// </summary>
public enum solitem {
  xc = 0,
  xx = 1,
  y = 2,
  slc = 3,
  suc = 4,
  slx = 5,
  sux = 6,
  snx = 7
} // enum solitem

/// <summary>
/// No member has the value 7; the numbers go from dual_infeas_cer (6) straight to near_optimal (8),
/// so iterating from 0 to the highest value meets a number with no name.
/// </summary>
public enum solsta {
  unknown = 0,
  optimal = 1,
  prim_feas = 2,
  dual_feas = 3,
  prim_and_dual_feas = 4,
  prim_infeas_cer = 5,
  dual_infeas_cer = 6,
  near_optimal = 8,
  near_prim_feas = 9,
  near_dual_feas = 10,
  near_prim_and_dual_feas = 11,
  near_prim_infeas_cer = 12,
  near_dual_infeas_cer = 13,
  integer_optimal = 14,
  near_integer_optimal = 15
} // enum solsta

/// <summary>
/// itr, bas and itg are 0, 1 and 2, so a member can index an array of length 3.
/// </summary>
public enum soltype {
  itr = 0,
  bas = 1,
  itg = 2
} // enum soltype

/// <summary>
/// The values run from 0 to 25 with no gaps; a new parameter added at the end takes 26, and
/// inserting one in the middle would shift the meaning of every later value.
/// </summary>
public enum sparam {
  bas_sol_file_name = 0,
  data_file_name = 1,
  debug_file_name = 2,
  feasrepair_name_prefix = 3,
  feasrepair_name_separator = 4,
  feasrepair_name_wsumviol = 5,
  int_sol_file_name = 6,
  itr_sol_file_name = 7,
  mio_debug_string = 8,
  param_comment_sign = 9,
  param_read_file_name = 10,
  param_write_file_name = 11,
  read_mps_bou_name = 12,
  read_mps_obj_name = 13,
  read_mps_ran_name = 14,
  read_mps_rhs_name = 15,
  sensitivity_file_name = 16,
  sensitivity_res_file_name = 17,
  sol_filter_xc_low = 18,
  sol_filter_xc_upr = 19,
  sol_filter_xx_low = 20,
  sol_filter_xx_upr = 21,
  stat_file_name = 22,
  stat_key = 23,
  stat_name = 24,
  write_lp_gen_var_name = 25
} // enum sparam

/// <summary>
/// low and upr are separate members here, where the fusion StatusKey has a single OnBound; the two
/// enums also number their members differently.
/// </summary>
public enum stakey {
  unk = 0,
  bas = 1,
  supbas = 2,
  low = 3,
  upr = 4,
  fix = 5,
  inf = 6
} // enum stakey

/// <summary>
/// The values run from 0 to 3; rescodetype also uses the names err and wrn, with different numbers.
/// </summary>
public enum streamtype {
  log = 0,
  msg = 1,
  err = 2,
  wrn = 3
} // enum streamtype

/// <summary>
/// sparse, with the value 0, is the only member, so the default value of this type is sparse.
/// </summary>
public enum symmattype {
  sparse = 0
} // enum symmattype

/// <summary>
/// type_cont is 0, so a variabletype left at its default value is continuous.
/// </summary>
public enum variabletype {
  type_cont = 0,
  type_int = 1
} // enum variabletype

public enum xmlwriteroutputtype {
  row = 0,
  col = 1
} // enum xmlwriteroutputtype

} // namespace evnerel

namespace evnerel.fusion {

/// <summary>
/// Anything is 0, so a field of this type left at its default value sets no condition on the
/// status.
/// </summary>
public enum AccSolutionStatus {
  Anything = 0,
  Optimal = 1,
  NearOptimal = 2,
  Feasible = 3,
  Certificate = 4
} // enum AccSolutionStatus

/// <summary>
/// Undefined is 0, so an ObjectiveSense left at its default value is neither Minimize nor Maximize.
/// </summary>
public enum ObjectiveSense {
  Undefined = 0,
  Minimize = 1,
  Maximize = 2
} // enum ObjectiveSense

public enum PSDKey {
  IsSymPSD = 0,
  IsTrilPSD = 1,
  IsLinPSD = 2
} // enum PSDKey

/// <summary>
/// The values run from 0 to 6 with no gaps; EqualsTo is 0 and is therefore the default value.
/// </summary>
public enum RelationKey {
  EqualsTo = 0,
  LessThan = 1,
  GreaterThan = 2,
  IsFree = 3,
  InQCone = 4,
  InRotatedQCone = 5,
  InRange = 6
} // enum RelationKey

/// <summary>
/// Undefined (0) and Unknown (1) are distinct; a SolutionStatus left at its default value is
/// Undefined, not Unknown.
/// </summary>
public enum SolutionStatus {
  Undefined = 0,
  Unknown = 1,
  Optimal = 2,
  NearOptimal = 3,
  Feasible = 4,
  NearFeasible = 5,
  Certificate = 6,
  NearCertificate = 7
} // enum SolutionStatus

/// <summary>
/// Default is 0 and comes before Basic, Interior and Integer, so these values are off by one from
/// soltype, where bas is 1 and itg is 2 but itr is 0.
/// </summary>
public enum SolutionType {
  Default = 0,
  Basic = 1,
  Interior = 2,
  Integer = 3
} // enum SolutionType

/// <summary>
/// OnBound covers what stakey splits into low and upr, and Infinity is 4 here while stakey's inf is
/// 6; a mapping from stakey has to be written out member by member.
/// </summary>
public enum StatusKey {
  Unknown = 0,
  Basic = 1,
  SuperBasic = 2,
  OnBound = 3,
  Infinity = 4
} // enum StatusKey

} // namespace evnerel.fusion
