// Engine stand-in: the files. writedata and readdata choose a format by the file's extension (a
// trailing .gz: gzip through zlib), readdataformat by its dataformat code:
// - .lp and .mps (free MPS): linear and integer problems, through GLPK's own writers and readers.
//   What they hold is what GLPK holds: lp names made valid LP names and variables in the order
//   they first appear, mps numbers in 12 characters;
// - .opf, .task and any other extension, and a task that GLPK can't hold (cones, bar variables,
//   quadratic terms, free or no constraints) even when its name ends in .lp or .mps: the
//   stand-in's own text format, which holds all of the task and reads back to the same task. A
//   file that begins with its header line is read in it whatever its name.
// writetask and readtask use the own format; parameter, solution and branch-priority files are
// plain text of the same kind.
//
// The own format: a record a line, a keyword and its fields. Names are in double quotes (\" and
// \\ escaped), codes by their member names in src/Enums.cs, doubles with 17 digits; # starts a
// comment to the end of the line. In the order written:
//   task "name"
//   objective "name" minimize|maximize cfix
//   con "name" bk bl bu                          a constraint, appended
//   var "name" bk bl bu type c priority dir      a variable, appended (dir: free, up or down)
//   a i j value
//   cone "name" type par n member...             a cone, appended
//   barvar "name" dim                            a bar variable, appended
//   symmat dim nz (i j value)...                 a symmetric matrix, appended (i >= j)
//   bara i j n (matrix weight)...                barA_ij, a weighted sum of symmetric matrices
//   barc j n (matrix weight)...                  barC_j
//   qobj i j value                               (i >= j)
//   qcon k i j value
//   MSK_IPAR_... value                           the parameters that differ from their defaults
//   solution soltype prosta solsta               a solution (writetask: those defined; writedata:
//     solcon sk xc y slc suc                       those defined when iparam opf_write_solutions
//     solvar sk xx slx sux snx                     is on), then a solcon line per constraint, a
//     solcone sk                                   solvar line per variable, a solcone line per
//     solbarx value...                             cone, and a solbarx and a solbars line (packed
//     solbars value...                             lower triangle) per bar variable
// A solution file holds one solution; a parameter file parameter lines; a branch-priority file
// "j priority dir" lines.
#include "task.h"
#include <algorithm>
#include <cctype>
#include <climits>
#include <cmath>
#include <cstdlib>
#include <cstring>
#include <glpk.h>
#include <unistd.h>
#include <zlib.h>

// rescode members of src/Enums.cs returned here.
constexpr int err_file_open = 1052, err_file_read = 1053, err_file_write = 1054,
              err_invalid_file_name = 1056, err_mps_file = 1100, err_lp_format = 1160,
              err_opf_format = 1168, err_invalid_format_type = 1283,
              err_invalid_compression = 1800;

static const char header[] = "# engine stand-in task file";
static const char* dirs[3] = {"free", "up", "down"};  // branchdir

// ---- Text out and in ----

// Builds the text of a file, a record a line: key starts a record, the others add fields.
struct Out {
  std::string s;
  Out& key(const std::string& k) {
    s += (s.empty() ? "" : "\n") + k;
    return *this;
  }
  Out& word(const std::string& w) {
    s += ' ' + w;
    return *this;
  }
  Out& name(const std::string& n) {
    s += " \"";
    for (char ch : n) {
      if (ch == '"' || ch == '\\') s += '\\';
      s += ch;
    }
    s += '"';
    return *this;
  }
  Out& num(double v) {
    char b[32];
    snprintf(b, sizeof b, "%.17g", v);
    return word(b);
  }
  Out& cnt(int64_t v) { return word(std::to_string(v)); }
  Out& code(const char* type, int v) { return word(enum_name(type, v)); }
  std::string text() const { return s.empty() ? s : s + '\n'; }
};

// Reads the fields of a file; a missing or malformed field sets bad (and gives 0 or the lowest
// value allowed), so a record is used only when bad is still false after its last field.
struct In {
  const char* start;
  const char* p;
  bool bad = false;
  explicit In(const std::string& text) : start(text.c_str()), p(start) {}
  void skip() {
    for (;;) {
      while (isspace((unsigned char)*p)) p++;
      if (*p != '#') return;
      while (*p && *p != '\n') p++;
    }
  }
  bool more() {
    skip();
    return *p && !bad;
  }
  int line() const { return 1 + (int)std::count(start, p, '\n'); }
  std::string word() {
    skip();
    std::string s;
    if (!*p) {
      bad = true;
    } else if (*p == '"') {
      for (p++; *p && *p != '"'; p++) {
        if (*p == '\\' && p[1]) p++;
        s += *p;
      }
      if (*p) p++;
      else bad = true;
    } else {
      while (*p && !isspace((unsigned char)*p)) s += *p++;
    }
    return s;
  }
  void expect(const char* k) {
    if (word() != k) bad = true;
  }
  double num() {
    std::string w = word();
    char* e;
    double v = strtod(w.c_str(), &e);
    if (w.empty() || *e) bad = true;
    return v;
  }
  // An integer in [lo, hi].
  int64_t integer(int64_t lo, int64_t hi) {
    std::string w = word();
    char* e;
    long long v = strtoll(w.c_str(), &e, 10);
    if (w.empty() || *e || v < lo || v > hi) bad = true;
    return bad ? lo : v;
  }
  int index(int64_t n) { return (int)integer(0, n - 1); }
  // A member of enum type of src/Enums.cs, by its name.
  int code(const char* type) {
    int v = 0;
    if (!enum_value(type, word(), v)) bad = true;
    return v;
  }
  int dir() {
    std::string w = word();
    for (int k = 0; k < 3; k++)
      if (w == dirs[k]) return k;
    bad = true;
    return 0;
  }
};

// ---- Files ----

// Reads a file, gzip or not, into text.
static int slurp(Task* t, const std::string& path, std::string& text) {
  gzFile f = gzopen(path.c_str(), "rb");
  if (!f) return task_res(t, err_file_open, "cannot open the file " + path);
  char buf[65536];
  int k;
  while ((k = gzread(f, buf, sizeof buf)) > 0) text.append(buf, k);
  gzclose(f);
  if (k < 0) return task_res(t, err_file_read, "cannot read the file " + path);
  return 0;
}

// Writes text to a file, gzip when gz.
static int spill(Task* t, const std::string& path, const std::string& text, bool gz) {
  gzFile f = gzopen(path.c_str(), gz ? "wb" : "wbT");
  if (!f) return task_res(t, err_file_open, "cannot open the file " + path);
  bool ok = text.empty() || gzwrite(f, text.data(), (unsigned)text.size()) == (int)text.size();
  if (gzclose(f) != Z_OK || !ok) return task_res(t, err_file_write, "cannot write the file " + path);
  return 0;
}

// A new empty temporary file, for GLPK's side of a file.
static std::string tempfile() {
  char b[] = "/tmp/engine-stub-XXXXXX";
  int fd = mkstemp(b);
  if (fd < 0) return "";
  close(fd);
  return b;
}

// The file name: filename, or when it is NULL the one that sparam par names.
static int filename(Task* t, const char* filename, const char* par, std::string& path) {
  int k;
  path = filename ? filename : par && enum_value("sparam", par, k) ? t->sparam[k] : "";
  if (path.empty()) return task_res(t, err_invalid_file_name, "no file name is given");
  return 0;
}

// The error for a file that can't be parsed, at in's place.
static int badfile(Task* t, int code, const std::string& path, const In& in, const char* what) {
  return task_res(t, code, path + " line " + std::to_string(in.line()) + ": " + what);
}

enum Format { LP, MPS, OPF, TASKF };

// The format that path's extension names, and whether it ends in .gz.
static Format byname(const std::string& path, bool& gz) {
  std::string p = lower(path);
  auto ends = [&](const char* e) {
    size_t n = strlen(e);
    return p.size() >= n && p.compare(p.size() - n, n, e) == 0;
  };
  if ((gz = ends(".gz"))) p.resize(p.size() - 3);
  return ends(".lp") ? LP : ends(".mps") ? MPS : ends(".opf") ? OPF : TASKF;
}

static const char* formatname[4] = {"lp", "mps", "opf", "task"};

// ---- The own format ----

// The parameters that differ from their defaults, a name and a value a record.
static void putparams(Out& o, const Task* t) {
  Task* d = task_make(t->env);
  for (size_t k = 0; k < t->iparam.size(); k++)
    if (t->iparam[k] != d->iparam[k]) o.key(param_name("iparam", (int)k)).cnt(t->iparam[k]);
  for (size_t k = 0; k < t->dparam.size(); k++)
    if (t->dparam[k] != d->dparam[k]) o.key(param_name("dparam", (int)k)).num(t->dparam[k]);
  for (size_t k = 0; k < t->sparam.size(); k++)
    if (t->sparam[k] != d->sparam[k]) o.key(param_name("sparam", (int)k)).name(t->sparam[k]);
  delete d;
}

static void putsol(Out& o, const Task* t, int w) {
  const Solution& s = t->sol[w];
  o.key("solution").code("soltype", w).code("prosta", s.prosta).code("solsta", s.solsta);
  for (int i = 0; i < t->numcon(); i++)
    o.key("solcon").code("stakey", s.skc[i]).num(s.xc[i]).num(s.y[i]).num(s.slc[i]).num(s.suc[i]);
  for (int j = 0; j < t->numvar(); j++)
    o.key("solvar").code("stakey", s.skx[j]).num(s.xx[j]).num(s.slx[j]).num(s.sux[j]).num(s.snx[j]);
  for (size_t k = 0; k < t->cones.size(); k++) o.key("solcone").code("stakey", s.skn[k]);
  for (size_t j = 0; j < t->barvardim.size(); j++) {
    o.key("solbarx");
    for (double v : s.barx[j]) o.num(v);
    o.key("solbars");
    for (double v : s.bars[j]) o.num(v);
  }
}

// Reads a solution of t after its keyword: its soltype to w, the rest to s.
static void getsol(In& in, const Task* t, Solution& s, int& w) {
  size_t m = t->numcon(), n = t->numvar(), nk = t->cones.size(), nb = t->barvardim.size();
  s = Solution();
  task_fitsolution(t, s);
  s.defined = true;
  w = in.code("soltype");
  s.prosta = in.code("prosta");
  s.solsta = in.code("solsta");
  for (size_t i = 0; i < m && !in.bad; i++) {
    in.expect("solcon");
    s.skc[i] = in.code("stakey");
    s.xc[i] = in.num(), s.y[i] = in.num(), s.slc[i] = in.num(), s.suc[i] = in.num();
  }
  for (size_t j = 0; j < n && !in.bad; j++) {
    in.expect("solvar");
    s.skx[j] = in.code("stakey");
    s.xx[j] = in.num(), s.slx[j] = in.num(), s.sux[j] = in.num(), s.snx[j] = in.num();
  }
  for (size_t k = 0; k < nk && !in.bad; k++) {
    in.expect("solcone");
    s.skn[k] = in.code("stakey");
  }
  for (size_t j = 0; j < nb && !in.bad; j++)
    for (auto* v : {&s.barx[j], &s.bars[j]}) {
      in.expect(v == &s.barx[j] ? "solbarx" : "solbars");
      for (double& x : *v) x = in.num();
    }
}

// The whole task in the own format; the defined solutions when sols.
static std::string own(const Task* t, bool sols) {
  Out o;
  o.key(header);
  o.key("task").name(t->taskname);
  o.key("objective").name(t->objname).code("objsense", t->sense).num(t->cfix);
  for (int i = 0; i < t->numcon(); i++)
    o.key("con").name(t->conname[i]).code("boundkey", t->bkc[i]).num(t->blc[i]).num(t->buc[i]);
  for (int j = 0; j < t->numvar(); j++)
    o.key("var").name(t->varname[j]).code("boundkey", t->bkx[j]).num(t->blx[j]).num(t->bux[j])
        .code("variabletype", t->vartype[j]).num(t->c[j]).cnt(t->branchpri[j])
        .word(dirs[t->branchdir[j]]);
  for (int i = 0; i < t->numcon(); i++)
    for (auto& e : t->a[i]) o.key("a").cnt(i).cnt(e.first).num(e.second);
  for (size_t k = 0; k < t->cones.size(); k++) {
    const Cone& c = t->cones[k];
    o.key("cone").name(t->conename[k]).code("conetype", c.type).num(c.par).cnt(c.members.size());
    for (int j : c.members) o.cnt(j);
  }
  for (size_t j = 0; j < t->barvardim.size(); j++)
    o.key("barvar").name(t->barvarname[j]).cnt(t->barvardim[j]);
  for (const SymMat& s : t->symmats) {
    o.key("symmat").cnt(s.dim).cnt(s.val.size());
    for (size_t k = 0; k < s.val.size(); k++) o.cnt(s.subi[k]).cnt(s.subj[k]).num(s.val[k]);
  }
  auto terms = [](Out& o, const Terms& ts) {
    o.cnt(ts.size());
    for (auto& e : ts) o.cnt(e.first).num(e.second);
  };
  for (auto& e : t->bara) terms(o.key("bara").cnt(e.first.first).cnt(e.first.second), e.second);
  for (auto& e : t->barc) terms(o.key("barc").cnt(e.first), e.second);
  for (auto& e : t->qobj) o.key("qobj").cnt(e.first.first).cnt(e.first.second).num(e.second);
  for (size_t k = 0; k < t->qcon.size(); k++)
    for (auto& e : t->qcon[k])
      o.key("qcon").cnt(k).cnt(e.first.first).cnt(e.first.second).num(e.second);
  putparams(o, t);
  for (int w = 0; w < 3 && sols; w++)
    if (t->sol[w].defined) putsol(o, t, w);
  return o.text();
}

// Reads the own format into n, an emptied task. False when the text doesn't hold a task.
static bool getown(In& in, Task* n) {
  while (in.more()) {
    std::string key = in.word();
    int m = n->numcon(), nv = n->numvar(), nb = (int)n->barvardim.size();
    if (key == "task") {
      n->taskname = in.word();
    } else if (key == "objective") {
      n->objname = in.word();
      n->sense = in.code("objsense");
      n->cfix = in.num();
    } else if (key == "con") {
      task_appendcons(n, 1);
      n->conname[m] = in.word();
      n->bkc[m] = in.code("boundkey");
      n->blc[m] = in.num(), n->buc[m] = in.num();
    } else if (key == "var") {
      task_appendvars(n, 1);
      n->varname[nv] = in.word();
      n->bkx[nv] = in.code("boundkey");
      n->blx[nv] = in.num(), n->bux[nv] = in.num();
      n->vartype[nv] = in.code("variabletype");
      n->c[nv] = in.num();
      n->branchpri[nv] = (int)in.integer(0, INT_MAX);
      n->branchdir[nv] = in.dir();
    } else if (key == "a") {
      int i = in.index(m), j = in.index(nv);
      double v = in.num();
      if (!in.bad) n->a[i][j] = v;
    } else if (key == "cone") {
      Cone c;
      std::string name = in.word();
      c.type = in.code("conetype");
      c.par = in.num();
      for (int k = in.index(nv + 1); k > 0 && !in.bad; k--) c.members.push_back(in.index(nv));
      n->cones.push_back(c);
      n->conename.push_back(name);
    } else if (key == "barvar") {
      std::string name = in.word();
      int d = (int)in.integer(1, INT_MAX);
      if (in.bad) break;
      task_appendbarvars(n, 1, &d);
      n->barvarname[nb] = name;
    } else if (key == "symmat") {
      SymMat s;
      s.dim = (int)in.integer(1, INT_MAX);
      for (int64_t k = in.integer(0, INT64_MAX); k > 0 && !in.bad; k--) {
        s.subi.push_back(in.index(s.dim));
        s.subj.push_back((int)in.integer(0, s.subi.back()));
        s.val.push_back(in.num());
      }
      n->symmats.push_back(s);
    } else if (key == "bara" || key == "barc") {
      int i = key == "bara" ? in.index(m) : -1, j = in.index(nb);
      Terms ts;
      for (int64_t k = in.integer(0, INT64_MAX); k > 0 && !in.bad; k--) {
        int64_t e = in.index(n->symmats.size());
        ts.emplace_back(e, in.num());
        if (!in.bad && n->symmats[e].dim != n->barvardim[j]) in.bad = true;
      }
      if (!in.bad) (i < 0 ? n->barc[j] : n->bara[{i, j}]) = ts;
    } else if (key == "qobj" || key == "qcon") {
      int k = key == "qcon" ? in.index(m) : -1, i = in.index(nv), j = (int)in.integer(0, i);
      double v = in.num();
      if (!in.bad) (k < 0 ? n->qobj : n->qcon[k])[{i, j}] = v;
    } else if (key.compare(0, 4, "MSK_") == 0) {
      std::string v = in.word();
      if (!in.bad && task_putparam(n, key, v)) in.bad = true;
    } else if (key == "solution") {
      Solution s;
      int w;
      getsol(in, n, s, w);
      if (!in.bad) n->sol[w] = s;
    } else {
      in.bad = true;
    }
  }
  for (Solution& s : n->sol) task_fitsolution(n, s);  // to the cones read
  return !in.bad;
}

// ---- GLPK's lp and mps ----

// Whether GLPK's lp and mps writers hold t: no cones, bar variables or quadratic terms, and
// constraints, none free (the lp writer leaves them out, the mps writer then the objective; with
// no rows the lp writer leaves out all, the mps writer aborts on a column without entries).
static bool glpkable(const Task* t) {
  if (t->numcon() == 0) return false;
  for (int i = 0; i < t->numcon(); i++)
    if (t->bkc[i] == BK_FR || !t->qcon[i].empty()) return false;
  return t->cones.empty() && t->barvardim.empty() && t->qobj.empty();
}

// A name that GLPK takes (1 to 255 characters, no control characters), else NULL: no name.
static const char* gname(const std::string& s) {
  if (s.empty() || s.size() > 255) return nullptr;
  for (unsigned char ch : s)
    if (iscntrl(ch)) return nullptr;
  return s.c_str();
}

// GLPK's bound type for a bound key; infinite bounds are left out.
static int gtype(int bk, double bl, double bu, double& l, double& u) {
  l = bl, u = bk == BK_FX ? bl : bu;
  bool lo = haslo(bk) && std::isfinite(l);
  bool up = hasup(bk) && std::isfinite(u);
  if (lo && up) return l == u ? GLP_FX : GLP_DB;
  return lo ? GLP_LO : up ? GLP_UP : GLP_FR;
}

// The bound key and bounds of a GLPK bound type; an unused side is infinite.
static void fromgtype(int type, double lb, double ub, int& bk, double& bl, double& bu) {
  static const int key[6] = {BK_FR, BK_FR, BK_LO, BK_UP, BK_RA, BK_FX};  // by GLP_FR 1 .. GLP_FX 5
  bk = key[type];
  bl = type == GLP_LO || type == GLP_DB || type == GLP_FX ? lb : -HUGE_VAL;
  bu = type == GLP_UP || type == GLP_DB || type == GLP_FX ? ub : HUGE_VAL;
}

static glp_prob* toglpk(const Task* t) {
  glp_prob* lp = glp_create_prob();
  int m = t->numcon(), n = t->numvar(), type;
  double l, u;
  glp_set_prob_name(lp, gname(t->taskname));
  glp_set_obj_name(lp, gname(t->objname));
  glp_set_obj_dir(lp, t->sense == SENSE_MAX ? GLP_MAX : GLP_MIN);
  glp_set_obj_coef(lp, 0, t->cfix);
  if (m > 0) glp_add_rows(lp, m);
  if (n > 0) glp_add_cols(lp, n);
  for (int i = 0; i < m; i++) {
    glp_set_row_name(lp, i + 1, gname(t->conname[i]));
    type = gtype(t->bkc[i], t->blc[i], t->buc[i], l, u);
    glp_set_row_bnds(lp, i + 1, type, l, u);
    std::vector<int> ind(1);          // GLPK counts from 1
    std::vector<double> val(1);
    for (auto& e : t->a[i])
      if (e.second != 0.0) ind.push_back(e.first + 1), val.push_back(e.second);
    glp_set_mat_row(lp, i + 1, (int)ind.size() - 1, ind.data(), val.data());
  }
  for (int j = 0; j < n; j++) {
    glp_set_col_name(lp, j + 1, gname(t->varname[j]));
    type = gtype(t->bkx[j], t->blx[j], t->bux[j], l, u);
    glp_set_col_bnds(lp, j + 1, type, l, u);
    glp_set_obj_coef(lp, j + 1, t->c[j]);
    if (t->vartype[j] == 1) glp_set_col_kind(lp, j + 1, GLP_IV);
  }
  return lp;
}

static std::string str(const char* s) { return s ? s : ""; }

static void fromglpk(glp_prob* lp, Task* n) {
  int m = glp_get_num_rows(lp), nv = glp_get_num_cols(lp);
  task_appendcons(n, m);
  task_appendvars(n, nv);
  n->taskname = str(glp_get_prob_name(lp));
  n->objname = str(glp_get_obj_name(lp));
  n->sense = glp_get_obj_dir(lp) == GLP_MAX ? SENSE_MAX : SENSE_MIN;
  n->cfix = glp_get_obj_coef(lp, 0);
  std::vector<int> ind(nv + 1);
  std::vector<double> val(nv + 1);
  for (int i = 0; i < m; i++) {
    n->conname[i] = str(glp_get_row_name(lp, i + 1));
    fromgtype(glp_get_row_type(lp, i + 1), glp_get_row_lb(lp, i + 1), glp_get_row_ub(lp, i + 1),
              n->bkc[i], n->blc[i], n->buc[i]);
    int len = glp_get_mat_row(lp, i + 1, ind.data(), val.data());
    for (int k = 1; k <= len; k++) n->a[i][ind[k] - 1] = val[k];
  }
  for (int j = 0; j < nv; j++) {
    n->varname[j] = str(glp_get_col_name(lp, j + 1));
    fromgtype(glp_get_col_type(lp, j + 1), glp_get_col_lb(lp, j + 1), glp_get_col_ub(lp, j + 1),
              n->bkx[j], n->blx[j], n->bux[j]);
    n->c[j] = glp_get_obj_coef(lp, j + 1);
    n->vartype[j] = glp_get_col_kind(lp, j + 1) != GLP_CV;
  }
}

// GLPK's messages go to the task's log, naming the file rather than the temporary one.
struct GlpkLog {
  Task* t;
  std::string temp, path;
};

static int glpklog(void* info, const char* s) {
  GlpkLog* g = static_cast<GlpkLog*>(info);
  std::string text = s;
  size_t k = text.find(g->temp);
  if (k != std::string::npos) text.replace(k, g->temp.size(), g->path);
  task_write(g->t, 0, text);
  return 1;
}

// GLPK's lp writer puts a ranged row i as "expr - ~r_i = lb" with 0 <= ~r_i <= ub - lb: the row
// is made ranged again and the column removed.
static void unslack(glp_prob* lp) {
  std::vector<int> del(1);
  int ind[2];
  double val[2];
  for (int j = 1; j <= glp_get_num_cols(lp); j++) {
    const char* name = glp_get_col_name(lp, j);
    if (!name || strncmp(name, "~r_", 3) || glp_get_mat_col(lp, j, nullptr, nullptr) != 1) continue;
    glp_get_mat_col(lp, j, ind, val);
    if (val[1] != -1.0 || glp_get_row_type(lp, ind[1]) != GLP_FX) continue;
    double lb = glp_get_row_lb(lp, ind[1]);
    glp_set_row_bnds(lp, ind[1], GLP_DB, lb, lb + glp_get_col_ub(lp, j));
    del.push_back(j);
  }
  if (del.size() > 1) glp_del_cols(lp, (int)del.size() - 1, del.data());
}

// Writes t to path in GLPK's lp or mps format, through a temporary file. GLPK's mps holds no
// objective sense: a maximization gets an OBJSENSE section, as other MPS readers take it.
static int writeglpk(Task* t, const std::string& path, bool mps, bool gz) {
  GlpkLog g{t, tempfile(), path};
  if (g.temp.empty()) return task_res(t, err_file_write, "cannot make a temporary file");
  glp_prob* lp = toglpk(t);
  glp_term_hook(glpklog, &g);
  int r = mps ? glp_write_mps(lp, GLP_MPS_FILE, nullptr, g.temp.c_str())
              : glp_write_lp(lp, nullptr, g.temp.c_str());
  glp_term_hook(nullptr, nullptr);
  glp_delete_prob(lp);
  std::string text;
  if (r == 0) r = slurp(t, g.temp, text);
  unlink(g.temp.c_str());
  if (r) return task_res(t, err_file_write, "cannot write the file " + path);
  if (mps && t->sense == SENSE_MAX) text.insert(text.find("\nROWS") + 1, "OBJSENSE\n    MAX\n");
  return spill(t, path, text, gz);
}

// Reads text, the content of path, in GLPK's lp or mps format into n, through a temporary file.
// What GLPK's writers put aside comes back: lp's constant term (a comment) and ranged rows, and
// mps's OBJSENSE section.
static bool readglpk(Task* t, Task* n, const std::string& path, std::string text, bool mps) {
  size_t k = text.find("OBJSENSE");
  bool max = false;
  if (mps && k != std::string::npos && (k == 0 || text[k - 1] == '\n')) {
    size_t e = text.find_first_not_of(" \t\r\n", k + 8);
    max = e != std::string::npos && text.compare(e, 3, "MAX") == 0;
    text.erase(k, text.find('\n', e) + 1 - k);
  }
  GlpkLog g{t, tempfile(), path};
  if (g.temp.empty() || spill(t, g.temp, text, false)) return false;
  glp_prob* lp = glp_create_prob();
  glp_term_hook(glpklog, &g);
  int r = mps ? glp_read_mps(lp, GLP_MPS_FILE, nullptr, g.temp.c_str())
              : glp_read_lp(lp, nullptr, g.temp.c_str());
  glp_term_hook(nullptr, nullptr);
  unlink(g.temp.c_str());
  if (r == 0) {
    if (!mps) unslack(lp);
    fromglpk(lp, n);
    if (max) n->sense = SENSE_MAX;
    const char* constant = "\\* constant term = ";
    if (!mps && (k = text.find(constant)) != std::string::npos)
      n->cfix = strtod(text.c_str() + k + strlen(constant), nullptr);
  }
  glp_delete_prob(lp);
  return r == 0;
}

// ---- Entry points ----

static int writedata(Task* t, const std::string& path, Format f, bool gz, bool sols) {
  bool glpk = (f == LP || f == MPS) && glpkable(t);
  CHECK(glpk ? writeglpk(t, path, f == MPS, gz) : spill(t, path, own(t, sols), gz));
  task_write(t, 0, std::string("Problem data written to ") + path + " (" +
                       (glpk ? formatname[f] : "stand-in task") + " format)\n");
  return 0;
}

// Reads path in format f into t, replacing its problem data; t stays as it was on failure.
static int readdata(Task* t, const std::string& path, Format f) {
  std::string text;
  CHECK(slurp(t, path, text));
  Task n = *t;
  task_clear(&n);
  n.response = nullptr;               // errors are reported once, on t
  bool own = f == OPF || f == TASKF || text.compare(0, strlen(header), header) == 0;
  In in(text);
  if (own ? !getown(in, &n) : !readglpk(t, &n, path, text, f == MPS)) {
    int code = own ? (f == OPF ? err_opf_format : err_file_read) : f == MPS ? err_mps_file
                                                                            : err_lp_format;
    if (own) return badfile(t, code, path, in, "invalid data");
    return task_res(t, code, path + " is not a valid " + formatname[f] + " file");
  }
  n.response = t->response;
  n.readfile = path;
  *t = std::move(n);
  task_write(t, 0, "Problem data read from " + path + "\n");
  return 0;
}

EXPORT int MSK_XX_writedata(void* task, const char* name) {
  TASK;
  std::string path;
  CHECK(filename(t, name, nullptr, path));
  bool gz;
  Format f = byname(path, gz);
  int k;
  return writedata(t, path, f, gz,
                   enum_value("iparam", "opf_write_solutions", k) && t->iparam[k] != 0);
}

EXPORT int MSK_XX_readdataautoformat(void* task, const char* name) {
  TASK;
  std::string path;
  CHECK(filename(t, name, nullptr, path));
  bool gz;
  return readdata(t, path, byname(path, gz));
}

// format: dataformat (extension 0, mps 1, lp 2, op 3, xml 4, free_mps 5, task 6); compress:
// compresstype (none 0, free 1, gzip 2), checked only: zlib reads gzip and plain files alike.
EXPORT int MSK_XX_readdataformat(void* task, const char* name, int32_t format, int32_t compress) {
  TASK;
  std::string path;
  CHECK(filename(t, name, nullptr, path));
  bool gz;
  Format f = byname(path, gz);
  static const int formats[7] = {-1, MPS, LP, OPF, -2, MPS, TASKF};
  if (format < 0 || format > 6 || formats[format] == -2)
    return task_res(t, err_invalid_format_type, "unsupported data format " + std::to_string(format));
  if (compress < 0 || compress > 2)
    return task_res(t, err_invalid_compression, "invalid compression " + std::to_string(compress));
  return readdata(t, path, formats[format] >= 0 ? (Format)formats[format] : f);
}

EXPORT int MSK_XX_writetask(void* task, const char* name) {
  TASK;
  std::string path;
  CHECK(filename(t, name, nullptr, path));
  bool gz;
  byname(path, gz);
  return writedata(t, path, TASKF, gz, true);
}

EXPORT int MSK_XX_readtask(void* task, const char* name) {
  TASK;
  std::string path;
  CHECK(filename(t, name, nullptr, path));
  return readdata(t, path, TASKF);
}

EXPORT int MSK_XX_writeparamfile(void* task, const char* name) {
  TASK;
  std::string path;
  CHECK(filename(t, name, "param_write_file_name", path));
  Out o;
  putparams(o, t);
  CHECK(spill(t, path, o.text(), false));
  task_write(t, 0, "Parameters written to " + path + "\n");
  return 0;
}

// Reads the file that sparam param_read_file_name names; on an error no parameter changes.
EXPORT int MSK_XX_readparamfile(void* task) {
  TASK;
  std::string path, text;
  CHECK(filename(t, nullptr, "param_read_file_name", path));
  CHECK(slurp(t, path, text));
  std::vector<int> ip = t->iparam;
  std::vector<double> dp = t->dparam;
  std::vector<std::string> sp = t->sparam;
  In in(text);
  while (in.more()) {
    std::string key = in.word(), value = in.word();
    int r = in.bad ? badfile(t, err_file_read, path, in, "missing value")
                   : task_putparam(t, key, value);
    if (r) {
      t->iparam = ip, t->dparam = dp, t->sparam = sp;
      return r;
    }
  }
  task_write(t, 0, "Parameters read from " + path + "\n");
  return 0;
}

EXPORT int MSK_XX_writesolution(void* task, int32_t whichsol, const char* name) {
  TASK;
  CHECK(badsol(t, whichsol, true));
  std::string path;
  CHECK(filename(t, name, nullptr, path));
  Out o;
  putsol(o, t, whichsol);
  CHECK(spill(t, path, o.text(), false));
  task_write(t, 0, "Solution written to " + path + "\n");
  return 0;
}

// Reads a solution written for a task of the same sizes into solution whichsol.
EXPORT int MSK_XX_readsolution(void* task, int32_t whichsol, const char* name) {
  TASK;
  CHECK(badsol(t, whichsol, false));
  std::string path, text;
  CHECK(filename(t, name, nullptr, path));
  CHECK(slurp(t, path, text));
  In in(text);
  Solution s;
  int w;
  in.expect("solution");
  getsol(in, t, s, w);
  if (in.more() || in.bad) return badfile(t, err_file_read, path, in, "not a solution of this task");
  t->sol[whichsol] = s;
  task_write(t, 0, "Solution read from " + path + "\n");
  return 0;
}

EXPORT int MSK_XX_writebranchpriorities(void* task, const char* name) {
  TASK;
  std::string path;
  CHECK(filename(t, name, nullptr, path));
  Out o;
  for (int j = 0; j < t->numvar(); j++)
    o.key(std::to_string(j)).cnt(t->branchpri[j]).word(dirs[t->branchdir[j]]);
  CHECK(spill(t, path, o.text(), false));
  task_write(t, 0, "Branch priorities written to " + path + "\n");
  return 0;
}

// Sets the priority and direction of each variable listed; on an error none changes.
EXPORT int MSK_XX_readbranchpriorities(void* task, const char* name) {
  TASK;
  std::string path, text;
  CHECK(filename(t, name, nullptr, path));
  CHECK(slurp(t, path, text));
  std::vector<int> pri = t->branchpri, dir = t->branchdir;
  In in(text);
  while (in.more()) {
    int j = in.index(t->numvar()), p = (int)in.integer(0, INT_MAX), d = in.dir();
    if (!in.bad) pri[j] = p, dir[j] = d;
  }
  if (in.bad) return badfile(t, err_file_read, path, in, "invalid branch priority");
  t->branchpri = pri, t->branchdir = dir;
  task_write(t, 0, "Branch priorities read from " + path + "\n");
  return 0;
}
