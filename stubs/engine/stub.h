// Engine stand-in: declarations shared by its source files. env.cpp holds the environment, the
// licence calls and the code tables; engine.cpp the task store; solve.cpp the solving; files.cpp
// the files.
#pragma once
#include <cstdint>
#include <string>
#include <utility>

#define EXPORT extern "C" __attribute__((visibility("default")))

typedef void (*streamfunc)(void* handle, const char* msg);

// Codes of src/Enums.cs that more than one file uses.
constexpr int BK_FR = 0, BK_FX = 1, BK_LO = 2, BK_RA = 3, BK_UP = 4;   // boundkey
constexpr int SOL_ITR = 0, SOL_BAS = 1, SOL_ITG = 2;                   // soltype

// Whether bound key bk uses the lower / the upper bound.
inline bool haslo(int bk) { return bk == BK_LO || bk == BK_RA || bk == BK_FX; }
inline bool hasup(int bk) { return bk == BK_UP || bk == BK_RA || bk == BK_FX; }

// Index of (k, l) in the packed lower triangle (by columns) of a d x d matrix.
inline size_t pidx(int d, int k, int l) {
  if (k < l) std::swap(k, l);
  return (size_t)l * d - (size_t)l * (l - 1) / 2 + (k - l);
}

// LAPACK's symmetric eigenvalue solver.
extern "C" void dsyev_(const char* jobz, const char* uplo, const int* n, double* a, const int* lda,
                       double* w, double* work, const int* lwork, int* info);

struct StreamLink {
  streamfunc func = nullptr;
  void* handle = nullptr;
  std::string file;                     // linkfiletoenvstream: text is appended to this file
};

struct Env {
  StreamLink streams[4];                // indexed by streamtype
  // Licence settings: stored, and never unlock anything.
  std::string licensepath, dllpath;
  int licensecode[20] = {0};
  int licensewait = 0, licensedebug = 0, keepdlls = 0;
  bool initialized = false;
};

// Writes text to the env's stream whichstream (callback and linked file). env.cpp.
void env_write(Env* env, int whichstream, const std::string& text);

// The members of the enums in src/Enums.cs and of the const classes in src/ (codes.h, generated
// at build time). enum_name gives "" when value has no member.
std::string enum_name(const char* type, int value);
bool enum_value(const char* type, const std::string& name, int& value);
// Number of members of an enum of src/Enums.cs (iparam, dparam, sparam, ...).
int enum_count(const char* type);
// A symbolic constant of a const class of src/, written MSK_<CLASS>_<MEMBER> in capitals.
bool const_value(const std::string& symbol, int& value);

// s in capitals / in small letters.
std::string upper(std::string s);
std::string lower(std::string s);

// rescodetype of a rescode, by the ranges of src/Enums.cs: ok 0, wrn 1, trm 2, err 3, unk 4.
int response_class(int code);
