// Engine stand-in: the solving. A Problem (solve.h) is handed to a served package: a linear
// problem to GLPK's simplex (basic solution), a mixed-integer linear one to GLPK's branch and cut
// (integer solution), and one with cones, bar variables or quadratic terms to DSDP's interior
// point method (interior solution).
//
// Dual values follow c - A'y - slx + sux - snx = 0 and y = slc - suc (with bar C_j - sum_i y_i
// bar A_ij = bars_j). When minimizing slc, suc, slx, sux are >= 0, snx is in the dual cone and
// bars_j is positive semidefinite; when maximizing they are the negated duals of minimizing -c'x,
// so all of them change sign.
#include "solve.h"
#include "stub.h"

#include <cmath>
#include <deque>
#include <map>

#include <dsdp5.h>
#include <glpk.h>

namespace {

// Codes of src/Enums.cs.
enum { sk_bas = 1, sk_supbas = 2, sk_low = 3, sk_upr = 4, sk_fix = 5 };
enum { prosta_prim_and_dual_feas = 1, prosta_prim_feas = 2,
       prosta_prim_infeas = 4, prosta_dual_infeas = 5, prosta_prim_infeas_or_unbounded = 11 };
enum { solsta_optimal = 1, solsta_prim_feas = 2, solsta_prim_infeas_cer = 5,
       solsta_dual_infeas_cer = 6, solsta_integer_optimal = 14 };
enum { err_nonlinear_equality = 1290, err_nonlinear_ranged = 1292, err_con_q_not_psd = 1293,
       err_con_q_not_nsd = 1294, err_obj_q_not_psd = 1295, err_obj_q_not_nsd = 1296,
       err_solver_probtype = 1259 };
enum { trm_max_iterations = 10000, trm_stall = 10006, trm_numerical_problem = 10025 };

// Sparse matrix keyed (row, column), 0-based.
typedef std::map<std::pair<int, int>, double> Matrix;

void resize_solution(const Problem& p, Result& r, bool duals) {
  r.xc.assign(p.numcon, 0.0);
  r.xx.assign(p.numvar, 0.0);
  if (!duals) return;
  for (auto* v : {&r.y, &r.slc, &r.suc}) v->assign(p.numcon, 0.0);
  for (auto* v : {&r.slx, &r.sux, &r.snx}) v->assign(p.numvar, 0.0);
}

// ---- GLPK ----

// A GLPK problem with m rows, n columns and the matrix a; the caller sets bounds and objective.
glp_prob* glpk_problem(int dir, int m, int n, const Matrix& a) {
  glp_prob* lp = glp_create_prob();
  glp_set_obj_dir(lp, dir);
  if (m > 0) glp_add_rows(lp, m);
  if (n > 0) glp_add_cols(lp, n);
  std::vector<int> ia(1), ja(1);
  std::vector<double> ar(1);
  for (auto& e : a)
    if (e.second != 0.0) {
      ia.push_back(e.first.first + 1);
      ja.push_back(e.first.second + 1);
      ar.push_back(e.second);
    }
  glp_load_matrix(lp, (int)ar.size() - 1, ia.data(), ja.data(), ar.data());
  return lp;
}

int glpk_type(int bk, double l, double u) {
  if (bk == BK_FX || (bk == BK_RA && l == u)) return GLP_FX;
  return bk == BK_LO ? GLP_LO : bk == BK_UP ? GLP_UP : bk == BK_RA ? GLP_DB : GLP_FR;
}

// Bound type of the recession cone (bounds 0) of a row or column with key bk.
int glpk_cone_type(int bk) {
  return haslo(bk) ? (hasup(bk) ? GLP_FX : GLP_LO) : hasup(bk) ? GLP_UP : GLP_FR;
}

int glpk_simplex(glp_prob* lp) {
  glp_smcp parm;
  glp_init_smcp(&parm);
  parm.msg_lev = GLP_MSG_OFF;         // presolve stays off, so the basis and the duals come back
  return glp_simplex(lp, &parm);
}

// The task's linear part as a GLPK problem.
glp_prob* glpk_load(const Problem& p, const Matrix& a) {
  glp_prob* lp = glpk_problem(p.maximize ? GLP_MAX : GLP_MIN, p.numcon, p.numvar, a);
  for (int i = 0; i < p.numcon; ++i)
    glp_set_row_bnds(lp, i + 1, glpk_type(p.bkc[i], p.blc[i], p.buc[i]), p.blc[i], p.buc[i]);
  for (int j = 0; j < p.numvar; ++j) {
    double l = p.blx[j], u = p.bux[j];
    if (p.isint[j]) {                   // glp_intopt takes integer bounds only
      l = std::ceil(l - 1e-9);
      u = std::floor(u + 1e-9);
    }
    glp_set_col_bnds(lp, j + 1, glpk_type(p.bkx[j], l, u), l, u);
    glp_set_obj_coef(lp, j + 1, p.c[j]);
    if (p.isint[j]) glp_set_col_kind(lp, j + 1, GLP_IV);
  }
  glp_set_obj_coef(lp, 0, p.cfix);
  return lp;
}

// Certificate of primal infeasibility: slc, suc, slx, sux >= 0 with A'(slc - suc) + slx - sux = 0
// and lc'slc - uc'suc + lx'slx - ux'sux = 1, of least sum, found as an LP (rows: the task's
// variables, then the normalization; columns: the certificate's entries).
void farkas(const Problem& p, const Matrix& a, Result& r) {
  std::vector<std::pair<std::vector<double>*, int>> cols;
  std::vector<int> lo(p.numcon, -1), up(p.numcon, -1);  // the columns of slc and suc
  Matrix f;
  auto add = [&](std::vector<double>* to, int at, double bound) {
    f[{p.numvar, (int)cols.size()}] = bound;
    cols.push_back({to, at});
    return (int)cols.size() - 1;
  };
  for (int i = 0; i < p.numcon; ++i) {
    if (haslo(p.bkc[i])) lo[i] = add(&r.slc, i, p.blc[i]);
    if (hasup(p.bkc[i])) up[i] = add(&r.suc, i, -p.buc[i]);
  }
  for (int j = 0; j < p.numvar; ++j) {
    if (haslo(p.bkx[j])) f[{j, add(&r.slx, j, p.blx[j])}] = 1.0;
    if (hasup(p.bkx[j])) f[{j, add(&r.sux, j, -p.bux[j])}] = -1.0;
  }
  for (auto& e : a) {
    int i = e.first.first, j = e.first.second;
    if (lo[i] >= 0) f[{j, lo[i]}] = e.second;
    if (up[i] >= 0) f[{j, up[i]}] = -e.second;
  }
  glp_prob* lp = glpk_problem(GLP_MIN, p.numvar + 1, (int)cols.size(), f);
  for (int j = 0; j < p.numvar; ++j) glp_set_row_bnds(lp, j + 1, GLP_FX, 0.0, 0.0);
  glp_set_row_bnds(lp, p.numvar + 1, GLP_FX, 1.0, 1.0);
  for (int k = 0; k < (int)cols.size(); ++k) {
    glp_set_col_bnds(lp, k + 1, GLP_LO, 0.0, 0.0);
    glp_set_obj_coef(lp, k + 1, 1.0);
  }
  double sign = p.maximize ? -1.0 : 1.0;
  if (glpk_simplex(lp) == 0 && glp_get_status(lp) == GLP_OPT)
    for (int k = 0; k < (int)cols.size(); ++k)
      (*cols[k].first)[cols[k].second] += sign * glp_get_col_prim(lp, k + 1);
  for (int i = 0; i < p.numcon; ++i) r.y[i] = r.slc[i] - r.suc[i];
  glp_delete_prob(lp);
}

// Certificate of dual infeasibility: a direction d in the recession cone of the constraints and
// bounds with c'd = -1 (minimizing) or 1 (maximizing), found as an LP; xx = d, xc = Ad.
void ray(const Problem& p, const Matrix& a, Result& r) {
  Matrix f = a;
  for (int j = 0; j < p.numvar; ++j) f[{p.numcon, j}] = p.c[j];
  glp_prob* lp = glpk_problem(GLP_MIN, p.numcon + 1, p.numvar, f);
  for (int i = 0; i < p.numcon; ++i)
    glp_set_row_bnds(lp, i + 1, glpk_cone_type(p.bkc[i]), 0.0, 0.0);
  double target = p.maximize ? 1.0 : -1.0;
  glp_set_row_bnds(lp, p.numcon + 1, GLP_FX, target, target);
  for (int j = 0; j < p.numvar; ++j)
    glp_set_col_bnds(lp, j + 1, glpk_cone_type(p.bkx[j]), 0.0, 0.0);
  if (glpk_simplex(lp) == 0 && glp_get_status(lp) == GLP_OPT) {
    for (int i = 0; i < p.numcon; ++i) r.xc[i] = glp_get_row_prim(lp, i + 1);
    for (int j = 0; j < p.numvar; ++j) r.xx[j] = glp_get_col_prim(lp, j + 1);
  }
  glp_delete_prob(lp);
}

int glpk_stakey(int stat) {
  switch (stat) {
    case GLP_BS: return sk_bas;
    case GLP_NL: return sk_low;
    case GLP_NU: return sk_upr;
    case GLP_NF: return sk_supbas;
    default: return sk_fix;             // GLP_NS
  }
}

// Splits the dual value v of a row or column with GLPK status stat into its lower and upper
// bound parts (v = sl - su).
void split_dual(int stat, double v, bool maximize, double& sl, double& su) {
  bool lower = stat == GLP_NL || (stat == GLP_NS && (maximize ? v <= 0.0 : v >= 0.0));
  if (stat == GLP_BS || stat == GLP_NF) return;
  if (lower) sl = v; else su = -v;
}

void solve_lp(const Problem& p, const Matrix& a, Result& r) {
  glp_prob* lp = glpk_load(p, a);
  int ret = glpk_simplex(lp);
  int status = glp_get_status(lp);
  r.soltype = SOL_BAS;
  r.solver = "GLPK simplex";
  r.iterations = glp_get_it_cnt(lp);
  resize_solution(p, r, true);
  r.skc.resize(p.numcon);
  r.skx.resize(p.numvar);
  for (int i = 0; i < p.numcon; ++i) {
    int stat = glp_get_row_stat(lp, i + 1);
    r.skc[i] = glpk_stakey(stat);
    if (ret != 0 || status != GLP_OPT) continue;
    r.xc[i] = glp_get_row_prim(lp, i + 1);
    r.y[i] = glp_get_row_dual(lp, i + 1);
    split_dual(stat, r.y[i], p.maximize, r.slc[i], r.suc[i]);
  }
  for (int j = 0; j < p.numvar; ++j) {
    int stat = glp_get_col_stat(lp, j + 1);
    r.skx[j] = glpk_stakey(stat);
    if (ret != 0 || status != GLP_OPT) continue;
    r.xx[j] = glp_get_col_prim(lp, j + 1);
    split_dual(stat, glp_get_col_dual(lp, j + 1), p.maximize, r.slx[j], r.sux[j]);
  }
  if (ret == GLP_EBOUND || (ret == 0 && status == GLP_NOFEAS)) {  // EBOUND: a range with l > u
    r.prosta = prosta_prim_infeas;
    r.solsta = solsta_prim_infeas_cer;
    farkas(p, a, r);
  } else if (ret == 0 && status == GLP_UNBND) {
    r.prosta = prosta_dual_infeas;
    r.solsta = solsta_dual_infeas_cer;
    ray(p, a, r);
  } else if (ret == 0 && status == GLP_OPT) {
    r.prosta = prosta_prim_and_dual_feas;
    r.solsta = solsta_optimal;
  }
  glp_delete_prob(lp);
}

void solve_milp(const Problem& p, const Matrix& a, Result& r) {
  glp_prob* lp = glpk_load(p, a);
  glp_iocp parm;
  glp_init_iocp(&parm);
  parm.msg_lev = GLP_MSG_OFF;
  parm.presolve = GLP_ON;
  int ret = glp_intopt(lp, &parm);
  int status = glp_mip_status(lp);
  r.soltype = SOL_ITG;
  r.solver = "GLPK branch and cut";
  r.iterations = glp_get_it_cnt(lp);
  resize_solution(p, r, false);
  if (status == GLP_OPT || status == GLP_FEAS) {
    r.prosta = prosta_prim_feas;
    r.solsta = status == GLP_OPT ? solsta_integer_optimal : solsta_prim_feas;
    for (int i = 0; i < p.numcon; ++i) r.xc[i] = glp_mip_row_val(lp, i + 1);
    for (int j = 0; j < p.numvar; ++j) r.xx[j] = glp_mip_col_val(lp, j + 1);
  } else if (ret == GLP_ENODFS) {       // the LP relaxation has no dual feasible solution
    r.prosta = prosta_prim_infeas_or_unbounded;
  } else if (ret == GLP_ENOPFS || ret == GLP_EBOUND || status == GLP_NOFEAS) {
    r.prosta = prosta_prim_infeas;
  }
  glp_delete_prob(lp);
}

// ---- DSDP ----
//
// DSDP's dual form: maximize b'y subject to G_k(y) = C_k - sum_i A_ki y_i >= 0 (positive
// semidefinite) for each of its blocks. The task's variables, the entries of its bar variables
// and a bound t for each quadratic term are DSDP's y, with b = -c when minimizing and c when
// maximizing. Linear constraints and bounds are rows of DSDP's LP cone; cones, bar variables and
// quadratic terms are semidefinite blocks. DSDP's primal X (the multipliers of the blocks) give
// the task's duals: block k adds dG_k/dy . X_k to the c of the minimizing problem.

typedef std::map<int, double> Lin;                    // sum of v * y[i]
struct Aff { Lin a; double c = 0.0; };                // a'y + c
struct Row { Aff e; std::vector<double>* dual; int at; };  // e >= 0; its multiplier: (*dual)[at]
struct Block {
  int n = 0, cone = -1, bar = -1;                     // its size; the cone or bar variable it is
  std::map<std::pair<int, int>, Aff> g;               // entries (k, l), k >= l, of G
};

Aff single(int i, double v) { Aff e; e.a[i] = v; return e; }

double eval(const Aff& e, const std::vector<double>& y) {
  double s = e.c;
  for (auto& t : e.a) s += t.second * y[t.first];
  return s;
}

// 0.5 x'Qx for the lower-triangular terms qs.
double quad_value(const std::vector<Problem::QTerm>& qs, const std::vector<double>& x) {
  double s = 0.0;
  for (auto& q : qs) s += (q.i == q.j ? 0.5 : 1.0) * q.v * x[q.i] * x[q.j];
  return s;
}

// The rows of F with s*Q = F'F (Q of 0.5 x'Qx, given by the lower-triangular terms qs), from the
// eigenvalues of s*Q. False if s*Q is not positive semidefinite.
bool factor(const std::vector<Problem::QTerm>& qs, double s, std::vector<Lin>& f) {
  std::map<int, int> local;
  std::vector<int> var;
  for (auto& q : qs)
    for (int v : {q.i, q.j})
      if (local.emplace(v, (int)var.size()).second) var.push_back(v);
  int n = (int)var.size(), lwork = 3 * n + 1, info = 0;
  std::vector<double> a(n * n, 0.0), w(n), work(lwork);
  for (auto& q : qs) {
    int i = local[q.i], j = local[q.j];
    a[i + j * n] += s * q.v;
    if (i != j) a[j + i * n] += s * q.v;
  }
  dsyev_("V", "L", &n, a.data(), &n, w.data(), work.data(), &lwork, &info);
  double tol = 1e-10 * std::max(1.0, std::max(std::fabs(w[0]), std::fabs(w[n - 1])));
  if (info != 0 || w[0] < -tol) return false;
  for (int e = 0; e < n; ++e)
    if (w[e] > tol) {
      Lin row;
      for (int i = 0; i < n; ++i) row[var[i]] = std::sqrt(w[e]) * a[i + e * n];
      f.push_back(row);
    }
  return true;
}

// Gauss-Jordan elimination of the equalities E y = f (dense, by rows), with t recording the row
// operations: afterwards e = T E and f = T f (the old f), and row i either pins its pivot
// variable piv[i] (1 there, 0 at the other pivots) or is zero (piv[i] = -1).
struct Elim {
  std::vector<std::vector<double>> e, t;
  std::vector<double> f;
  std::vector<int> piv;

  void run() {
    int q = (int)e.size(), m = q > 0 ? (int)e[0].size() : 0;
    std::vector<bool> used(m, false);
    std::vector<double> scale(q, 0.0);
    piv.assign(q, -1);
    for (int i = 0; i < q; ++i)
      for (double v : e[i]) scale[i] = std::max(scale[i], std::fabs(v));
    for (int i = 0; i < q; ++i) {
      double big = 0.0;
      for (int k = 0; k < m; ++k)
        if (!used[k] && std::fabs(e[i][k]) > big) { big = std::fabs(e[i][k]); piv[i] = k; }
      if (big <= 1e-9 * scale[i]) { piv[i] = -1; continue; }
      int j = piv[i];
      used[j] = true;
      double d = e[i][j];
      for (auto& v : e[i]) v /= d;
      for (auto& v : t[i]) v /= d;
      f[i] /= d;
      for (int h = 0; h < q; ++h) {
        double v = e[h][j];
        if (h == i || v == 0.0) continue;
        for (int k = 0; k < m; ++k) e[h][k] -= v * e[i][k];
        for (int k = 0; k < q; ++k) t[h][k] -= v * t[i][k];
        f[h] -= v * f[i];
      }
    }
  }
};

// DSDP's bounds on its variables: a task whose primal runs into them is taken as unbounded.
const double ybound = 1e7;

int solve_dsdp(const Problem& p, const Matrix& a, Result& r, int& trmcode) {
  int m = p.numvar;                     // the y of DSDP's dual form
  std::vector<int> baroff;
  for (int d : p.barvardim) { baroff.push_back(m); m += d * (d + 1) / 2; }
  Aff obj;
  std::vector<Aff> con(p.numcon);       // the constraints' expressions (without quadratic terms)
  for (auto& e : a) con[e.first.first].a[e.first.second] += e.second;
  for (int j = 0; j < p.numvar; ++j) obj.a[j] = p.c[j];
  for (auto& t : p.barterms) {
    double v = t.k == t.l ? t.v : 2.0 * t.v;
    int y = baroff[t.j] + pidx(p.barvardim[t.j], t.k, t.l);
    (t.i < 0 ? obj : con[t.i]).a[y] += v;
  }
  std::vector<Block> blocks;

  // Quadratic terms: 0.5 x'Qx becomes s*t with t >= 0.5 x'(sQ)x, that is [[2t, (Fx)'], [Fx, I]]
  // >= 0 for sQ = F'F; s = 1 where Q must be convex, -1 where it must be concave.
  std::map<int, std::vector<Problem::QTerm>> qk;
  for (auto& q : p.qterms) qk[q.k].push_back(q);
  std::map<int, std::pair<int, double>> qt;  // k -> its t and s
  for (auto& e : qk) {
    int k = e.first, bk = k < 0 ? BK_FR : p.bkc[k];
    if (k >= 0 && bk == BK_FR) continue;
    if (bk == BK_FX) return err_nonlinear_equality;
    if (bk == BK_RA) return err_nonlinear_ranged;
    double s = (k < 0 ? !p.maximize : bk == BK_UP) ? 1.0 : -1.0;
    std::vector<Lin> f;
    if (!factor(e.second, s, f))
      return k < 0 ? (s > 0 ? err_obj_q_not_psd : err_obj_q_not_nsd)
                   : (s > 0 ? err_con_q_not_psd : err_con_q_not_nsd);
    qt[k] = {m++, s};
    Block q;
    q.n = 1 + (int)f.size();
    q.g[{0, 0}] = single(qt[k].first, 2.0);
    for (int i = 1; i < q.n; ++i) {
      q.g[{i, i}].c = 1.0;
      q.g[{i, 0}].a = f[i - 1];
    }
    blocks.push_back(q);
  }
  Aff b;                                // DSDP's objective b'y
  double sgn = p.maximize ? 1.0 : -1.0, df = -sgn;  // df: the sign of the task's duals
  for (auto& t : obj.a) b.a[t.first] = sgn * t.second;
  if (qt.count(-1)) b.a[qt[-1].first] = -1.0;       // maximize -t in either sense

  r.soltype = SOL_ITR;
  r.solver = "DSDP interior point";
  resize_solution(p, r, true);
  for (int d : p.barvardim) {
    r.barx.emplace_back(d * (d + 1) / 2, 0.0);
    r.bars.push_back(r.barx.back());
  }

  // Linear constraints and bounds: rows e - l >= 0 and u - e >= 0, or equalities e - l = 0.
  std::vector<Row> rows, eqs;
  auto bound_rows = [&](Aff e, int bk, double l, double u, std::vector<double>* sl,
                        std::vector<double>* su, int at) {
    bool eq = haslo(bk) && hasup(bk) && l == u;
    Aff lo = e;
    lo.c -= l;
    if (haslo(bk)) (eq ? eqs : rows).push_back({lo, sl, at});
    if (!hasup(bk) || eq) return;
    for (auto& t : e.a) t.second = -t.second;
    e.c = u - e.c;
    rows.push_back({e, su, at});
  };
  for (int i = 0; i < p.numcon; ++i) {
    Aff e = con[i];
    if (qt.count(i)) e.a[qt[i].first] += qt[i].second;
    bound_rows(e, p.bkc[i], p.blc[i], p.buc[i], &r.slc, &r.suc, i);
  }
  for (int j = 0; j < p.numvar; ++j)
    bound_rows(single(j, 1.0), p.bkx[j], p.blx[j], p.bux[j], &r.slx, &r.sux, j);

  // Cones: quad as the arrow [[x0, x'], [x, x0 I]] >= 0, rquad (2 x0 x1 >= |x2..|^2) as
  // [[2 x0, x'], [x, x1 I]] >= 0 with x = x2.., of size 2 at least.
  for (int c = 0; c < (int)p.cones.size(); ++c) {
    const std::vector<int>& x = p.cones[c].members;
    int k = (int)x.size();
    Block q;
    q.cone = c;
    if (p.cones[c].type == 0) {
      q.n = k;
      for (int i = 0; i < k; ++i) q.g[{i, i}] = single(x[0], 1.0);
      for (int i = 1; i < k; ++i) q.g[{i, 0}] = single(x[i], 1.0);
    } else {
      q.n = std::max(2, k - 1);
      q.g[{0, 0}] = single(x[0], 2.0);
      for (int i = 1; i < q.n; ++i) q.g[{i, i}] = single(x[1], 1.0);
      for (int i = 2; i < k; ++i) q.g[{i - 1, 0}] = single(x[i], 1.0);
    }
    blocks.push_back(q);
  }
  // Bar variables: G = X_j, one y for each entry of its lower triangle.
  for (int j = 0; j < (int)p.barvardim.size(); ++j) {
    Block q;
    q.bar = j;
    q.n = p.barvardim[j];
    for (int l = 0; l < q.n; ++l)
      for (int k = l; k < q.n; ++k) q.g[{k, l}] = single(baroff[j] + pidx(q.n, k, l), 1.0);
    blocks.push_back(q);
  }

  // The equalities E y = f are taken out, since DSDP needs an interior: DSDP's variables z are the
  // y that no equality pins, and the pinned ones follow from them (y = y0 + N z). The equalities'
  // multipliers come from what remains of c.
  int neq = (int)eqs.size(), mz = 0;
  double fscale = 1.0;
  Elim el;
  std::vector<double> y0(m, 0.0);
  std::vector<int> zi(m, -1);           // the z of each free y
  auto eq_dual = [&](const Row& w, double v) {  // multiplier v (minimizing) of an equality
    std::vector<double>* su = w.dual == &r.slc ? &r.suc : &r.sux;
    (v >= 0.0 ? (*w.dual)[w.at] : (*su)[w.at]) += df * std::fabs(v);
  };
  el.e.assign(neq, std::vector<double>(m, 0.0));
  el.t.assign(neq, std::vector<double>(neq, 0.0));
  for (int i = 0; i < neq; ++i) {
    el.f.push_back(-eqs[i].e.c);
    fscale = std::max(fscale, std::fabs(eqs[i].e.c));
    el.t[i][i] = 1.0;
    for (auto& t : eqs[i].e.a) el.e[i][t.first] += t.second;
  }
  el.run();
  std::vector<int> pivrow(m, -1);
  for (int i = 0; i < neq; ++i) {
    if (el.piv[i] >= 0) {
      pivrow[el.piv[i]] = i;
      y0[el.piv[i]] = el.f[i];
    } else if (std::fabs(el.f[i]) > 1e-9 * fscale) {
      // 0 = f_i: no y solves them, and row i of T certifies it.
      double sign = el.f[i] > 0.0 ? 1.0 : -1.0;
      for (int h = 0; h < neq; ++h) eq_dual(eqs[h], sign * el.t[i][h]);
      for (int h = 0; h < p.numcon; ++h) r.y[h] = r.slc[h] - r.suc[h];
      r.prosta = prosta_prim_infeas;
      r.solsta = solsta_prim_infeas_cer;
      return 0;
    }
  }
  for (int j = 0; j < m; ++j)
    if (pivrow[j] < 0) zi[j] = mz++;
  auto to_z = [&](const Aff& e) {       // y = y0 + N z: a pivot y is f_i less its row's free part
    Aff z;
    z.c = eval(e, y0);
    for (auto& t : e.a) {
      if (zi[t.first] >= 0) { z.a[zi[t.first]] += t.second; continue; }
      const std::vector<double>& row = el.e[pivrow[t.first]];
      for (int k = 0; k < m; ++k)
        if (zi[k] >= 0 && row[k] != 0.0) z.a[zi[k]] -= t.second * row[k];
    }
    return z;
  };

  // DSDP's data: C_k is the constant of G_k and A_ki minus its coefficient of z_i; the blocks in
  // DSDP's packed format (entry (k, l) at k(k+1)/2 + l), the LP cone by columns (C, A_1, ...).
  // DSDP keeps pointers to the arrays, so they live in deques until it is destroyed.
  DSDP d;
  DSDPCreate(mz, &d);
  for (auto& t : to_z(b).a) DSDPSetDualObjective(d, t.first + 1, t.second);
  std::deque<std::vector<int>> ints;
  std::deque<std::vector<double>> vals;
  SDPCone sdp = nullptr;
  if (!blocks.empty()) DSDPCreateSDPCone(d, (int)blocks.size(), &sdp);
  for (int k = 0; k < (int)blocks.size(); ++k) {
    std::map<int, std::map<int, double>> mats;        // z index (0: C) -> packed entry -> value
    for (auto& e : blocks[k].g) {
      int at = e.first.first * (e.first.first + 1) / 2 + e.first.second;
      Aff ez = to_z(e.second);
      if (ez.c != 0.0) mats[0][at] += ez.c;
      for (auto& t : ez.a)
        if (t.second != 0.0) mats[t.first + 1][at] -= t.second;
    }
    SDPConeSetBlockSize(sdp, k, blocks[k].n);
    for (auto& mat : mats) {
      ints.emplace_back();
      vals.emplace_back();
      for (auto& e : mat.second) {
        ints.back().push_back(e.first);
        vals.back().push_back(e.second);
      }
      SDPConeSetASparseVecMat(sdp, k, mat.first, blocks[k].n, 1.0, 0, ints.back().data(),
                              vals.back().data(), (int)vals.back().size());
    }
  }
  LPCone lpc = nullptr;
  if (!rows.empty()) {
    std::vector<std::vector<std::pair<int, double>>> cols(mz + 1);
    for (int i = 0; i < (int)rows.size(); ++i) {
      Aff ez = to_z(rows[i].e);
      if (ez.c != 0.0) cols[0].push_back({i, ez.c});
      for (auto& t : ez.a)
        if (t.second != 0.0) cols[t.first + 1].push_back({i, -t.second});
    }
    ints.emplace_back(1, 0);
    std::vector<int>& ik = ints.back();
    ints.emplace_back();
    vals.emplace_back();
    for (auto& col : cols) {
      for (auto& e : col) { ints.back().push_back(e.first); vals.back().push_back(e.second); }
      ik.push_back((int)vals.back().size());
    }
    DSDPCreateLPCone(d, &lpc);
    LPConeSetData(lpc, (int)rows.size(), ik.data(), ints.back().data(), vals.back().data());
  }
  DSDPSetYBounds(d, -ybound, ybound);
  DSDPSetGapTolerance(d, 1e-12);
  DSDPSetPTolerance(d, 1e-8);
  DSDPSetRTolerance(d, 1e-8);
  DSDPSetMaxIts(d, 500);
  DSDPReuseMatrix(d, 0);  // the Schur matrix anew each step: reusing it stalls some small problems
  if (DSDPSetup(d) != 0 || DSDPSolve(d) != 0 || DSDPComputeX(d) != 0) {
    DSDPDestroy(d);
    trmcode = trm_numerical_problem;
    return 0;                           // no solution: statuses unknown
  }

  std::vector<double> z(mz), y = y0;
  DSDPGetY(d, z.data(), mz);
  for (int j = 0; j < m; ++j) {
    if (zi[j] >= 0) { y[j] = z[zi[j]]; continue; }
    for (int k = 0; k < m; ++k)
      if (zi[k] >= 0) y[j] -= el.e[pivrow[j]][k] * z[zi[k]];
  }
  DSDPSolutionType type;
  DSDPTerminationReason why;
  DSDPGetSolutionType(d, &type);
  DSDPStopReason(d, &why);
  DSDPGetIts(d, &r.iterations);
  double cx = 0.0;                      // the primal objective of DSDP: sum_k C_k . X_k
  std::vector<double> g(m, 0.0);        // the minimizing c less the parts of rows and blocks
  for (auto& t : b.a) g[t.first] = -t.second;
  if (lpc) {
    double* x;
    int nx;
    LPConeGetXArray(lpc, &x, &nx);
    for (int i = 0; i < nx; ++i) {
      (*rows[i].dual)[rows[i].at] += df * x[i];
      cx += rows[i].e.c * x[i];
      for (auto& t : rows[i].e.a) g[t.first] -= t.second * x[i];
    }
  }
  for (int k = 0; k < (int)blocks.size(); ++k) {
    double* x;
    int nx;
    SDPConeGetXArray(sdp, k, &x, &nx);
    const Block& q = blocks[k];
    for (auto& e : q.g) {
      int kk = e.first.first, l = e.first.second;
      double v = x[kk * (kk + 1) / 2 + l] * (kk == l ? 1.0 : 2.0);
      cx += e.second.c * v;
      for (auto& t : e.second.a) {
        g[t.first] -= t.second * v;
        if (q.cone >= 0) r.snx[t.first] += df * t.second * v;
      }
      if (q.bar >= 0) r.bars[q.bar][pidx(q.n, kk, l)] = df * x[kk * (kk + 1) / 2 + l];
    }
  }
  DSDPDestroy(d);
  // E'lambda = g: (T E)'mu = g at the pivots gives mu, and lambda = T'mu.
  for (int h = 0; h < neq; ++h) {
    double lambda = 0.0;
    for (int i = 0; i < neq; ++i)
      if (el.piv[i] >= 0) lambda += el.t[i][h] * g[el.piv[i]];
    eq_dual(eqs[h], lambda);
    cx += eqs[h].e.c * lambda;
  }
  for (int i = 0; i < p.numcon; ++i) r.y[i] = r.slc[i] - r.suc[i];
  double dobj = p.cfix - df * cx;

  trmcode = why == DSDP_CONVERGED ? 0 : why == DSDP_MAX_IT ? trm_max_iterations
          : why == DSDP_SMALL_STEPS ? trm_stall : trm_numerical_problem;
  double zmax = 0.0, dmax = 0.0, gain = 0.0, bmax = 0.0;
  for (double v : z) zmax = std::max(zmax, std::fabs(v));
  for (auto& t : b.a) {                 // b'y less b'y0: what the objective gains on the way
    gain += t.second * (y[t.first] - y0[t.first]);
    bmax = std::max(bmax, std::fabs(t.second));
  }
  // A run-off that gains nothing is an unbounded set of optimal points, not a ray.
  if (type == DSDP_UNBOUNDED || (zmax > 0.5 * ybound && gain > 1e-4 * bmax * zmax)) {
    // DSDP's dual, the task's primal, is unbounded: y ran off along a ray, and its direction
    // y - y0 certifies it.
    trmcode = 0;
    r.prosta = prosta_dual_infeas;
    r.solsta = solsta_dual_infeas_cer;
    resize_solution(p, r, true);
    for (auto& s : r.bars) s.assign(s.size(), 0.0);
    for (int j = 0; j < m; ++j) dmax = std::max(dmax, std::fabs(y[j] - y0[j]));
    for (int j = 0; j < m; ++j) y[j] = (y[j] - y0[j]) / (dmax > 0.0 ? dmax : 1.0);
  } else if (type == DSDP_INFEASIBLE) {
    // DSDP's dual, the task's primal, is infeasible: its multipliers, scaled, certify it.
    trmcode = 0;
    r.prosta = prosta_prim_infeas;
    r.solsta = solsta_prim_infeas_cer;
    std::vector<std::vector<double>*> duals = {&r.y, &r.slc, &r.suc, &r.slx, &r.sux, &r.snx};
    for (auto& s : r.bars) duals.push_back(&s);
    for (auto* v : duals)
      for (double e : *v) dmax = std::max(dmax, std::fabs(e));
    for (auto* v : duals)
      for (double& e : *v) e /= dmax > 0.0 ? dmax : 1.0;
    y.assign(m, 0.0);
  }
  // The primal values (a ray's without the constant and quadratic parts).
  bool ray = r.solsta == solsta_dual_infeas_cer;
  for (int j = 0; j < p.numvar; ++j) r.xx[j] = y[j];
  for (int i = 0; i < p.numcon; ++i)
    r.xc[i] = eval(con[i], y) + (qk.count(i) && !ray ? quad_value(qk[i], y) : 0.0);
  double pobj = eval(obj, y) + (ray ? 0.0 : p.cfix + (qk.count(-1) ? quad_value(qk[-1], y) : 0.0));
  for (int j = 0; j < (int)p.barvardim.size(); ++j)
    r.barx[j].assign(y.begin() + baroff[j], y.begin() + baroff[j] + r.bars[j].size());
  // Optimal when DSDP converged, or stopped on short steps with the gap closed all the same.
  if (type == DSDP_PDFEASIBLE && !ray &&
      (why == DSDP_CONVERGED || std::fabs(pobj - dobj) <= 1e-8 * (1.0 + std::fabs(pobj)))) {
    trmcode = 0;
    r.prosta = prosta_prim_and_dual_feas;
    r.solsta = solsta_optimal;
  }
  return 0;
}

}  // namespace

int solve_problem(const Problem& p, Result& r, int& trmcode, std::string& log) {
  bool conic = !p.cones.empty() || !p.barvardim.empty() || !p.qterms.empty();
  bool integer = false;
  for (bool b : p.isint) integer = integer || b;
  // No package here takes integer variables together with cones, bar variables or quadratic terms.
  if (conic && integer) return err_solver_probtype;
  Matrix a;
  for (size_t k = 0; k < p.aval.size(); ++k) a[{p.asubi[k], p.asubj[k]}] += p.aval[k];
  trmcode = 0;
  if (conic) {
    int res = solve_dsdp(p, a, r, trmcode);
    if (res != 0) return res;
  } else if (integer) {
    solve_milp(p, a, r);
  } else {
    solve_lp(p, a, r);
  }
  log += "Solver: " + r.solver + "\nIterations: " + std::to_string(r.iterations) +
         "\nProblem status: " + enum_name("prosta", r.prosta) +
         "\nSolution status: " + enum_name("solsta", r.solsta) + "\n";
  return 0;
}
