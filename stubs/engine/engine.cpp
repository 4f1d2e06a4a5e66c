// Engine stand-in: the task store. This is not the solver engine that src/Task.cs was written
// for (it can't be had) but a plain replacement for it: each task entry point that the wrappers
// in src/ call, except the files, keeps the data that is put and gives it back on get, keeps
// names, parameters and the three solutions, computes objective values and violations from the
// data, writes summaries, and hands optimize on to solve.cpp (GLPK, DSDP). env.cpp holds the
// environment, licence and code tables; files.cpp the files.
#include "task.h"
#include <algorithm>
#include <chrono>
#include <cmath>
#include <cstdarg>
#include <cstdio>
#include <cstring>
#include <set>
#include <type_traits>

// rescode members of src/Enums.cs returned here.
constexpr int err_file_open = 1052, err_null_env = 1060,
              err_invalid_stream = 1062, err_null_pointer = 1065, err_index_is_too_small = 1203,
              err_index_is_too_large = 1204, err_param_name = 1205, err_param_name_dou = 1206,
              err_param_name_int = 1207, err_param_name_str = 1208, err_param_index = 1210,
              err_param_value_str = 1217, err_invalid_whichsol = 1228,
              err_too_small_max_num_nz = 1245, err_inv_aptre = 1253, err_mul_a_element = 1254,
              err_inv_bk = 1255, err_inv_var_type = 1258, err_first = 1261, err_last = 1262,
              err_negative_append = 1264, err_undef_solution = 1265, err_inv_sk = 1270,
              err_max_len_is_too_small = 1289, err_cone_index = 1300, err_cone_size = 1301,
              err_cone_type = 1305, err_cone_overlap_append = 1307, err_remove_cone_variable = 1310,
              err_inv_qobj_subi = 1401, err_inv_qobj_subj = 1402, err_inv_qcon_subk = 1404,
              err_inv_qcon_subi = 1405, err_inv_qcon_subj = 1406, err_qobj_upper_triangle = 1415,
              err_qcon_upper_triangle = 1417, err_fixed_bound_values = 1425,
              err_invalid_objective_sense = 1445, err_no_primal_infeas_cer = 2000,
              err_invalid_accmode = 2520, err_no_dual_for_itg_sol = 2950,
              err_invalid_branch_direction = 3200, err_invalid_branch_priority = 3201,
              err_bar_var_dim = 3920, err_sym_mat_invalid_row_index = 3940,
              err_sym_mat_invalid_col_index = 3941, err_sym_mat_not_lower_tringular = 3942,
              err_sym_mat_invalid_value = 3943, err_sym_mat_duplicate = 3944,
              err_invalid_sym_mat_dim = 3950, trm_user_callback = 10007;
constexpr int CB_BEGIN_OPTIMIZER = 17, CB_END_OPTIMIZER = 52;  // callbackcode
constexpr int SOLSTA_PRIM_INFEAS_CER = 5, SOLSTA_NEAR_PRIM_INFEAS_CER = 12;

// clang-format off
#define NEED(p) do { if (!(p)) return fail(t, err_null_pointer, "NULL argument"); } while (0)
// clang-format on

typedef std::map<std::pair<int, int>, double> Lower;  // lower-triangular entries (k >= l)

static int fail(Task* t, int code, const std::string& msg) { return task_res(t, code, msg); }

static const char* solkind[3] = {"Interior-point", "Basic", "Integer"};

static double now() {
  return std::chrono::duration<double>(std::chrono::steady_clock::now().time_since_epoch()).count();
}

static std::string fmt(const char* f, ...) {
  char buf[1024];
  va_list ap;
  va_start(ap, f);
  vsnprintf(buf, sizeof buf, f, ap);
  va_end(ap);
  return buf;
}

// 0 if 0 <= i < n, else the index error (code, or too small / too large).
static int badindex(Task* t, int64_t i, int64_t n, const char* what, int code = 0) {
  if (i >= 0 && i < n) return 0;
  if (!code) code = i < 0 ? err_index_is_too_small : err_index_is_too_large;
  return fail(t, code,
              fmt("%s index %lld is out of range [0, %lld)", what, (long long)i, (long long)n));
}

static int badslice(Task* t, int first, int last, int n) {
  if (first < 0 || first > last) return fail(t, err_first, fmt("invalid slice start %d", first));
  if (last > n) return fail(t, err_last, fmt("slice end %d is beyond %d", last, n));
  return 0;
}

int badsol(Task* t, int whichsol, bool defined) {
  if (whichsol < 0 || whichsol > 2)
    return fail(t, err_invalid_whichsol, fmt("invalid solution type %d", whichsol));
  if (defined && !t->sol[whichsol].defined)
    return fail(t, err_undef_solution, std::string(solkind[whichsol]) + " solution is not defined");
  return 0;
}

static int badstream(Task* t, int whichstream) {
  if (whichstream >= 0 && whichstream < 4) return 0;
  return fail(t, err_invalid_stream, fmt("invalid stream %d", whichstream));
}

// ---- The store ----

void task_fitsolution(const Task* t, Solution& s) {
  size_t m = t->numcon(), n = t->numvar(), nb = t->barvardim.size();
  for (auto* v : {&s.xc, &s.y, &s.slc, &s.suc}) v->resize(m);
  for (auto* v : {&s.xx, &s.slx, &s.sux, &s.snx}) v->resize(n);
  s.skc.resize(m);
  s.skx.resize(n);
  s.skn.resize(t->cones.size());
  s.barx.resize(nb);
  s.bars.resize(nb);
  for (size_t j = 0; j < nb; j++) {
    size_t d = t->barvardim[j];
    s.barx[j].resize(d * (d + 1) / 2);
    s.bars[j].resize(d * (d + 1) / 2);
  }
}

// Sizes the stored solutions to the task.
static void fitsolutions(Task* t) {
  for (Solution& s : t->sol) task_fitsolution(t, s);
}

static void setdefaults(Task* t) {
  t->iparam.assign(enum_count("iparam"), 0);
  t->dparam.assign(enum_count("dparam"), 0.0);
  t->sparam.assign(enum_count("sparam"), "");
}

Task* task_make(Env* env) {
  Task* t = new Task;
  t->env = env;
  setdefaults(t);
  return t;
}

void task_clear(Task* t) {
  Task n;
  n.env = t->env;
  n.iparam = t->iparam;
  n.dparam = t->dparam;
  n.sparam = t->sparam;
  for (int k = 0; k < 4; k++) n.streams[k] = t->streams[k];
  n.progress = t->progress;
  n.progresshandle = t->progresshandle;
  n.response = t->response;
  n.responsehandle = t->responsehandle;
  n.maxmemuse = t->maxmemuse;
  *t = std::move(n);
}

void task_appendcons(Task* t, int num) {
  size_t m = t->numcon() + num;
  t->a.resize(m);
  t->bkc.resize(m, BK_FR);
  t->blc.resize(m);
  t->buc.resize(m);
  t->qcon.resize(m);
  t->conname.resize(m);
  fitsolutions(t);
}

void task_appendvars(Task* t, int num) {
  size_t n = t->numvar() + num;
  t->c.resize(n);
  t->bkx.resize(n, BK_FX);
  t->blx.resize(n);
  t->bux.resize(n);
  t->vartype.resize(n);
  t->branchpri.resize(n);
  t->branchdir.resize(n);
  t->varname.resize(n);
  fitsolutions(t);
}

void task_appendbarvars(Task* t, int num, const int* dim) {
  t->barvardim.insert(t->barvardim.end(), dim, dim + num);
  t->barvarname.resize(t->barvardim.size());
  fitsolutions(t);
}

void task_write(Task* t, int whichstream, const std::string& text) {
  if (whichstream < 0 || whichstream > 3 || text.empty()) return;
  StreamLink& s = t->streams[whichstream];
  if (s.func) s.func(s.handle, text.c_str());
  if (t->env) env_write(t->env, 0, text);
}

int task_res(Task* t, int code, const std::string& msg) {
  if (code != 0 && t->response) t->response(t->responsehandle, code, msg.c_str());
  return code;
}

// The lower-triangular entries of sum w * M over terms.
static Lower expand(const Task* t, const Terms& terms) {
  Lower e;
  for (auto& [m, w] : terms) {
    const SymMat& s = t->symmats[m];
    for (size_t k = 0; k < s.val.size(); k++) e[{s.subi[k], s.subj[k]}] += w * s.val[k];
  }
  return e;
}

Problem task_problem(const Task* t) {
  Problem p;
  p.numcon = t->numcon();
  p.numvar = t->numvar();
  p.maximize = t->sense == SENSE_MAX;
  p.c = t->c;
  p.cfix = t->cfix;
  for (int i = 0; i < p.numcon; i++)
    for (auto& [j, v] : t->a[i]) {
      p.asubi.push_back(i);
      p.asubj.push_back(j);
      p.aval.push_back(v);
    }
  p.bkc = t->bkc, p.blc = t->blc, p.buc = t->buc;
  p.bkx = t->bkx, p.blx = t->blx, p.bux = t->bux;
  for (int v : t->vartype) p.isint.push_back(v == 1);
  for (const Cone& c : t->cones) p.cones.push_back({c.type, c.members});
  p.barvardim = t->barvardim;
  for (auto& [ij, terms] : t->bara)
    for (auto& [kl, v] : expand(t, terms))
      p.barterms.push_back({ij.first, ij.second, kl.first, kl.second, v});
  for (auto& [j, terms] : t->barc)
    for (auto& [kl, v] : expand(t, terms)) p.barterms.push_back({-1, j, kl.first, kl.second, v});
  for (auto& [ij, v] : t->qobj) p.qterms.push_back({-1, ij.first, ij.second, v});
  for (int k = 0; k < p.numcon; k++)
    for (auto& [ij, v] : t->qcon[k]) p.qterms.push_back({k, ij.first, ij.second, v});
  return p;
}

// ---- Values computed from the data and a solution ----

// <M, X> for M by its lower triangle and X packed.
static double inner(const Lower& m, const std::vector<double>& x, int d) {
  double s = 0.0;
  for (auto& [kl, v] : m)
    s += v * x[pidx(d, kl.first, kl.second)] * (kl.first == kl.second ? 1 : 2);
  return s;
}

// 0.5 x'Qx for Q by its lower triangle.
static double quad(const Lower& q, const std::vector<double>& x) {
  double s = 0.0;
  for (auto& [ij, v] : q) s += (ij.first == ij.second ? 0.5 : 1.0) * v * x[ij.first] * x[ij.second];
  return s;
}

// Smallest eigenvalue of sg * X, X packed.
static double mineig(const std::vector<double>& x, int d, double sg = 1.0) {
  if (d <= 0) return 0.0;
  std::vector<double> a((size_t)d * d), w(d);
  for (int l = 0; l < d; l++)
    for (int k = l; k < d; k++) a[k + (size_t)l * d] = sg * x[pidx(d, k, l)];
  int lwork = 3 * d + 64, info = 0;
  std::vector<double> work(lwork);
  dsyev_("N", "L", &d, a.data(), &d, w.data(), work.data(), &lwork, &info);
  return info == 0 ? w[0] : 0.0;
}

// How far v is outside the bounds that bk uses.
static double boundviol(int bk, double bl, double bu, double v) {
  double r = 0.0;
  if (haslo(bk)) r = std::max(r, bl - v);
  if (hasup(bk)) r = std::max(r, v - bu);
  return r;
}

// How far x (times sg) is outside cone c: quad x0 >= |x1..|, rquad 2 x0 x1 >= |x2..|^2, x0, x1 >=
// 0.
static double coneviol(const Cone& c, const std::vector<double>& x, double sg = 1.0) {
  const std::vector<int>& m = c.members;
  size_t h = c.type == 1 ? 2 : 1;
  if (m.size() < h) return 0.0;
  double ss = 0.0;
  for (size_t k = h; k < m.size(); k++) ss += x[m[k]] * x[m[k]];
  if (c.type == 0) return std::max(0.0, std::sqrt(ss) - sg * x[m[0]]);
  double x0 = sg * x[m[0]], x1 = sg * x[m[1]];
  return std::max({0.0, -x0, -x1, std::sqrt(ss) - std::sqrt(std::max(0.0, 2 * x0 * x1))});
}

// Row activity of constraint i: A x + barA terms + 0.5 x'Q_i x.
static double activity(const Task* t, const Solution& s, int i) {
  double r = quad(t->qcon[i], s.xx);
  for (auto& [j, v] : t->a[i]) r += v * s.xx[j];
  for (auto it = t->bara.lower_bound({i, 0}); it != t->bara.end() && it->first.first == i; ++it) {
    int j = it->first.second;
    r += inner(expand(t, it->second), s.barx[j], t->barvardim[j]);
  }
  return r;
}

static double pviolcon(const Task* t, const Solution& s, int i) {
  return std::max(boundviol(t->bkc[i], t->blc[i], t->buc[i], s.xc[i]),
                  std::fabs(activity(t, s, i) - s.xc[i]));
}

static double pviolvar(const Task* t, const Solution& s, int j) {
  return boundviol(t->bkx[j], t->blx[j], t->bux[j], s.xx[j]);
}

static double pviolbarvar(const Task* t, const Solution& s, int j) {
  return std::max(0.0, -mineig(s.barx[j], t->barvardim[j]));
}

double task_primalobj(const Task* t, int whichsol) {
  const Solution& s = t->sol[whichsol];
  double r = t->cfix + quad(t->qobj, s.xx);
  for (int j = 0; j < t->numvar(); j++) r += t->c[j] * s.xx[j];
  for (auto& [j, terms] : t->barc) r += inner(expand(t, terms), s.barx[j], t->barvardim[j]);
  return r;
}

// Dual objective: the bound terms of the finite bounds + cfix, with the quadratic terms' share.
double task_dualobj(const Task* t, int whichsol) {
  const Solution& s = t->sol[whichsol];
  double r = t->cfix - quad(t->qobj, s.xx);
  for (int i = 0; i < t->numcon(); i++) {
    if (haslo(t->bkc[i])) r += s.slc[i] * t->blc[i];
    if (hasup(t->bkc[i])) r -= s.suc[i] * t->buc[i];
    r += s.y[i] * quad(t->qcon[i], s.xx);
  }
  for (int j = 0; j < t->numvar(); j++) {
    if (haslo(t->bkx[j])) r += s.slx[j] * t->blx[j];
    if (hasup(t->bkx[j])) r -= s.sux[j] * t->bux[j];
  }
  return r;
}

struct SolInfo {
  double pobj = 0, dobj = 0, pbi = 0, pcni = 0, peqi = 0, inti = 0, dbi = 0, dcni = 0, deqi = 0;
};

// Objective values and largest violations of a solution. Duals follow min c'x: c - A'y = slx -
// sux + snx with slc, suc, slx, sux >= 0 and snx in the cone; for max the signs of the duals turn.
static SolInfo solinfo(const Task* t, int whichsol) {
  const Solution& s = t->sol[whichsol];
  int m = t->numcon(), n = t->numvar();
  SolInfo f;
  f.pobj = task_primalobj(t, whichsol);
  for (int i = 0; i < m; i++) {
    f.pbi = std::max(f.pbi, boundviol(t->bkc[i], t->blc[i], t->buc[i], s.xc[i]));
    f.peqi = std::max(f.peqi, std::fabs(activity(t, s, i) - s.xc[i]));
  }
  for (int j = 0; j < n; j++) {
    f.pbi = std::max(f.pbi, pviolvar(t, s, j));
    if (t->vartype[j] == 1) f.inti = std::max(f.inti, std::fabs(s.xx[j] - std::round(s.xx[j])));
  }
  for (const Cone& c : t->cones) f.pcni = std::max(f.pcni, coneviol(c, s.xx));
  for (size_t j = 0; j < t->barvardim.size(); j++) f.pcni = std::max(f.pcni, pviolbarvar(t, s, j));
  if (whichsol == SOL_ITG) return f;

  f.dobj = task_dualobj(t, whichsol);
  double sg = t->sense == SENSE_MAX ? -1.0 : 1.0;
  auto side = [&](bool used, double v) { return used ? std::max(0.0, -sg * v) : std::fabs(v); };
  std::vector<double> r(n);
  for (int j = 0; j < n; j++) {
    f.dbi = std::max({f.dbi, side(haslo(t->bkx[j]), s.slx[j]), side(hasup(t->bkx[j]), s.sux[j])});
    r[j] = t->c[j] - s.slx[j] + s.sux[j] - s.snx[j];
  }
  auto addq = [&](const Lower& q, double w) {
    for (auto& [ij, v] : q) {
      r[ij.first] += w * v * s.xx[ij.second];
      if (ij.first != ij.second) r[ij.second] += w * v * s.xx[ij.first];
    }
  };
  addq(t->qobj, 1.0);
  for (int i = 0; i < m; i++) {
    f.dbi = std::max({f.dbi, side(haslo(t->bkc[i]), s.slc[i]), side(hasup(t->bkc[i]), s.suc[i])});
    f.deqi = std::max(f.deqi, std::fabs(s.y[i] - s.slc[i] + s.suc[i]));
    for (auto& [j, v] : t->a[i]) r[j] -= s.y[i] * v;
    addq(t->qcon[i], -s.y[i]);
  }
  for (int j = 0; j < n; j++) f.deqi = std::max(f.deqi, std::fabs(r[j]));
  for (const Cone& c : t->cones) f.dcni = std::max(f.dcni, coneviol(c, s.snx, sg));
  for (size_t j = 0; j < t->barvardim.size(); j++) {
    int d = t->barvardim[j];
    f.dcni = std::max(f.dcni, -mineig(s.bars[j], d, sg));
    std::vector<double> rb(s.bars[j]);  // barC_j - sum_i y_i barA_ij - barS_j
    for (double& v : rb) v = -v;
    auto it = t->barc.find(j);
    if (it != t->barc.end())
      for (auto& [kl, v] : expand(t, it->second)) rb[pidx(d, kl.first, kl.second)] += v;
    for (auto& [ij, terms] : t->bara)
      if (ij.second == (int)j)
        for (auto& [kl, v] : expand(t, terms))
          rb[pidx(d, kl.first, kl.second)] -= s.y[ij.first] * v;
    for (double v : rb) f.deqi = std::max(f.deqi, std::fabs(v));
  }
  return f;
}

// ---- Task lifecycle and streams ----

EXPORT int MSK_XX_maketask(void* env, int32_t maxnumcon, int32_t maxnumvar, void** task) {
  if (!env) return err_null_env;
  if (!task) return err_null_pointer;
  Task* t = task_make(static_cast<Env*>(env));
  t->maxnumcon = std::max(0, maxnumcon);
  t->maxnumvar = std::max(0, maxnumvar);
  *task = t;
  return 0;
}

EXPORT int MSK_XX_deletetask(void** task) {
  if (!task) return err_null_pointer;
  delete static_cast<Task*>(*task);
  *task = nullptr;
  return 0;
}

EXPORT int MSK_XX_linkfunctotaskstream(void* task, int32_t whichstream, void* handle,
                                       streamfunc func) {
  TASK;
  CHECK(badstream(t, whichstream));
  t->streams[whichstream].func = func;
  t->streams[whichstream].handle = handle;
  return 0;
}

EXPORT int32_t MSK_XX_unlinkfuncfromtaskstream(void* task, int32_t whichstream) {
  TASK;
  CHECK(badstream(t, whichstream));
  t->streams[whichstream].func = nullptr;
  t->streams[whichstream].handle = nullptr;
  return 0;
}

EXPORT int32_t MSK_XX_putcallbackfunc(void* task, progressfunc func, void* handle) {
  TASK;
  t->progress = func;
  t->progresshandle = handle;
  return 0;
}

EXPORT int MSK_XX_putresponsefunc(void* task, responsefunc func, void* handle) {
  TASK;
  t->response = func;
  t->responsehandle = handle;
  return 0;
}

EXPORT int MSK_XX_resizetask(void* task, int32_t maxnumcon, int32_t maxnumvar, int32_t maxnumcone,
                             int64_t maxnumanz, int64_t maxnumqnz) {
  TASK;
  t->maxnumcon = std::max(maxnumcon, 0);
  t->maxnumvar = std::max(maxnumvar, 0);
  if (maxnumcone >= 0) t->maxnumcone = maxnumcone;
  if (maxnumanz >= 0) t->maxnumanz = maxnumanz;
  if (maxnumqnz >= 0) t->maxnumqnz = maxnumqnz;
  return 0;
}

EXPORT int MSK_XX_commitchanges(void* task) {
  TASK;
  return 0;
}

// The store has no separate memory structures to check.
EXPORT int MSK_XX_checkmemtask(void* task, const char* /*file*/, int32_t /*line*/) {
  TASK;
  return 0;
}

// A byte estimate of the store.
static int64_t memuse(const Task* t) {
  int64_t b = sizeof(Task), node = 48;
  b += (int64_t)t->numcon() * (3 * 8 + 2 * sizeof(Lower) + sizeof(std::string));
  b += (int64_t)t->numvar() * (3 * 8 + 4 * 4 + sizeof(std::string));
  for (auto& row : t->a) b += row.size() * node;
  for (auto& q : t->qcon) b += q.size() * node;
  b += t->qobj.size() * node + (t->bara.size() + t->barc.size()) * (node + 16);
  for (auto& s : t->symmats) b += sizeof(SymMat) + s.val.size() * 16;
  for (auto& c : t->cones) b += sizeof(Cone) + c.members.size() * 4;
  for (auto* names : {&t->conname, &t->varname, &t->conename, &t->barvarname})
    for (auto& s : *names) b += s.size();
  for (const Solution& s : t->sol) {
    b += (s.xc.size() * 4 + s.xx.size() * 5) * 8 + (s.skc.size() + s.skx.size() + s.skn.size()) * 4;
    for (auto& x : s.barx) b += x.size() * 16;
  }
  b += t->iparam.size() * 4 + t->dparam.size() * 8 + t->sparam.size() * sizeof(std::string);
  return b;
}

EXPORT int MSK_XX_getmemusagetask(void* task, int64_t* meminuse, int64_t* maxmemuse) {
  TASK;
  NEED(meminuse && maxmemuse);
  *meminuse = memuse(t);
  t->maxmemuse = std::max(t->maxmemuse, *meminuse);
  *maxmemuse = t->maxmemuse;
  return 0;
}

// ---- Problem data: sizes and appends ----

// Entry points that write one figure of the task to *out.
// clang-format off
#define GETTER(name, type, value) \
  EXPORT int MSK_XX_##name(void* task, type* out) { TASK; NEED(out); *out = (value); return 0; }
GETTER(getnumcon, int32_t, t->numcon())
GETTER(getnumvar, int32_t, t->numvar())
GETTER(getnumcone, int32_t, (int)t->cones.size())
GETTER(getnumbarvar, int32_t, (int)t->barvardim.size())
// barA and barC elements are numbered by their place in the store's order.
GETTER(getnumbaranz, int64_t, t->bara.size())
GETTER(getnumbarcnz, int64_t, t->barc.size())
// clang-format on

EXPORT int MSK_XX_appendcons(void* task, int32_t num) {
  TASK;
  if (num < 0)
    return fail(t, err_negative_append, "cannot append a negative number of constraints");
  task_appendcons(t, num);
  return 0;
}

EXPORT int MSK_XX_appendvars(void* task, int32_t num) {
  TASK;
  if (num < 0) return fail(t, err_negative_append, "cannot append a negative number of variables");
  task_appendvars(t, num);
  return 0;
}

EXPORT int MSK_XX_appendbarvars(void* task, int32_t num, const int32_t* dim) {
  TASK;
  if (num < 0)
    return fail(t, err_negative_append, "cannot append a negative number of bar variables");
  if (num > 0) NEED(dim);
  for (int k = 0; k < num; k++)
    if (dim[k] <= 0)
      return fail(t, err_bar_var_dim, fmt("invalid bar variable dimension %d", dim[k]));
  task_appendbarvars(t, num, dim);
  return 0;
}

EXPORT int MSK_XX_appendconesseq(void* task, int32_t num, const int32_t* conetype,
                                 const double* conepar, const int32_t* nummem, int32_t j) {
  TASK;
  if (num < 0) return fail(t, err_negative_append, "cannot append a negative number of cones");
  if (num > 0) NEED(conetype && nummem);
  std::set<int> used;
  for (const Cone& c : t->cones) used.insert(c.members.begin(), c.members.end());
  int64_t first = j;
  for (int k = 0; k < num; k++) {
    if (conetype[k] != 0 && conetype[k] != 1)
      return fail(t, err_cone_type, fmt("invalid cone type %d", conetype[k]));
    if (nummem[k] < (conetype[k] == 1 ? 2 : 1))
      return fail(t, err_cone_size,
                  fmt("a cone of type %d can't have %d members", conetype[k], nummem[k]));
    CHECK(badindex(t, first, t->numvar(), "variable"));
    CHECK(badindex(t, first + nummem[k] - 1, t->numvar(), "variable"));
    for (int64_t v = first; v < first + nummem[k]; v++)
      if (!used.insert((int)v).second)
        return fail(t, err_cone_overlap_append,
                    fmt("variable %lld is in another cone", (long long)v));
    first += nummem[k];
  }
  for (int k = 0; k < num; k++) {
    Cone c;
    c.type = conetype[k];
    c.par = conepar ? conepar[k] : 0.0;
    for (int m = 0; m < nummem[k]; m++) c.members.push_back(j++);
    t->cones.push_back(c);
    t->conename.emplace_back();
  }
  fitsolutions(t);
  return 0;
}

// ---- Removing items: the rest are renumbered ----

// to[i]: the new index of item i of n after removing subset[0..num), or -1.
static int removal(Task* t, int num, const int32_t* subset, int n, const char* what,
                   std::vector<int>& to, int code = 0) {
  if (num > 0) NEED(subset);
  to.assign(n, 0);
  for (int k = 0; k < num; k++) {
    CHECK(badindex(t, subset[k], n, what, code));
    to[subset[k]] = -1;
  }
  int next = 0;
  for (int& v : to) v = v < 0 ? -1 : next++;
  return 0;
}

template <class T>
static void squeeze(std::vector<T>& v, const std::vector<int>& to) {
  size_t n = 0;
  for (size_t i = 0; i < to.size() && i < v.size(); i++)
    if (to[i] >= 0) {
      if (n != i) v[n] = std::move(v[i]);
      n++;
    }
  v.resize(n);
}

static void renumberq(Lower& q, const std::vector<int>& to) {
  Lower r;
  for (auto& [ij, v] : q)
    if (to[ij.first] >= 0 && to[ij.second] >= 0) r[{to[ij.first], to[ij.second]}] = v;
  q.swap(r);
}

EXPORT int MSK_XX_removecons(void* task, int32_t num, const int32_t* subset) {
  TASK;
  std::vector<int> to;
  CHECK(removal(t, num, subset, t->numcon(), "constraint", to));
  squeeze(t->a, to), squeeze(t->bkc, to), squeeze(t->blc, to), squeeze(t->buc, to);
  squeeze(t->qcon, to), squeeze(t->conname, to);
  std::map<std::pair<int, int>, Terms> bara;
  for (auto& [ij, terms] : t->bara)
    if (to[ij.first] >= 0) bara[{to[ij.first], ij.second}] = terms;
  t->bara.swap(bara);
  for (Solution& s : t->sol) {
    squeeze(s.skc, to);
    for (auto* v : {&s.xc, &s.y, &s.slc, &s.suc}) squeeze(*v, to);
  }
  return 0;
}

EXPORT int MSK_XX_removevars(void* task, int32_t num, const int32_t* subset) {
  TASK;
  std::vector<int> to;
  CHECK(removal(t, num, subset, t->numvar(), "variable", to));
  for (const Cone& c : t->cones)
    for (int j : c.members)
      if (to[j] < 0)
        return fail(t, err_remove_cone_variable, fmt("variable %d is a member of a cone", j));
  for (auto& row : t->a) {
    std::map<int, double> r;
    for (auto& [j, v] : row)
      if (to[j] >= 0) r[to[j]] = v;
    row.swap(r);
  }
  squeeze(t->c, to), squeeze(t->bkx, to), squeeze(t->blx, to), squeeze(t->bux, to);
  squeeze(t->vartype, to), squeeze(t->branchpri, to), squeeze(t->branchdir, to),
      squeeze(t->varname, to);
  for (Cone& c : t->cones)
    for (int& j : c.members) j = to[j];
  renumberq(t->qobj, to);
  for (Lower& q : t->qcon) renumberq(q, to);
  for (Solution& s : t->sol) {
    squeeze(s.skx, to);
    for (auto* v : {&s.xx, &s.slx, &s.sux, &s.snx}) squeeze(*v, to);
  }
  return 0;
}

EXPORT int MSK_XX_removecones(void* task, int32_t num, const int32_t* subset) {
  TASK;
  std::vector<int> to;
  CHECK(removal(t, num, subset, (int)t->cones.size(), "cone", to, err_cone_index));
  squeeze(t->cones, to), squeeze(t->conename, to);
  for (Solution& s : t->sol) squeeze(s.skn, to);
  return 0;
}

EXPORT int MSK_XX_removebarvars(void* task, int32_t num, const int32_t* subset) {
  TASK;
  std::vector<int> to;
  CHECK(removal(t, num, subset, (int)t->barvardim.size(), "bar variable", to));
  squeeze(t->barvardim, to), squeeze(t->barvarname, to);
  std::map<std::pair<int, int>, Terms> bara;
  for (auto& [ij, terms] : t->bara)
    if (to[ij.second] >= 0) bara[{ij.first, to[ij.second]}] = terms;
  t->bara.swap(bara);
  std::map<int, Terms> barc;
  for (auto& [j, terms] : t->barc)
    if (to[j] >= 0) barc[to[j]] = terms;
  t->barc.swap(barc);
  for (Solution& s : t->sol) squeeze(s.barx, to), squeeze(s.bars, to);
  return 0;
}

// ---- A ----

EXPORT int MSK_XX_putaij(void* task, int32_t i, int32_t j, double aij) {
  TASK;
  CHECK(badindex(t, i, t->numcon(), "constraint"));
  CHECK(badindex(t, j, t->numvar(), "variable"));
  t->a[i][j] = aij;
  return 0;
}

EXPORT int MSK_XX_putaijlist(void* task, int32_t num, const int32_t* subi, const int32_t* subj,
                             const double* valij) {
  TASK;
  if (num > 0) NEED(subi && subj && valij);
  for (int k = 0; k < num; k++) {
    CHECK(badindex(t, subi[k], t->numcon(), "constraint"));
    CHECK(badindex(t, subj[k], t->numvar(), "variable"));
  }
  for (int k = 0; k < num; k++) t->a[subi[k]][subj[k]] = valij[k];
  return 0;
}

// Checks a row (byrow) or column i of A given by sub[b..e), val[b..e).
static int checkvec(Task* t, bool byrow, int i, int64_t b, int64_t e, const int32_t* sub,
                    const double* val) {
  CHECK(badindex(t, i, byrow ? t->numcon() : t->numvar(), byrow ? "constraint" : "variable"));
  if (e < b)
    return fail(t, err_inv_aptre, fmt("ptre %lld is before ptrb %lld", (long long)e, (long long)b));
  if (e > b) NEED(sub && val);
  std::set<int> seen;
  for (int64_t k = b; k < e; k++) {
    CHECK(
        badindex(t, sub[k], byrow ? t->numvar() : t->numcon(), byrow ? "variable" : "constraint"));
    if (!seen.insert(sub[k]).second)
      return fail(t, err_mul_a_element, fmt("an entry of A is given twice (index %d)", sub[k]));
  }
  return 0;
}

// Replaces a row (byrow) or column i of A with sub[b..e), val[b..e).
static void setvec(Task* t, bool byrow, int i, int64_t b, int64_t e, const int32_t* sub,
                   const double* val) {
  if (byrow)
    t->a[i].clear();
  else
    for (auto& row : t->a) row.erase(i);
  for (int64_t k = b; k < e; k++) (byrow ? t->a[i][sub[k]] : t->a[sub[k]][i]) = val[k];
}

static int putveclist(void* task, bool byrow, int num, const int32_t* sub, const int64_t* ptrb,
                      const int64_t* ptre, const int32_t* asub, const double* aval) {
  TASK;
  if (num > 0) NEED(sub && ptrb && ptre);
  for (int k = 0; k < num; k++) CHECK(checkvec(t, byrow, sub[k], ptrb[k], ptre[k], asub, aval));
  for (int k = 0; k < num; k++) setvec(t, byrow, sub[k], ptrb[k], ptre[k], asub, aval);
  return 0;
}

EXPORT int MSK_XX_putarow(void* task, int32_t i, int32_t nzi, const int32_t* subi,
                          const double* vali) {
  TASK;
  CHECK(checkvec(t, true, i, 0, nzi, subi, vali));
  setvec(t, true, i, 0, nzi, subi, vali);
  return 0;
}

EXPORT int MSK_XX_putacol(void* task, int32_t j, int32_t nzj, const int32_t* subj,
                          const double* valj) {
  TASK;
  CHECK(checkvec(t, false, j, 0, nzj, subj, valj));
  setvec(t, false, j, 0, nzj, subj, valj);
  return 0;
}

EXPORT int MSK_XX_putarowlist64(void* task, int32_t num, const int32_t* sub, const int64_t* ptrb,
                                const int64_t* ptre, const int32_t* asub, const double* aval) {
  return putveclist(task, true, num, sub, ptrb, ptre, asub, aval);
}

EXPORT int MSK_XX_putacollist64(void* task, int32_t num, const int32_t* sub, const int64_t* ptrb,
                                const int64_t* ptre, const int32_t* asub, const double* aval) {
  return putveclist(task, false, num, sub, ptrb, ptre, asub, aval);
}

// ---- Bounds, objective, types, branching ----

static int checkbound(Task* t, int acc, int i, int bk, double bl, double bu) {
  if (acc != ACC_CON && acc != ACC_VAR)
    return fail(t, err_invalid_accmode, fmt("invalid accmode %d", acc));
  CHECK(badindex(t, i, acc == ACC_CON ? t->numcon() : t->numvar(),
                 acc == ACC_CON ? "constraint" : "variable"));
  if (bk < BK_FR || bk > BK_UP) return fail(t, err_inv_bk, fmt("invalid bound key %d", bk));
  if (bk == BK_FX && bl != bu)
    return fail(t, err_fixed_bound_values, fmt("fixed bounds differ: %g and %g", bl, bu));
  return 0;
}

static void setbound(Task* t, int acc, int i, int bk, double bl, double bu) {
  if (acc == ACC_CON)
    t->bkc[i] = bk, t->blc[i] = bl, t->buc[i] = bu;
  else
    t->bkx[i] = bk, t->blx[i] = bl, t->bux[i] = bu;
}

EXPORT int MSK_XX_putbound(void* task, int32_t accmode, int32_t i, int32_t bk, double bl,
                           double bu) {
  TASK;
  CHECK(checkbound(t, accmode, i, bk, bl, bu));
  setbound(t, accmode, i, bk, bl, bu);
  return 0;
}

EXPORT int MSK_XX_putboundslice(void* task, int32_t accmode, int32_t first, int32_t last,
                                const int32_t* bk, const double* bl, const double* bu) {
  TASK;
  if (accmode != ACC_CON && accmode != ACC_VAR)
    return fail(t, err_invalid_accmode, fmt("invalid accmode %d", accmode));
  CHECK(badslice(t, first, last, accmode == ACC_CON ? t->numcon() : t->numvar()));
  if (last > first) NEED(bk && bl && bu);
  for (int i = first; i < last; i++)
    CHECK(checkbound(t, accmode, i, bk[i - first], bl[i - first], bu[i - first]));
  for (int i = first; i < last; i++)
    setbound(t, accmode, i, bk[i - first], bl[i - first], bu[i - first]);
  return 0;
}

EXPORT int MSK_XX_putboundlist(void* task, int32_t accmode, int32_t num, const int32_t* sub,
                               const int32_t* bk, const double* bl, const double* bu) {
  TASK;
  if (num > 0) NEED(sub && bk && bl && bu);
  for (int k = 0; k < num; k++) CHECK(checkbound(t, accmode, sub[k], bk[k], bl[k], bu[k]));
  for (int k = 0; k < num; k++) setbound(t, accmode, sub[k], bk[k], bl[k], bu[k]);
  return 0;
}

EXPORT int MSK_XX_putcfix(void* task, double cfix) {
  TASK;
  t->cfix = cfix;
  return 0;
}

EXPORT int MSK_XX_putclist(void* task, int32_t num, const int32_t* subj, const double* val) {
  TASK;
  if (num > 0) NEED(subj && val);
  for (int k = 0; k < num; k++) CHECK(badindex(t, subj[k], t->numvar(), "variable"));
  for (int k = 0; k < num; k++) t->c[subj[k]] = val[k];
  return 0;
}

EXPORT int MSK_XX_putobjsense(void* task, int32_t sense) {
  TASK;
  if (sense != SENSE_MIN && sense != SENSE_MAX)
    return fail(t, err_invalid_objective_sense, fmt("invalid objective sense %d", sense));
  t->sense = sense;
  return 0;
}

EXPORT int MSK_XX_putvartype(void* task, int32_t j, int32_t vartype) {
  TASK;
  CHECK(badindex(t, j, t->numvar(), "variable"));
  if (vartype != 0 && vartype != 1)
    return fail(t, err_inv_var_type, fmt("invalid variable type %d", vartype));
  t->vartype[j] = vartype;
  return 0;
}

EXPORT int MSK_XX_putvartypelist(void* task, int32_t num, const int32_t* subj,
                                 const int32_t* vartype) {
  TASK;
  if (num > 0) NEED(subj && vartype);
  for (int k = 0; k < num; k++) {
    CHECK(badindex(t, subj[k], t->numvar(), "variable"));
    if (vartype[k] != 0 && vartype[k] != 1)
      return fail(t, err_inv_var_type, fmt("invalid variable type %d", vartype[k]));
  }
  for (int k = 0; k < num; k++) t->vartype[subj[k]] = vartype[k];
  return 0;
}

EXPORT int MSK_XX_putvarbranchorder(void* task, int32_t j, int32_t priority, int32_t direction) {
  TASK;
  CHECK(badindex(t, j, t->numvar(), "variable"));
  if (priority < 0)
    return fail(t, err_invalid_branch_priority, fmt("invalid branch priority %d", priority));
  if (direction < 0 || direction > 2)  // branchdir: free 0, up 1, down 2
    return fail(t, err_invalid_branch_direction, fmt("invalid branch direction %d", direction));
  t->branchpri[j] = priority;
  t->branchdir[j] = direction;
  return 0;
}

EXPORT int MSK_XX_getvarbranchorder(void* task, int32_t j, int32_t* priority, int32_t* direction) {
  TASK;
  CHECK(badindex(t, j, t->numvar(), "variable"));
  NEED(priority && direction);
  *priority = t->branchpri[j];
  *direction = t->branchdir[j];
  return 0;
}

EXPORT int MSK_XX_getvarbranchpri(void* task, int32_t j, int32_t* priority) {
  TASK;
  CHECK(badindex(t, j, t->numvar(), "variable"));
  NEED(priority);
  *priority = t->branchpri[j];
  return 0;
}

EXPORT int MSK_XX_getvarbranchdir(void* task, int32_t j, int32_t* direction) {
  TASK;
  CHECK(badindex(t, j, t->numvar(), "variable"));
  NEED(direction);
  *direction = t->branchdir[j];
  return 0;
}

// ---- Quadratic terms ----

// Checks lower-triangular triplets (subi >= subj, both variables) of a Q; con picks the codes.
static int checkq(Task* t, int num, const int32_t* subi, const int32_t* subj, bool con) {
  for (int k = 0; k < num; k++) {
    if (subi[k] < 0 || subi[k] >= t->numvar())
      return fail(t, con ? err_inv_qcon_subi : err_inv_qobj_subi,
                  fmt("invalid Q row index %d", subi[k]));
    if (subj[k] < 0 || subj[k] >= t->numvar())
      return fail(t, con ? err_inv_qcon_subj : err_inv_qobj_subj,
                  fmt("invalid Q column index %d", subj[k]));
    if (subi[k] < subj[k])
      return fail(t, con ? err_qcon_upper_triangle : err_qobj_upper_triangle,
                  fmt("Q entry (%d, %d) is in the upper triangle", subi[k], subj[k]));
  }
  return 0;
}

// Q = the triplets, duplicates summed, zeros dropped.
static void setq(Lower& q, int num, const int32_t* subi, const int32_t* subj, const double* val) {
  q.clear();
  for (int k = 0; k < num; k++) q[{subi[k], subj[k]}] += val[k];
  for (auto it = q.begin(); it != q.end();) it = it->second == 0.0 ? q.erase(it) : std::next(it);
}

EXPORT int MSK_XX_putqobj(void* task, int32_t numqonz, const int32_t* qosubi, const int32_t* qosubj,
                          const double* qoval) {
  TASK;
  if (numqonz > 0) NEED(qosubi && qosubj && qoval);
  CHECK(checkq(t, numqonz, qosubi, qosubj, false));
  setq(t->qobj, numqonz, qosubi, qosubj, qoval);
  return 0;
}

EXPORT int MSK_XX_putqobjij(void* task, int32_t i, int32_t j, double qoij) {
  TASK;
  CHECK(checkq(t, 1, &i, &j, false));
  if (qoij == 0.0)
    t->qobj.erase({i, j});
  else
    t->qobj[{i, j}] = qoij;
  return 0;
}

EXPORT int MSK_XX_putqcon(void* task, int32_t numqcnz, const int32_t* qcsubk, const int32_t* qcsubi,
                          const int32_t* qcsubj, const double* qcval) {
  TASK;
  if (numqcnz > 0) NEED(qcsubk && qcsubi && qcsubj && qcval);
  for (int k = 0; k < numqcnz; k++)
    CHECK(badindex(t, qcsubk[k], t->numcon(), "constraint", err_inv_qcon_subk));
  CHECK(checkq(t, numqcnz, qcsubi, qcsubj, true));
  for (Lower& q : t->qcon) q.clear();
  for (int k = 0; k < numqcnz; k++) t->qcon[qcsubk[k]][{qcsubi[k], qcsubj[k]}] += qcval[k];
  for (Lower& q : t->qcon)
    for (auto it = q.begin(); it != q.end();) it = it->second == 0.0 ? q.erase(it) : std::next(it);
  return 0;
}

EXPORT int MSK_XX_putqconk(void* task, int32_t k, int32_t numqcnz, const int32_t* qcsubi,
                           const int32_t* qcsubj, const double* qcval) {
  TASK;
  CHECK(badindex(t, k, t->numcon(), "constraint"));
  if (numqcnz > 0) NEED(qcsubi && qcsubj && qcval);
  CHECK(checkq(t, numqcnz, qcsubi, qcsubj, true));
  setq(t->qcon[k], numqcnz, qcsubi, qcsubj, qcval);
  return 0;
}

// ---- Symmetric matrices, bar variables, bar A and bar C ----

static int checksym(Task* t, const SymMat& s) {
  std::set<std::pair<int, int>> seen;
  for (size_t k = 0; k < s.val.size(); k++) {
    int i = s.subi[k], j = s.subj[k];
    if (i < 0 || i >= s.dim)
      return fail(t, err_sym_mat_invalid_row_index, fmt("invalid row index %d", i));
    if (j < 0 || j >= s.dim)
      return fail(t, err_sym_mat_invalid_col_index, fmt("invalid column index %d", j));
    if (i < j)
      return fail(t, err_sym_mat_not_lower_tringular,
                  fmt("entry (%d, %d) is above the diagonal", i, j));
    if (!std::isfinite(s.val[k]))
      return fail(t, err_sym_mat_invalid_value, fmt("entry (%d, %d) is not finite", i, j));
    if (!seen.insert({i, j}).second)
      return fail(t, err_sym_mat_duplicate, fmt("entry (%d, %d) is given twice", i, j));
  }
  return 0;
}

EXPORT int MSK_XX_appendsparsesymmat(void* task, int32_t dim, int64_t nz, const int32_t* subi,
                                     const int32_t* subj, const double* valij, int64_t* idx) {
  TASK;
  NEED(idx);
  if (dim <= 0) return fail(t, err_invalid_sym_mat_dim, fmt("invalid matrix dimension %d", dim));
  if (nz > 0) NEED(subi && subj && valij);
  SymMat s;
  s.dim = dim;
  if (nz > 0) {
    s.subi.assign(subi, subi + nz);
    s.subj.assign(subj, subj + nz);
    s.val.assign(valij, valij + nz);
  }
  CHECK(checksym(t, s));
  t->symmats.push_back(std::move(s));
  *idx = (int64_t)t->symmats.size() - 1;
  return 0;
}

EXPORT int MSK_XX_getdimbarvarj(void* task, int32_t j, int32_t* dimbarvarj) {
  TASK;
  CHECK(badindex(t, j, t->barvardim.size(), "bar variable"));
  NEED(dimbarvarj);
  *dimbarvarj = t->barvardim[j];
  return 0;
}

EXPORT int MSK_XX_getlenbarvarj(void* task, int32_t j, int64_t* lenbarvarj) {
  TASK;
  CHECK(badindex(t, j, t->barvardim.size(), "bar variable"));
  NEED(lenbarvarj);
  int64_t d = t->barvardim[j];
  *lenbarvarj = d * (d + 1) / 2;
  return 0;
}

// Terms of sub[0..num) and weights for bar variable j; each matrix must have j's dimension.
static int getterms(Task* t, int j, int64_t num, const int64_t* sub, const double* weights,
                    Terms& terms) {
  if (num > 0) NEED(sub && weights);
  for (int64_t k = 0; k < num; k++) {
    CHECK(badindex(t, sub[k], t->symmats.size(), "symmetric matrix"));
    if (t->symmats[sub[k]].dim != t->barvardim[j])
      return fail(t, err_bar_var_dim,
                  fmt("matrix %lld has dimension %d, bar variable %d has %d", (long long)sub[k],
                      t->symmats[sub[k]].dim, j, t->barvardim[j]));
    terms.push_back({sub[k], weights[k]});
  }
  return 0;
}

EXPORT int MSK_XX_putbaraij(void* task, int32_t i, int32_t j, int64_t num, const int64_t* sub,
                            const double* weights) {
  TASK;
  CHECK(badindex(t, i, t->numcon(), "constraint"));
  CHECK(badindex(t, j, t->barvardim.size(), "bar variable"));
  Terms terms;
  CHECK(getterms(t, j, num, sub, weights, terms));
  if (terms.empty())
    t->bara.erase({i, j});
  else
    t->bara[{i, j}] = terms;
  return 0;
}

EXPORT int MSK_XX_putbarcj(void* task, int32_t j, int64_t num, const int64_t* sub,
                           const double* weights) {
  TASK;
  CHECK(badindex(t, j, t->barvardim.size(), "bar variable"));
  Terms terms;
  CHECK(getterms(t, j, num, sub, weights, terms));
  if (terms.empty())
    t->barc.erase(j);
  else
    t->barc[j] = terms;
  return 0;
}

// Block triplets: the entries of each (i, j) become a new symmetric matrix, and barA_ij (i >= 0)
// or barC_j (i = -1) is set to it.
static int putblocks(Task* t, int64_t num, const int32_t* subi, const int32_t* subj,
                     const int32_t* subk, const int32_t* subl, const double* val) {
  if (num > 0) NEED(subj && subk && subl && val);
  std::map<std::pair<int, int>, SymMat> blocks;
  for (int64_t k = 0; k < num; k++) {
    int i = subi ? subi[k] : -1, j = subj[k];
    if (subi) CHECK(badindex(t, i, t->numcon(), "constraint"));
    CHECK(badindex(t, j, t->barvardim.size(), "bar variable"));
    SymMat& s = blocks[{i, j}];
    s.dim = t->barvardim[j];
    s.subi.push_back(subk[k]);
    s.subj.push_back(subl[k]);
    s.val.push_back(val[k]);
  }
  for (auto& [ij, s] : blocks) CHECK(checksym(t, s));
  for (auto& [ij, s] : blocks) {
    t->symmats.push_back(s);
    Terms terms{{(int64_t)t->symmats.size() - 1, 1.0}};
    if (ij.first >= 0)
      t->bara[ij] = terms;
    else
      t->barc[ij.second] = terms;
  }
  return 0;
}

EXPORT int MSK_XX_putbarablocktriplet(void* task, int64_t num, const int32_t* subi,
                                      const int32_t* subj, const int32_t* subk, const int32_t* subl,
                                      const double* valijkl) {
  TASK;
  if (num > 0) NEED(subi);
  return putblocks(t, num, subi, subj, subk, subl, valijkl);
}

EXPORT int MSK_XX_putbarcblocktriplet(void* task, int64_t num, const int32_t* subj,
                                      const int32_t* subk, const int32_t* subl,
                                      const double* valjkl) {
  TASK;
  return putblocks(t, num, nullptr, subj, subk, subl, valjkl);
}

EXPORT int MSK_XX_getnumbarablocktriplets(void* task, int64_t* num) {
  TASK;
  NEED(num);
  *num = 0;
  for (auto& e : t->bara) *num += expand(t, e.second).size();
  return 0;
}

EXPORT int MSK_XX_getnumbarcblocktriplets(void* task, int64_t* num) {
  TASK;
  NEED(num);
  *num = 0;
  for (auto& e : t->barc) *num += expand(t, e.second).size();
  return 0;
}

EXPORT int MSK_XX_getbarcblocktriplet(void* task, int64_t maxnum, int64_t* num, int32_t* subj,
                                      int32_t* subk, int32_t* subl, double* valijkl) {
  TASK;
  NEED(num);
  int64_t n = 0;
  for (auto& e : t->barc) n += expand(t, e.second).size();
  if (maxnum < n)
    return fail(t, err_too_small_max_num_nz,
                fmt("maxnum %lld is below %lld", (long long)maxnum, (long long)n));
  if (n > 0) NEED(subj && subk && subl && valijkl);
  n = 0;
  for (auto& [j, terms] : t->barc)
    for (auto& [kl, v] : expand(t, terms)) {
      subj[n] = j, subk[n] = kl.first, subl[n] = kl.second, valijkl[n] = v;
      n++;
    }
  *num = n;
  return 0;
}

static int sparsity(Task* t, int64_t size, int64_t maxnumnz, int64_t* numnz, int64_t* idx) {
  NEED(numnz);
  if (maxnumnz < size)
    return fail(t, err_too_small_max_num_nz,
                fmt("maxnumnz %lld is below %lld", (long long)maxnumnz, (long long)size));
  if (size > 0) NEED(idx);
  for (int64_t k = 0; k < size; k++) idx[k] = k;
  *numnz = size;
  return 0;
}

EXPORT int MSK_XX_getbarasparsity(void* task, int64_t maxnumnz, int64_t* numnz, int64_t* idxij) {
  TASK;
  return sparsity(t, t->bara.size(), maxnumnz, numnz, idxij);
}

EXPORT int MSK_XX_getbarcsparsity(void* task, int64_t maxnumnz, int64_t* numnz, int64_t* idxj) {
  TASK;
  return sparsity(t, t->barc.size(), maxnumnz, numnz, idxj);
}

EXPORT int MSK_XX_getbaraidxinfo(void* task, int64_t idx, int64_t* num) {
  TASK;
  CHECK(badindex(t, idx, t->bara.size(), "barA element"));
  NEED(num);
  *num = std::next(t->bara.begin(), idx)->second.size();
  return 0;
}

EXPORT int MSK_XX_getbaraidxij(void* task, int64_t idx, int32_t* i, int32_t* j) {
  TASK;
  CHECK(badindex(t, idx, t->bara.size(), "barA element"));
  NEED(i && j);
  auto it = std::next(t->bara.begin(), idx);
  *i = it->first.first;
  *j = it->first.second;
  return 0;
}

// Writes the terms of an element to sub and weights (capacity maxnum).
static int putterms(Task* t, const Terms& terms, int64_t maxnum, int64_t* num, int64_t* sub,
                    double* weights) {
  NEED(num);
  if (maxnum < (int64_t)terms.size())
    return fail(t, err_too_small_max_num_nz,
                fmt("maxnum %lld is below %zu", (long long)maxnum, terms.size()));
  if (!terms.empty()) NEED(sub && weights);
  for (size_t k = 0; k < terms.size(); k++) sub[k] = terms[k].first, weights[k] = terms[k].second;
  *num = terms.size();
  return 0;
}

EXPORT int MSK_XX_getbaraidx(void* task, int64_t idx, int64_t maxnum, int32_t* i, int32_t* j,
                             int64_t* num, int64_t* sub, double* weights) {
  TASK;
  CHECK(badindex(t, idx, t->bara.size(), "barA element"));
  NEED(i && j);
  auto it = std::next(t->bara.begin(), idx);
  *i = it->first.first;
  *j = it->first.second;
  return putterms(t, it->second, maxnum, num, sub, weights);
}

EXPORT int MSK_XX_getbarcidxinfo(void* task, int64_t idx, int64_t* num) {
  TASK;
  CHECK(badindex(t, idx, t->barc.size(), "barC element"));
  NEED(num);
  *num = std::next(t->barc.begin(), idx)->second.size();
  return 0;
}

EXPORT int MSK_XX_getbarcidxj(void* task, int64_t idx, int32_t* j) {
  TASK;
  CHECK(badindex(t, idx, t->barc.size(), "barC element"));
  NEED(j);
  *j = std::next(t->barc.begin(), idx)->first;
  return 0;
}

EXPORT int MSK_XX_getbarcidx(void* task, int64_t idx, int64_t maxnum, int32_t* j, int64_t* num,
                             int64_t* sub, double* weights) {
  TASK;
  CHECK(badindex(t, idx, t->barc.size(), "barC element"));
  NEED(j);
  auto it = std::next(t->barc.begin(), idx);
  *j = it->first;
  return putterms(t, it->second, maxnum, num, sub, weights);
}

// ---- Names ----

static int putname(Task* t, std::vector<std::string>& names, int i, const char* name,
                   const char* what, int code = 0) {
  CHECK(badindex(t, i, names.size(), what, code));
  names[i] = name ? name : "";
  return 0;
}

static int namelen(Task* t, const std::vector<std::string>& names, int i, int32_t* len,
                   const char* what, int code = 0) {
  CHECK(badindex(t, i, names.size(), what, code));
  NEED(len);
  *len = (int)names[i].size();
  return 0;
}

static int getname(Task* t, const std::vector<std::string>& names, int i, int32_t maxlen,
                   char* name, const char* what, int code = 0) {
  CHECK(badindex(t, i, names.size(), what, code));
  NEED(name);
  if (maxlen <= (int)names[i].size())
    return fail(t, err_max_len_is_too_small,
                fmt("maxlen %d is too small for a name of %zu bytes", maxlen, names[i].size()));
  memcpy(name, names[i].c_str(), names[i].size() + 1);
  return 0;
}

EXPORT int MSK_XX_puttaskname(void* task, const char* taskname) {
  TASK;
  t->taskname = taskname ? taskname : "";
  return 0;
}

EXPORT int MSK_XX_putobjname(void* task, const char* objname) {
  TASK;
  t->objname = objname ? objname : "";
  return 0;
}

EXPORT int MSK_XX_putbarvarname(void* task, int32_t j, const char* name) {
  TASK;
  return putname(t, t->barvarname, j, name, "bar variable");
}

// put, length and get of the names of constraints, variables and cones.
#define NAMES(kind, what, code)                                                                 \
  EXPORT int MSK_XX_put##kind##name(void* task, int32_t i, const char* name) {                 \
    TASK;                                                                                       \
    return putname(t, t->kind##name, i, name, what, code);                                      \
  }                                                                                             \
  EXPORT int MSK_XX_get##kind##namelen(void* task, int32_t i, int32_t* len) {                  \
    TASK;                                                                                       \
    return namelen(t, t->kind##name, i, len, what, code);                                       \
  }                                                                                             \
  EXPORT int MSK_XX_get##kind##name(void* task, int32_t i, int32_t maxlen, char* name) {       \
    TASK;                                                                                       \
    return getname(t, t->kind##name, i, maxlen, name, what, code);                              \
  }
NAMES(con, "constraint", 0)
NAMES(var, "variable", 0)
NAMES(cone, "cone", err_cone_index)

// ---- Parameters ----

static const char* partype[3] = {"iparam", "dparam", "sparam"};
static const char* parprefix[3] = {"MSK_IPAR_", "MSK_DPAR_", "MSK_SPAR_"};

std::string param_name(const char* type, int index) {
  for (int k = 0; k < 3; k++)
    if (!strcmp(type, partype[k])) return parprefix[k] + upper(enum_name(type, index));
  return "";
}

// Finds a parameter by name: kind 0 int, 1 double, 2 string, and its index.
static bool findparam(const std::string& name, int& kind, int& index) {
  for (kind = 0; kind < 3; kind++)
    if (name.compare(0, 9, parprefix[kind]) == 0)
      return enum_value(partype[kind], lower(name.substr(9)), index);
  return false;
}

int task_putparam(Task* t, const std::string& name, const std::string& value) {
  int kind, index;
  if (!findparam(name, kind, index)) return fail(t, err_param_name, "unknown parameter " + name);
  const char* s = value.c_str();
  char* end = nullptr;
  if (kind == 2) {
    t->sparam[index] = value;
  } else if (kind == 1) {
    double v = strtod(s, &end);
    if (end == s || *end)
      return fail(t, err_param_value_str, "invalid value " + value + " for " + name);
    t->dparam[index] = v;
  } else {
    long v = strtol(s, &end, 10);
    int cv;
    if (end != s && !*end)
      t->iparam[index] = (int)v;
    else if (const_value(value, cv))
      t->iparam[index] = cv;
    else
      return fail(t, err_param_value_str, "invalid value " + value + " for " + name);
  }
  return 0;
}

EXPORT int MSK_XX_putparam(void* task, const char* parname, const char* parvalue) {
  TASK;
  return task_putparam(t, parname ? parname : "", parvalue ? parvalue : "");
}

// Finds name as a parameter of kind, or gives the error for it.
static int namedparam(Task* t, const char* name, int kind, int& index) {
  int k;
  static const int wrongkind[3] = {err_param_name_int, err_param_name_dou, err_param_name_str};
  static const char* kindname[3] = {"an int parameter", "a double parameter", "a string parameter"};
  if (!name || !findparam(name, k, index))
    return fail(t, err_param_name, std::string("unknown parameter ") + (name ? name : ""));
  if (k != kind) return fail(t, wrongkind[kind], std::string(name) + " is not " + kindname[kind]);
  return 0;
}

EXPORT int MSK_XX_putnaintparam(void* task, const char* paramname, int32_t parvalue) {
  TASK;
  int index;
  CHECK(namedparam(t, paramname, 0, index));
  t->iparam[index] = parvalue;
  return 0;
}

EXPORT int MSK_XX_putnadouparam(void* task, const char* paramname, double parvalue) {
  TASK;
  int index;
  CHECK(namedparam(t, paramname, 1, index));
  t->dparam[index] = parvalue;
  return 0;
}

EXPORT int MSK_XX_putnastrparam(void* task, const char* paramname, const char* parvalue) {
  TASK;
  int index;
  CHECK(namedparam(t, paramname, 2, index));
  t->sparam[index] = parvalue ? parvalue : "";
  return 0;
}

EXPORT int MSK_XX_putintparam(void* task, int32_t param, int32_t parvalue) {
  TASK;
  CHECK(badindex(t, param, t->iparam.size(), "iparam", err_param_index));
  t->iparam[param] = parvalue;
  return 0;
}

EXPORT int MSK_XX_putstrparam(void* task, int32_t param, const char* parvalue) {
  TASK;
  CHECK(badindex(t, param, t->sparam.size(), "sparam", err_param_index));
  t->sparam[param] = parvalue ? parvalue : "";
  return 0;
}

EXPORT int MSK_XX_setdefaults(void* task) {
  TASK;
  setdefaults(t);
  return 0;
}

// ---- Solutions ----

static bool isdual(int item) { return item >= 2; }  // solitem: xc 0, xx 1, y 2, ..., snx 7

static std::vector<double>& vec(Solution& s, int item, const double*) {
  std::vector<double>* v[8] = {&s.xc, &s.xx, &s.y, &s.slc, &s.suc, &s.slx, &s.sux, &s.snx};
  return *v[item];
}

static std::vector<int>& vec(Solution& s, int item, const int*) {
  return item == 0 ? s.skc : s.skx;
}

// Copies entries [first, last) (whole: all) of an item of solution whichsol to out; for int
// items, item is 0 for skc and 1 for skx.
template <class T>
static int solget(void* task, int whichsol, int item, bool whole, int first, int last, T* out) {
  TASK;
  CHECK(badsol(t, whichsol, true));
  if (whichsol == SOL_ITG && std::is_same<T, double>::value && isdual(item))
    return fail(t, err_no_dual_for_itg_sol, "the integer solution has no dual values");
  std::vector<T>& v = vec(t->sol[whichsol], item, out);
  if (whole) first = 0, last = v.size();
  CHECK(badslice(t, first, last, v.size()));
  if (last > first) NEED(out);
  std::copy(v.begin() + first, v.begin() + last, out);
  return 0;
}

// Marks a solution defined; a solution that wasn't starts at zero with unknown statuses.
static Solution& define(Task* t, int whichsol) {
  Solution& s = t->sol[whichsol];
  if (!s.defined) {
    s = Solution();
    s.defined = true;
    fitsolutions(t);
  }
  return s;
}

template <class T>
static int solput(void* task, int whichsol, int item, bool whole, int first, int last,
                  const T* in) {
  TASK;
  CHECK(badsol(t, whichsol, false));
  int n = vec(t->sol[whichsol], item, in).size();
  if (whole) first = 0, last = n;
  CHECK(badslice(t, first, last, n));
  if (last > first) NEED(in);
  std::vector<T>& v = vec(define(t, whichsol), item, in);
  std::copy(in, in + (last - first), v.begin() + first);
  return 0;
}

// clang-format off
#define SOLITEM(name, item)                                                                     \
  EXPORT int MSK_XX_get##name(void* task, int32_t whichsol, double* v) {                        \
    return solget(task, whichsol, item, true, 0, 0, v);                                         \
  }                                                                                             \
  EXPORT int MSK_XX_get##name##slice(void* task, int32_t whichsol, int32_t first, int32_t last, \
                                     double* v) {                                               \
    return solget(task, whichsol, item, false, first, last, v);                                 \
  }                                                                                             \
  EXPORT int MSK_XX_put##name(void* task, int32_t whichsol, const double* v) {                  \
    return solput(task, whichsol, item, true, 0, 0, v);                                         \
  }                                                                                             \
  EXPORT int MSK_XX_put##name##slice(void* task, int32_t whichsol, int32_t first, int32_t last, \
                                     const double* v) {                                         \
    return solput(task, whichsol, item, false, first, last, v);                                 \
  }
SOLITEM(xc, 0) SOLITEM(xx, 1) SOLITEM(y, 2) SOLITEM(slc, 3)
SOLITEM(suc, 4) SOLITEM(slx, 5) SOLITEM(sux, 6) SOLITEM(snx, 7)

// The status keys skc (item 0) and skx (1): slice get, put and slice put.
#define SKITEM(name, item)                                                                      \
  EXPORT int MSK_XX_get##name##slice(void* task, int32_t whichsol, int32_t first, int32_t last, \
                                     int32_t* v) {                                              \
    return solget(task, whichsol, item, false, first, last, v);                                 \
  }                                                                                             \
  EXPORT int MSK_XX_put##name(void* task, int32_t whichsol, const int32_t* v) {                 \
    return solput(task, whichsol, item, true, 0, 0, v);                                         \
  }                                                                                             \
  EXPORT int MSK_XX_put##name##slice(void* task, int32_t whichsol, int32_t first, int32_t last, \
                                     const int32_t* v) {                                        \
    return solput(task, whichsol, item, false, first, last, v);                                 \
  }
SKITEM(skc, 0) SKITEM(skx, 1)
// clang-format on

static int barget(void* task, int whichsol, int j, bool dual, double* out) {
  TASK;
  CHECK(badsol(t, whichsol, true));
  if (whichsol == SOL_ITG && dual)
    return fail(t, err_no_dual_for_itg_sol, "the integer solution has no dual values");
  CHECK(badindex(t, j, t->barvardim.size(), "bar variable"));
  NEED(out);
  const std::vector<double>& v = dual ? t->sol[whichsol].bars[j] : t->sol[whichsol].barx[j];
  std::copy(v.begin(), v.end(), out);
  return 0;
}

static int barput(void* task, int whichsol, int j, bool dual, const double* in) {
  TASK;
  CHECK(badsol(t, whichsol, false));
  CHECK(badindex(t, j, t->barvardim.size(), "bar variable"));
  NEED(in);
  Solution& s = define(t, whichsol);
  std::vector<double>& v = dual ? s.bars[j] : s.barx[j];
  std::copy(in, in + v.size(), v.begin());
  return 0;
}

EXPORT int MSK_XX_getbarxj(void* task, int32_t whichsol, int32_t j, double* barxj) {
  return barget(task, whichsol, j, false, barxj);
}

EXPORT int MSK_XX_getbarsj(void* task, int32_t whichsol, int32_t j, double* barsj) {
  return barget(task, whichsol, j, true, barsj);
}

EXPORT int MSK_XX_putbarxj(void* task, int32_t whichsol, int32_t j, const double* barxj) {
  return barput(task, whichsol, j, false, barxj);
}

EXPORT int MSK_XX_putbarsj(void* task, int32_t whichsol, int32_t j, const double* barsj) {
  return barput(task, whichsol, j, true, barsj);
}

EXPORT int MSK_XX_getsolution(void* task, int32_t whichsol, int32_t* prosta, int32_t* solsta,
                              int32_t* skc, int32_t* skx, int32_t* skn, double* xc, double* xx,
                              double* y, double* slc, double* suc, double* slx, double* sux,
                              double* snx) {
  TASK;
  CHECK(badsol(t, whichsol, true));
  Solution& s = t->sol[whichsol];
  if (prosta) *prosta = s.prosta;
  if (solsta) *solsta = s.solsta;
  int32_t* ik[3] = {skc, skx, skn};
  const std::vector<int>* iv[3] = {&s.skc, &s.skx, &s.skn};
  for (int k = 0; k < 3; k++)
    if (ik[k]) std::copy(iv[k]->begin(), iv[k]->end(), ik[k]);
  double* dk[8] = {xc, xx, y, slc, suc, slx, sux, snx};
  for (int k = 0; k < 8; k++)
    if (dk[k]) std::copy(vec(s, k, dk[k]).begin(), vec(s, k, dk[k]).end(), dk[k]);
  return 0;
}

EXPORT int MSK_XX_putsolution(void* task, int32_t whichsol, const int32_t* skc, const int32_t* skx,
                              const int32_t* skn, const double* xc, const double* xx,
                              const double* y, const double* slc, const double* suc,
                              const double* slx, const double* sux, const double* snx) {
  TASK;
  CHECK(badsol(t, whichsol, false));
  Solution& s = define(t, whichsol);
  const int32_t* ik[3] = {skc, skx, skn};
  std::vector<int>* iv[3] = {&s.skc, &s.skx, &s.skn};
  for (int k = 0; k < 3; k++)
    if (ik[k]) std::copy(ik[k], ik[k] + iv[k]->size(), iv[k]->begin());
  const double* dk[8] = {xc, xx, y, slc, suc, slx, sux, snx};
  for (int k = 0; k < 8; k++)
    if (dk[k]) std::copy(dk[k], dk[k] + vec(s, k, dk[k]).size(), vec(s, k, dk[k]).begin());
  return 0;
}

EXPORT int MSK_XX_putsolutioni(void* task, int32_t accmode, int32_t i, int32_t whichsol, int32_t sk,
                               double x, double sl, double su, double sn) {
  TASK;
  CHECK(badsol(t, whichsol, false));
  if (accmode != ACC_CON && accmode != ACC_VAR)
    return fail(t, err_invalid_accmode, fmt("invalid accmode %d", accmode));
  CHECK(badindex(t, i, accmode == ACC_CON ? t->numcon() : t->numvar(),
                 accmode == ACC_CON ? "constraint" : "variable"));
  if (sk < 0 || sk > 6)
    return fail(t, err_inv_sk, fmt("invalid status key %d", sk));  // stakey: unk 0 .. inf 6
  Solution& s = define(t, whichsol);
  if (accmode == ACC_CON)
    s.skc[i] = sk, s.xc[i] = x, s.slc[i] = sl, s.suc[i] = su;
  else
    s.skx[i] = sk, s.xx[i] = x, s.slx[i] = sl, s.sux[i] = su, s.snx[i] = sn;
  return 0;
}

EXPORT int MSK_XX_putsolutionyi(void* task, int32_t i, int32_t whichsol, double y) {
  TASK;
  CHECK(badsol(t, whichsol, false));
  CHECK(badindex(t, i, t->numcon(), "constraint"));
  define(t, whichsol).y[i] = y;
  return 0;
}

EXPORT int MSK_XX_deletesolution(void* task, int32_t whichsol) {
  TASK;
  CHECK(badsol(t, whichsol, false));
  t->sol[whichsol] = Solution();
  fitsolutions(t);
  return 0;
}

EXPORT int MSK_XX_solutiondef(void* task, int32_t whichsol, int32_t* isdef) {
  TASK;
  CHECK(badsol(t, whichsol, false));
  NEED(isdef);
  *isdef = t->sol[whichsol].defined;
  return 0;
}

EXPORT int MSK_XX_getprimalobj(void* task, int32_t whichsol, double* primalobj) {
  TASK;
  CHECK(badsol(t, whichsol, true));
  NEED(primalobj);
  *primalobj = task_primalobj(t, whichsol);
  return 0;
}

EXPORT int MSK_XX_getdualobj(void* task, int32_t whichsol, double* dualobj) {
  TASK;
  CHECK(badsol(t, whichsol, true));
  if (whichsol == SOL_ITG)
    return fail(t, err_no_dual_for_itg_sol, "the integer solution has no dual values");
  NEED(dualobj);
  *dualobj = task_dualobj(t, whichsol);
  return 0;
}

EXPORT int MSK_XX_getsolutioninf(void* task, int32_t whichsol, int32_t* prosta, int32_t* solsta,
                                 double* primalobj, double* maxpbi, double* maxpcni,
                                 double* maxpeqi, double* maxinti, double* dualobj, double* maxdbi,
                                 double* maxdcni, double* maxdeqi) {
  TASK;
  CHECK(badsol(t, whichsol, true));
  NEED(prosta && solsta && primalobj && maxpbi && maxpcni && maxpeqi && maxinti && dualobj &&
       maxdbi && maxdcni && maxdeqi);
  SolInfo f = solinfo(t, whichsol);
  *prosta = t->sol[whichsol].prosta, *solsta = t->sol[whichsol].solsta;
  *primalobj = f.pobj, *maxpbi = f.pbi, *maxpcni = f.pcni, *maxpeqi = f.peqi, *maxinti = f.inti;
  *dualobj = f.dobj, *maxdbi = f.dbi, *maxdcni = f.dcni, *maxdeqi = f.deqi;
  return 0;
}

EXPORT int MSK_XX_updatesolutioninfo(void* task, int32_t whichsol) {
  TASK;
  // The information items are computed from the data whenever they are asked for.
  CHECK(badsol(t, whichsol, true));
  return 0;
}

static int pviol(void* task, int whichsol, int num, const int32_t* sub, double* viol, int kind) {
  TASK;
  CHECK(badsol(t, whichsol, true));
  if (num > 0) NEED(sub && viol);
  const Solution& s = t->sol[whichsol];
  static const char* what[3] = {"constraint", "variable", "bar variable"};
  int n[3] = {t->numcon(), t->numvar(), (int)t->barvardim.size()};
  for (int k = 0; k < num; k++) CHECK(badindex(t, sub[k], n[kind], what[kind]));
  for (int k = 0; k < num; k++)
    viol[k] = kind == 0   ? pviolcon(t, s, sub[k])
              : kind == 1 ? pviolvar(t, s, sub[k])
                          : pviolbarvar(t, s, sub[k]);
  return 0;
}

EXPORT int MSK_XX_getpviolcon(void* task, int32_t whichsol, int32_t num, const int32_t* sub,
                              double* viol) {
  return pviol(task, whichsol, num, sub, viol, 0);
}

EXPORT int MSK_XX_getpviolvar(void* task, int32_t whichsol, int32_t num, const int32_t* sub,
                              double* viol) {
  return pviol(task, whichsol, num, sub, viol, 1);
}

EXPORT int MSK_XX_getpviolbarvar(void* task, int32_t whichsol, int32_t num, const int32_t* sub,
                                 double* viol) {
  return pviol(task, whichsol, num, sub, viol, 2);
}

// A new task in the same env with the constraints whose certificate values (y, slc, suc) are
// nonzero, the variables of their rows and those with nonzero slx, sux or snx. Variables keep
// their bounds when slx or sux is nonzero and are free otherwise; cones with a nonzero snx are
// kept whole. The objective is zero.
EXPORT int MSK_XX_getinfeasiblesubproblem(void* task, int32_t whichsol, void** inftask) {
  TASK;
  NEED(inftask);
  CHECK(badsol(t, whichsol, true));
  const Solution& s = t->sol[whichsol];
  if (s.solsta != SOLSTA_PRIM_INFEAS_CER && s.solsta != SOLSTA_NEAR_PRIM_INFEAS_CER)
    return task_res(
        t, err_no_primal_infeas_cer,
        std::string(solkind[whichsol]) + " solution holds no primal infeasibility certificate");
  auto nz = [](double v) { return std::fabs(v) > 1e-9; };
  int m = t->numcon(), n = t->numvar();
  std::vector<int> cons, vars, tovar(n, -1);
  std::vector<bool> used(n), bounded(n);
  for (int j = 0; j < n; j++) used[j] = bounded[j] = nz(s.slx[j]) || nz(s.sux[j]);
  for (int i = 0; i < m; i++)
    if (nz(s.y[i]) || nz(s.slc[i]) || nz(s.suc[i])) {
      cons.push_back(i);
      for (auto& e : t->a[i]) used[e.first] = true;
    }
  std::vector<const Cone*> cones;
  for (const Cone& c : t->cones)
    if (std::any_of(c.members.begin(), c.members.end(), [&](int j) { return nz(s.snx[j]); })) {
      cones.push_back(&c);
      for (int j : c.members) used[j] = true;
    }
  for (int j = 0; j < n; j++)
    if (used[j]) tovar[j] = vars.size(), vars.push_back(j);

  Task* r = task_make(t->env);
  r->iparam = t->iparam, r->dparam = t->dparam, r->sparam = t->sparam;
  r->taskname = t->taskname;
  task_appendvars(r, vars.size());
  task_appendcons(r, cons.size());
  for (size_t q = 0; q < vars.size(); q++) {
    int j = vars[q];
    if (bounded[j])
      r->bkx[q] = t->bkx[j], r->blx[q] = t->blx[j], r->bux[q] = t->bux[j];
    else
      r->bkx[q] = BK_FR, r->blx[q] = r->bux[q] = 0.0;
    r->vartype[q] = t->vartype[j];
    r->varname[q] = t->varname[j];
  }
  for (size_t p = 0; p < cons.size(); p++) {
    int i = cons[p];
    r->bkc[p] = t->bkc[i], r->blc[p] = t->blc[i], r->buc[p] = t->buc[i];
    r->conname[p] = t->conname[i];
    for (auto& [j, v] : t->a[i]) r->a[p][tovar[j]] = v;
  }
  for (const Cone* c : cones) {
    Cone rc = *c;
    for (int& j : rc.members) j = tovar[j];
    r->cones.push_back(rc);
    r->conename.push_back(t->conename[c - t->cones.data()]);
  }
  fitsolutions(r);
  *inftask = r;
  return 0;
}

// ---- Optimize ----

static int problemtype(const Task* t) {  // problemtype: conic 0, lo 2, mixed 3, qcqo 4, qo 5
  bool conic = !t->cones.empty() || !t->barvardim.empty();
  bool qc = std::any_of(t->qcon.begin(), t->qcon.end(), [](const Lower& q) { return !q.empty(); });
  bool q = qc || !t->qobj.empty();
  return conic ? (q ? 3 : 0) : qc ? 4 : q ? 5 : 2;
}

// Calls the progress function with the information items that are known; nonzero stops.
static int progress(Task* t, int caller, int res) {
  if (!t->progress) return 0;
  std::vector<double> dinf(enum_count("dinfitem"));
  std::vector<int32_t> iinf(enum_count("iinfitem"));
  std::vector<int64_t> liinf(enum_count("liinfitem"));
  auto setd = [&](const std::string& name, double v) {
    int k;
    if (enum_value("dinfitem", name, k) && k >= 0 && k < (int)dinf.size()) dinf[k] = v;
  };
  auto seti = [&](const std::string& name, int v) {
    int k;
    if (enum_value("iinfitem", name, k) && k >= 0 && k < (int)iinf.size()) iinf[k] = v;
  };
  seti("opt_numcon", t->numcon());
  seti("opt_numvar", t->numvar());
  seti("optimize_response", res);
  setd("optimizer_time", t->optimizetime);
  static const char* iter[3] = {"intpnt_iter", "sim_primal_iter", "mio_num_relax"};
  static const char* obj[3] = {"intpnt_primal_obj", "sim_obj", "mio_obj_int"};
  for (int w = 0; w < 3; w++) {
    if (!t->sol[w].defined) continue;
    std::string sol = "sol_" + enum_name("soltype", w) + "_";
    double pobj = task_primalobj(t, w);
    seti(iter[w], t->iterations);
    setd(obj[w], pobj);
    setd(sol + "primal_obj", pobj);
    if (w != SOL_ITG) setd(sol + "dual_obj", task_dualobj(t, w));
    if (w == SOL_ITR) setd("intpnt_dual_obj", task_dualobj(t, w));
    seti(sol + "prosta", t->sol[w].prosta);
    seti(sol + "solsta", t->sol[w].solsta);
  }
  return t->progress(t, t->progresshandle, caller, dinf.data(), iinf.data(), liinf.data());
}

static void store(Task* t, const Result& r) {
  if (r.soltype < 0 || r.soltype > 2) return;
  Solution& s = t->sol[r.soltype];
  s.defined = true;
  s.prosta = r.prosta;
  s.solsta = r.solsta;
  auto put = [](auto& to, const auto& from) {
    if (from.size() == to.size()) to = from;
  };
  put(s.skc, r.skc), put(s.skx, r.skx);
  put(s.xc, r.xc), put(s.xx, r.xx), put(s.y, r.y), put(s.slc, r.slc), put(s.suc, r.suc);
  put(s.slx, r.slx), put(s.sux, r.sux), put(s.snx, r.snx);
  for (size_t j = 0; j < s.barx.size() && j < r.barx.size(); j++) put(s.barx[j], r.barx[j]);
  for (size_t j = 0; j < s.bars.size() && j < r.bars.size(); j++) put(s.bars[j], r.bars[j]);
}

static int numint(const Task* t) { return std::count(t->vartype.begin(), t->vartype.end(), 1); }

EXPORT int MSK_XX_optimizetrm(void* task, int32_t* trmcode) {
  TASK;
  double start = now();
  t->probtype = problemtype(t);
  t->solver.clear();
  t->iterations = 0;
  t->optimizetime = 0.0;
  for (Solution& s : t->sol) s = Solution();
  fitsolutions(t);
  task_write(t, 0,
             fmt("Problem\n  Name                   : %s\n  Objective sense        : %s\n"
                 "  Type                   : %s\n  Constraints            : %d\n"
                 "  Cones                  : %zu\n  Scalar variables       : %d\n"
                 "  Matrix variables       : %zu\n  Integer variables      : %d\n\n",
                 t->taskname.c_str(), t->sense == SENSE_MAX ? "max" : "min",
                 upper(enum_name("problemtype", t->probtype)).c_str(), t->numcon(), t->cones.size(),
                 t->numvar(), t->barvardim.size(), numint(t)));
  int trm = 0, res = 0;
  if (progress(t, CB_BEGIN_OPTIMIZER, 0)) {
    trm = trm_user_callback;
  } else {
    Result r;
    std::string log;
    res = solve_problem(task_problem(t), r, trm, log);
    task_write(t, 0, log);
    t->solver = r.solver;
    t->iterations = r.iterations;
    if (res == 0) store(t, r);
    t->optimizetime = now() - start;
    if (progress(t, CB_END_OPTIMIZER, res)) trm = trm_user_callback;
  }
  t->optimizetime = now() - start;
  t->trmcode = trm;
  std::string text =
      fmt("Optimizer terminated. Time: %.2f\n  Solver: %s, iterations: %d, termination: %s\n",
          t->optimizetime, t->solver.empty() ? "(none)" : t->solver.c_str(), t->iterations,
          upper(enum_name("rescode", trm)).c_str());
  for (int w = 0; w < 3; w++) {
    const Solution& s = t->sol[w];
    if (!s.defined) continue;
    text += fmt("  %s solution: problem status %s, solution status %s, primal objective %.10e",
                solkind[w], upper(enum_name("prosta", s.prosta)).c_str(),
                upper(enum_name("solsta", s.solsta)).c_str(), task_primalobj(t, w));
    text += w == SOL_ITG ? "\n" : fmt(", dual objective %.10e\n", task_dualobj(t, w));
  }
  task_write(t, 0, text);
  t->maxmemuse = std::max(t->maxmemuse, memuse(t));
  if (trmcode) *trmcode = trm;
  return res ? fail(t, res, "optimize failed: " + enum_name("rescode", res)) : 0;
}

// ---- Summaries and statistics ----

static std::string solsummary(const Task* t, int w) {
  const Solution& s = t->sol[w];
  std::string out = std::string(solkind[w]) + " solution summary\n";
  if (!s.defined) return out + "  Not defined\n";
  SolInfo f = solinfo(t, w);
  out += "  Problem status  : " + upper(enum_name("prosta", s.prosta)) + "\n";
  out += "  Solution status : " + upper(enum_name("solsta", s.solsta)) + "\n";
  out += fmt("  Primal.  obj: %.10e  Viol.  bound: %.1e  eq: %.1e  cones: %.1e  itg: %.1e\n",
             f.pobj, f.pbi, f.peqi, f.pcni, f.inti);
  if (w != SOL_ITG)
    out += fmt("  Dual.    obj: %.10e  Viol.  bound: %.1e  eq: %.1e  cones: %.1e\n", f.dobj, f.dbi,
               f.deqi, f.dcni);
  return out;
}

EXPORT int MSK_XX_onesolutionsummary(void* task, int32_t whichstream, int32_t whichsol) {
  TASK;
  CHECK(badstream(t, whichstream));
  CHECK(badsol(t, whichsol, false));
  task_write(t, whichstream, solsummary(t, whichsol));
  return 0;
}

EXPORT int MSK_XX_solutionsummary(void* task, int32_t whichstream) {
  TASK;
  CHECK(badstream(t, whichstream));
  std::string text;
  for (int w : {SOL_BAS, SOL_ITR, SOL_ITG})
    if (t->sol[w].defined) text += solsummary(t, w);
  task_write(t, whichstream, text.empty() ? "No solution is defined\n" : text);
  return 0;
}

EXPORT int MSK_XX_optimizersummary(void* task, int32_t whichstream) {
  TASK;
  CHECK(badstream(t, whichstream));
  task_write(
      t, whichstream,
      fmt("Optimizer summary\n  Problem type : %s\n  Solver       : %s\n  Iterations   : %d\n"
          "  Time         : %.2f\n  Termination  : %s\n",
          upper(enum_name("problemtype", t->probtype)).c_str(),
          t->solver.empty() ? "(not run)" : t->solver.c_str(), t->iterations, t->optimizetime,
          upper(enum_name("rescode", t->trmcode)).c_str()));
  return 0;
}

static int64_t numanz(const Task* t) {
  int64_t n = 0;
  for (auto& row : t->a) n += row.size();
  return n;
}

EXPORT int MSK_XX_readsummary(void* task, int32_t whichstream) {
  TASK;
  CHECK(badstream(t, whichstream));
  task_write(t, whichstream,
             fmt("Read summary\n  File              : %s\n  Constraints       : %d\n  Scalar "
                 "variables  : %d\n"
                 "  Integer variables : %d\n  Cones             : %zu\n  Matrix variables  : %zu\n"
                 "  A nonzeros        : %lld\n",
                 t->readfile.empty() ? "(none)" : t->readfile.c_str(), t->numcon(), t->numvar(),
                 numint(t), t->cones.size(), t->barvardim.size(), (long long)numanz(t)));
  return 0;
}

// Appends a line with the task's figures to the file that sparam stat_file_name names (none: no
// file is written).
static int statline(Task* t, const char* event) {
  int k, key = 0, name = 0;
  if (!enum_value("sparam", "stat_file_name", k) || !enum_value("sparam", "stat_key", key) ||
      !enum_value("sparam", "stat_name", name) || t->sparam[k].empty())
    return 0;
  FILE* f = fopen(t->sparam[k].c_str(), "a");
  if (!f) return fail(t, err_file_open, "cannot open the statistics file " + t->sparam[k]);
  fprintf(f,
          "%s key=%s name=%s task=%s numcon=%d numvar=%d numintvar=%d numcone=%zu numbarvar=%zu "
          "numanz=%lld time=%.3f\n",
          event, t->sparam[key].c_str(), t->sparam[name].c_str(), t->taskname.c_str(), t->numcon(),
          t->numvar(), numint(t), t->cones.size(), t->barvardim.size(), (long long)numanz(t),
          t->stattime > 0 ? now() - t->stattime : 0.0);
  fclose(f);
  return 0;
}

EXPORT int MSK_XX_startstat(void* task) {
  TASK;
  t->stattime = now();
  return statline(t, "start");
}

EXPORT int MSK_XX_stopstat(void* task) {
  TASK;
  return statline(t, "stop");
}

EXPORT int MSK_XX_appendstat(void* task) {
  TASK;
  return statline(t, "frame");
}
