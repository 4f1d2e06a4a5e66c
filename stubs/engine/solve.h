// Engine stand-in: the problem as the stand-in hands it to the served solvers (GLPK, DSDP), and
// what they give back. task data -> Problem is built in engine.cpp; solve.cpp does the solving.
#pragma once
#include <string>
#include <vector>

struct Problem {
  int numcon = 0, numvar = 0;
  bool maximize = false;
  std::vector<double> c;                // objective, numvar entries
  double cfix = 0.0;
  std::vector<int> asubi, asubj;        // A as triplets
  std::vector<double> aval;
  std::vector<int> bkc, bkx;            // boundkey codes of src/Enums.cs
  std::vector<double> blc, buc, blx, bux;
  std::vector<bool> isint;              // numvar entries
  struct Cone { int type; std::vector<int> members; };  // conetype: quad 0, rquad 1
  std::vector<Cone> cones;
  std::vector<int> barvardim;
  // Lower-triangular (k >= l) entries of the symmetric matrices: i is the constraint, or -1 for
  // the objective (bar C); j is the bar variable.
  struct SymTerm { int i, j, k, l; double v; };
  std::vector<SymTerm> barterms;
  // Lower-triangular (i >= j) quadratic terms, as the task holds them (0.5 x'Qx); k is the
  // constraint, or -1 for the objective.
  struct QTerm { int k, i, j; double v; };
  std::vector<QTerm> qterms;
};

struct Result {
  int soltype = 0;                      // soltype: itr 0, bas 1, itg 2
  int prosta = 0, solsta = 0;           // prosta and solsta codes
  std::vector<int> skc, skx;            // stakey codes (basic solution), else empty
  std::vector<double> xc, xx, y, slc, suc, slx, sux, snx;
  std::vector<std::vector<double>> barx, bars;  // per bar variable, packed lower triangle by columns
  int iterations = 0;
  std::string solver;                   // what solved it, for the log
};

// Solves p and fills r. Returns a rescode: 0 (ok), or the error code for a problem that can't be
// handed on (such as integer variables together with cones). trmcode gets the termination code.
int solve_problem(const Problem& p, Result& r, int& trmcode, std::string& log);
