// Stand-in for the vendor's native library `oblano` and the ultrasound arrays it drives; it is not
// the vendor's code. It gives every native name that src/ calls a working export, so that the
// managed wrappers run end to end without the vendor's SDK or a device. This header holds what the
// stand-in's files share.
#pragma once

#include <cstdint>
#include <string>
#include <vector>

#define OBLANO_EXPORT extern "C" __attribute__((visibility("default")))

// The kinds of exception that native code sets pending; the managed side uses the same numbers.
enum ExceptionKind { ArgumentNull = 0, ArgumentOutOfRange = 1, Argument = 2 };

// Sets the managed exception that the calling wrapper rethrows when this native call returns.
void raise_exception(ExceptionKind kind, const char* param, const char* message);

// Raises ArgumentNullException for a null object; true when it is there.
bool present(const void* object, const char* param);

// A string handed back to managed code: malloc'd, as the marshaller frees it.
char* managed_string(const std::string& text);

// Copies text into a caller's buffer of buffer_size bytes, cut to fit and 0-terminated; returns the
// length of the whole text.
uint32_t copy_to_buffer(const std::string& text, char* buffer, uint32_t buffer_size);

struct NVector3 {
  float x = 0, y = 0, z = 0;
};

struct ControlPointBase {
  NVector3 position;
  float intensity = 0;
  float phase_angle = 0;
};

struct AmplitudeModulationControlPoint : ControlPointBase {
  float frequency = 0;
};

typedef std::vector<AmplitudeModulationControlPoint> ControlPointCollection;
