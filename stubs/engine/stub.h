// Engine stand-in: declarations shared by its source files. env.cpp holds the environment, the
// licence calls and the code tables; engine.cpp the task store; solve.cpp the solving.
#pragma once
#include <cstdint>
#include <string>

#define EXPORT extern "C" __attribute__((visibility("default")))

typedef void (*streamfunc)(void* handle, const char* msg);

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

// rescodetype of a rescode, by the ranges of src/Enums.cs: ok 0, wrn 1, trm 2, err 3, unk 4.
int response_class(int code);
