// Engine stand-in: a plain substitute for the native solver engine that the library's DllImports
// call. It keeps the task data it is given, hands the solving to GLPK and DSDP, and its licence
// checkout always refuses. This file: the environment, its streams, the licence calls, the code
// tables and the text of codes.
#include "stub.h"
#include "codes.h"
#include <cctype>
#include <cstdio>
#include <cstring>
#include <glpk.h>

// rescode members of src/Enums.cs that this file returns.
static const int32_t ok = 0, err_license_feature = 1018, err_file_open = 1052, err_null_env = 1060,
                     err_invalid_stream = 1062, err_in_argument = 1200, err_inv_sk_str = 1269,
                     err_inv_sk = 1270, err_inv_cone_type_str = 1271;
static const int32_t log_stream = 0;    // streamtype.log
static const int32_t version[4] = {1, 0, 0, 0};

std::string upper(std::string s) {
  for (char& ch : s) ch = (char)toupper((unsigned char)ch);
  return s;
}

std::string lower(std::string s) {
  for (char& ch : s) ch = (char)tolower((unsigned char)ch);
  return s;
}

// Writes s, cut to the 1024 bytes of a caller's buffer, with its NUL; a NULL buffer is skipped.
static void put_str(char* buf, const std::string& s) {
  if (buf) snprintf(buf, 1024, "%s", s.c_str());
}

void env_write(Env* env, int whichstream, const std::string& text) {
  if (!env || whichstream < 0 || whichstream > 3) return;
  StreamLink& s = env->streams[whichstream];
  if (s.func) s.func(s.handle, text.c_str());
  if (s.file.empty()) return;
  if (FILE* f = fopen(s.file.c_str(), "a")) {
    fputs(text.c_str(), f);
    fclose(f);
  }
}

std::string enum_name(const char* type, int value) {
  for (const Code& c : enum_codes)
    if (c.value == value && strcmp(c.type, type) == 0) return c.name;
  return "";
}

bool enum_value(const char* type, const std::string& name, int& value) {
  for (const Code& c : enum_codes)
    if (name == c.name && strcmp(c.type, type) == 0) {
      value = c.value;
      return true;
    }
  return false;
}

int enum_count(const char* type) {
  int n = 0;
  for (const Code& c : enum_codes) n += strcmp(c.type, type) == 0;
  return n;
}

bool const_value(const std::string& symbol, int& value) {
  for (const Code& c : const_codes)
    if (symbol == upper(std::string("MSK_") + c.type + "_" + c.name)) {
      value = c.value;
      return true;
    }
  return false;
}

int response_class(int code) {
  if (code == 0) return 0;
  if (code >= 50 && code <= 950) return 1;
  if (code >= 1000 && code <= 6020) return 3;
  if (code >= 10000 && code <= 10031) return 2;
  return 4;
}

static bool valid_stream(int32_t whichstream) { return whichstream >= 0 && whichstream <= 3; }

EXPORT int32_t MSK_XX_makeenv(Env** env, const char* /*usrmemlog*/) {
  *env = new Env;
  return ok;
}

EXPORT int32_t MSK_XX_initenv(Env* env) {
  if (!env) return err_null_env;
  env->initialized = true;
  return ok;
}

EXPORT int32_t MSK_XX_deleteenv(Env** env) {
  delete *env;
  *env = nullptr;
  return ok;
}

EXPORT int32_t MSK_XX_linkfunctoenvstream(Env* env, int32_t whichstream, void* handle,
                                          streamfunc func) {
  if (!env) return err_null_env;
  if (!valid_stream(whichstream)) return err_invalid_stream;
  env->streams[whichstream].func = func;
  env->streams[whichstream].handle = handle;
  return ok;
}

EXPORT int32_t MSK_XX_unlinkfuncfromenvstream(Env* env, int32_t whichstream) {
  if (!env) return err_null_env;
  if (!valid_stream(whichstream)) return err_invalid_stream;
  env->streams[whichstream].func = nullptr;
  env->streams[whichstream].handle = nullptr;
  return ok;
}

// Text written to whichstream is appended to filename; without append the file is emptied first.
// A NULL filename ends the link.
EXPORT int32_t MSK_XX_linkfiletoenvstream(Env* env, int32_t whichstream, const char* filename,
                                          int32_t append) {
  if (!env) return err_null_env;
  if (!valid_stream(whichstream)) return err_invalid_stream;
  if (filename) {
    FILE* f = fopen(filename, append ? "a" : "w");
    if (!f) return err_file_open;
    fclose(f);
  }
  env->streams[whichstream].file = filename ? filename : "";
  return ok;
}

EXPORT int32_t MSK_XX_getresponseclass(int32_t r, int32_t* rc) {
  *rc = response_class(r);
  return ok;
}

EXPORT int32_t MSK_XX_getversion(int32_t* major, int32_t* minor, int32_t* build,
                                 int32_t* revision) {
  *major = version[0];
  *minor = version[1];
  *build = version[2];
  *revision = version[3];
  return ok;
}

static std::string version_text() {
  return std::to_string(version[0]) + "." + std::to_string(version[1]) + "." +
         std::to_string(version[2]) + "." + std::to_string(version[3]);
}

EXPORT int32_t MSK_XX_getbuildinfo(char* buildstate, char* builddate, char* buildtool) {
#ifdef NDEBUG
  put_str(buildstate, "release");
#else
  put_str(buildstate, "debug");
#endif
  put_str(builddate, __DATE__ " " __TIME__);
  put_str(buildtool, "g++ " __VERSION__);
  return ok;
}

// symname is MSK_RES_ and the member's name in capitals; str is the member's name in words, led
// by its class, e.g. err_license_feature: "Error: license feature".
EXPORT int32_t MSK_XX_getcodedesc(int32_t code, char* symname, char* str) {
  static const char* classes[] = {"Ok", "Warning", "Termination", "Error", "Unknown"};
  std::string name = enum_name("rescode", code);
  put_str(symname, name.empty() ? "" : "MSK_RES_" + upper(name));
  if (name.empty()) {
    put_str(str, "");
    return err_in_argument;
  }
  size_t cut = name.find('_');
  std::string words = cut == std::string::npos ? "" : name.substr(cut + 1);
  for (char& ch : words)
    if (ch == '_') ch = ' ';
  put_str(str, std::string(classes[response_class(code)]) + (words.empty() ? "" : ": " + words));
  return ok;
}

EXPORT int32_t MSK_XX_echointro(Env* env, int32_t longver) {
  if (!env) return err_null_env;
  std::string line = "Engine stand-in " + version_text();
  if (longver)
    line += std::string(": keeps the task data, solves with GLPK ") + glp_version() +
            " and DSDP, built " + __DATE__;
  env_write(env, log_stream, line + "\n");
  return ok;
}

// Licence settings: stored, and they unlock nothing.
EXPORT int32_t MSK_XX_putlicensecode(Env* env, const int32_t* code) {
  if (!env) return err_null_env;
  for (int i = 0; i < 20; i++) env->licensecode[i] = code ? code[i] : 0;
  return ok;
}

EXPORT int32_t MSK_XX_putlicensepath(Env* env, const char* licensepath) {
  if (!env) return err_null_env;
  env->licensepath = licensepath ? licensepath : "";
  return ok;
}

EXPORT int32_t MSK_XX_putlicensewait(Env* env, int32_t licwait) {
  if (!env) return err_null_env;
  env->licensewait = licwait;
  return ok;
}

EXPORT int32_t MSK_XX_putlicensedebug(Env* env, int32_t licdebug) {
  if (!env) return err_null_env;
  env->licensedebug = licdebug;
  return ok;
}

EXPORT int32_t MSK_XX_putdllpath(Env* env, const char* dllpath) {
  if (!env) return err_null_env;
  env->dllpath = dllpath ? dllpath : "";
  return ok;
}

EXPORT int32_t MSK_XX_putkeepdlls(Env* env, int32_t keepdlls) {
  if (!env) return err_null_env;
  env->keepdlls = keepdlls;
  return ok;
}

// The stand-in has no licence to give: every checkout is refused.
EXPORT int32_t MSK_XX_checkoutlicense(Env* env, int32_t feature) {
  if (!env) return err_null_env;
  std::string name = enum_name("feature", feature);
  env_write(env, log_stream, "Licence checkout of feature " +
                                 (name.empty() ? std::to_string(feature) : name) +
                                 " refused: the engine stand-in has no licence.\n");
  return err_license_feature;
}

// Nothing is ever checked out, so there is nothing to give back.
EXPORT int32_t MSK_XX_checkinlicense(Env* env, int32_t /*feature*/) {
  return env ? ok : err_null_env;
}

EXPORT int32_t MSK_XX_licensecleanup() { return ok; }

// Text of codes: the plain name of the enum member, e.g. stakey.bas is "bas".
static int32_t code_to_str(const char* type, int32_t value, char* str, int32_t err) {
  std::string name = enum_name(type, value);
  put_str(str, name);
  return name.empty() ? err : ok;
}

static int32_t str_to_code(const char* type, const char* str, int32_t* value, int32_t err) {
  int v = 0;
  if (!str || !enum_value(type, str, v)) return err;
  *value = v;
  return ok;
}

EXPORT int32_t MSK_XX_sktostr(void* /*task*/, int32_t sk, char* str) {
  return code_to_str("stakey", sk, str, err_inv_sk);
}

EXPORT int32_t MSK_XX_solstatostr(void* /*task*/, int32_t solsta, char* str) {
  return code_to_str("solsta", solsta, str, err_in_argument);
}

EXPORT int32_t MSK_XX_prostatostr(void* /*task*/, int32_t prosta, char* str) {
  return code_to_str("prosta", prosta, str, err_in_argument);
}

EXPORT int32_t MSK_XX_probtypetostr(void* /*task*/, int32_t probtype, char* str) {
  return code_to_str("problemtype", probtype, str, err_in_argument);
}

EXPORT int32_t MSK_XX_strtosk(void* /*task*/, const char* str, int32_t* sk) {
  return str_to_code("stakey", str, sk, err_inv_sk_str);
}

EXPORT int32_t MSK_XX_strtoconetype(void* /*task*/, const char* str, int32_t* conetype) {
  return str_to_code("conetype", str, conetype, err_inv_cone_type_str);
}
