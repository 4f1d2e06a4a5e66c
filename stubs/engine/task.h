// Engine stand-in: the task store. engine.cpp keeps it and exports its entry points; files.cpp
// writes it to files and reads it back.
#pragma once
#include "solve.h"
#include "stub.h"
#include <map>
#include <utility>
#include <vector>

// Codes of src/Enums.cs that the store itself uses.
constexpr int ACC_CON = 0, ACC_VAR = 1;                                // accmode
constexpr int SENSE_MAX = 0, SENSE_MIN = 1;                            // objsense
constexpr int err_null_task = 1061;                                    // rescode

// clang-format off
// An entry point starts with TASK: t is its task, and a NULL task is refused. CHECK returns a
// nonzero code.
#define TASK Task* t = static_cast<Task*>(task); if (!t) return err_null_task
#define CHECK(expr) do { if (int r_ = (expr)) return r_; } while (0)
// clang-format on

typedef int32_t (*progressfunc)(void* task, void* handle, int32_t caller, const double* dinf,
                                const int32_t* iinf, const int64_t* liinf);
typedef int32_t (*responsefunc)(void* handle, int32_t r, const char* msg);

// A weighted sum of symmetric matrices: (matrix index from appendsparsesymmat, weight).
typedef std::vector<std::pair<int64_t, double>> Terms;

struct Cone {
  int type = 0;                         // conetype: quad 0, rquad 1
  double par = 0.0;
  std::vector<int> members;             // variable indexes
};

struct SymMat {                         // lower-triangular triplets (subi >= subj)
  int dim = 0;
  std::vector<int> subi, subj;
  std::vector<double> val;
};

struct Solution {
  bool defined = false;
  int prosta = 0, solsta = 0;
  std::vector<int> skc, skx, skn;       // stakey codes: numcon, numvar, numcone entries
  std::vector<double> xc, xx, y, slc, suc, slx, sux, snx;
  std::vector<std::vector<double>> barx, bars;  // per bar variable, packed lower triangle by columns
};

struct Task {
  Env* env = nullptr;
  // Linear part. The number of constraints is bkc.size(), of variables bkx.size(); every
  // per-constraint and per-variable vector below has that many entries (append through
  // task_appendcons / task_appendvars to keep them so).
  std::vector<std::map<int, double>> a; // a[i][j] = A_ij: the nonzeros of row i
  std::vector<double> c;
  double cfix = 0.0;
  int sense = SENSE_MIN;
  std::vector<int> bkc, bkx;            // boundkey; the side a key doesn't use is kept as given
  std::vector<double> blc, buc, blx, bux;
  std::vector<int> vartype;             // variabletype: type_cont 0, type_int 1
  std::vector<int> branchpri, branchdir;
  std::vector<Cone> cones;
  // Semidefinite part.
  std::vector<int> barvardim;
  std::vector<SymMat> symmats;
  std::map<std::pair<int, int>, Terms> bara;  // (constraint i, bar variable j) -> barA_ij
  std::map<int, Terms> barc;                  // bar variable j -> barC_j
  // Quadratic terms, lower triangle (i >= j), of 0.5 x'Qx.
  std::map<std::pair<int, int>, double> qobj;
  std::vector<std::map<std::pair<int, int>, double>> qcon;  // per constraint
  // Names (UTF-8).
  std::string taskname, objname;
  std::vector<std::string> conname, varname, conename, barvarname;
  // Parameters, indexed like the iparam, dparam and sparam enums.
  std::vector<int> iparam;
  std::vector<double> dparam;
  std::vector<std::string> sparam;
  Solution sol[3];                      // indexed by soltype
  // Capacities of resizetask (no effect on the store) and the largest size seen.
  int maxnumcon = 0, maxnumvar = 0, maxnumcone = 0;
  int64_t maxnumanz = 0, maxnumqnz = 0, maxmemuse = 0;
  // The last optimize: problemtype, what solved it, iterations, seconds, termination code.
  int probtype = 0, iterations = 0, trmcode = 0;
  std::string solver;
  double optimizetime = 0.0;
  std::string readfile;                 // the last file read (files.cpp sets it), for readsummary
  double stattime = 0.0;                // startstat's clock
  StreamLink streams[4];                // indexed by streamtype
  progressfunc progress = nullptr;
  void* progresshandle = nullptr;
  responsefunc response = nullptr;
  void* responsehandle = nullptr;

  int numcon() const { return (int)bkc.size(); }
  int numvar() const { return (int)bkx.size(); }
};

// A new empty task in env, with default parameters.
Task* task_make(Env* env);
// Empties the problem data, names and solutions; keeps env, parameters, streams and callbacks.
void task_clear(Task* task);
// Append num constraints (free, no entries) / variables (fixed at 0, continuous) / bar variables
// of the given dimensions, and grow the stored solutions with them.
void task_appendcons(Task* task, int num);
void task_appendvars(Task* task, int num);
void task_appendbarvars(Task* task, int num, const int* dim);
// Sizes solution s to the task (new entries 0).
void task_fitsolution(const Task* task, Solution& s);
// 0 if whichsol is a soltype and, when defined, that solution is defined; else the error.
int badsol(Task* task, int whichsol, bool defined);
// Writes text to the task's stream whichstream and to the env's log stream.
void task_write(Task* task, int whichstream, const std::string& text);
// Every task entry point returns its code through this: a non-ok code is handed with msg to the
// response function. Returns code.
int task_res(Task* task, int code, const std::string& msg);
// Sets a parameter by its name (MSK_IPAR_..., MSK_DPAR_..., MSK_SPAR_...) from text, as putparam.
int task_putparam(Task* task, const std::string& name, const std::string& value);
// The name of parameter index of type "iparam", "dparam" or "sparam" (e.g. MSK_IPAR_LOG).
std::string param_name(const char* type, int index);
// The problem as solve.h hands it on.
Problem task_problem(const Task* task);
// Primal and dual objective values of solution whichsol, from the data.
double task_primalobj(const Task* task, int whichsol);
double task_dualobj(const Task* task, int whichsol);
