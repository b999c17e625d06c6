// Stand-in for the instrument's native vision driver (not the real driver): error reporting.
// Managed code registers one callback per exception kind; each sets the calling thread's pending
// exception, which the wrapper throws right after the entry returns.
#include "BrimetoBrasatecVision.h"

#include <cstdio>
#include <cstdlib>
#include <cstring>

using ExceptionCallback = void (*)(const char* message);
static ExceptionCallback callbacks[5];   // indexed by ErrorKind

EXPORT void SWIGRegisterExceptionCallbacks_BrimetoBrasatecVision(
    ExceptionCallback application, ExceptionCallback argument, ExceptionCallback argumentNull,
    ExceptionCallback argumentOutOfRange, ExceptionCallback invalidOperation) {
  callbacks[ApplicationError] = application;
  callbacks[ArgumentError] = argument;
  callbacks[ArgumentNullError] = argumentNull;
  callbacks[ArgumentOutOfRangeError] = argumentOutOfRange;
  callbacks[InvalidOperationError] = invalidOperation;
}

void raiseError(ErrorKind kind, const char* message) {
  if (callbacks[kind]) callbacks[kind](message);
  else std::fprintf(stderr, "BrimetoBrasatecVision: error %d without a registered callback: %s\n", (int)kind, message);
}

char* mallocString(const std::string& text) {
  char* copy = static_cast<char*>(std::malloc(text.size() + 1));
  if (!copy) throw std::bad_alloc();
  std::memcpy(copy, text.c_str(), text.size() + 1);
  return copy;
}
