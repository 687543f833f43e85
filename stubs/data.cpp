// Stand-in for the vendor's native library `oblano`, not the vendor's code: its plain data parts
// (version, exceptions, vectors, alignment, control points, string lists, transducers), each
// doing the real work.
#include "oblano.h"

#include <algorithm>
#include <cmath>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <fstream>

// ---- Pending exceptions and strings ----

typedef void (*ExceptionCallback)(int kind, const char* param, const char* message);
static ExceptionCallback exception_callback = nullptr;

OBLANO_EXPORT void SWIGRegisterExceptionCallbacks_oblano(ExceptionCallback callback) {
  exception_callback = callback;
}

void raise_exception(ExceptionKind kind, const char* param, const char* message) {
  if (exception_callback) exception_callback(kind, param, message);
}

char* managed_string(const std::string& text) {
  return strdup(text.c_str());
}

uint32_t copy_to_buffer(const std::string& text, char* buffer, uint32_t buffer_size) {
  if (buffer && buffer_size > 0) {
    size_t n = std::min<size_t>(text.size(), buffer_size - 1);
    memcpy(buffer, text.data(), n);
    buffer[n] = '\0';
  }
  return (uint32_t)text.size();
}

bool present(const void* object, const char* param) {
  if (!object) raise_exception(ArgumentNull, param, "Attempt to dereference null object");
  return object != nullptr;
}

// Accessors of a float member, in the form the wrappers' properties call.
#define FLOAT_FIELD(Type, name, member) \
  OBLANO_EXPORT void Type##_##name##_set(Type* self, float value) { self->member = value; } \
  OBLANO_EXPORT float Type##_##name##_get(Type* self) { return self->member; }

// ---- Version: every figure comes from these three parts ----

static const int version_major = 0, version_minor = 7, version_patch = 3;

static std::string version_string() {
  return std::to_string(version_major) + "." + std::to_string(version_minor) + "." +
         std::to_string(version_patch);
}

static std::string platform_name() {
#if defined(__linux__)
  std::string os = "Linux";
#elif defined(__APPLE__)
  std::string os = "macOS";
#else
  std::string os = "unknown";
#endif
#if defined(__x86_64__)
  return os + "-x86_64";
#elif defined(__aarch64__)
  return os + "-aarch64";
#else
  return os + "-unknown";
#endif
}

static const char* const variant_name = "stand-in";

static std::string long_version() {
  return version_string() + " (" + platform_name() + ", " + variant_name + ")";
}

OBLANO_EXPORT int32_t UH_SDK_VERSION_INT_get() {
  return version_major * 10000 + version_minor * 100 + version_patch;
}
OBLANO_EXPORT char* UH_SDK_VERSION_get() { return managed_string(version_string()); }
OBLANO_EXPORT char* UH_SDK_VERSION_LONG_get() { return managed_string(long_version()); }
OBLANO_EXPORT int32_t UH_SDK_VERSION_MAJOR_get() { return version_major; }
OBLANO_EXPORT int32_t UH_SDK_VERSION_MINOR_get() { return version_minor; }
OBLANO_EXPORT int32_t UH_SDK_VERSION_PATCH_get() { return version_patch; }
OBLANO_EXPORT char* UH_SDK_BUILD_DATE_get() { return managed_string(__DATE__); }
OBLANO_EXPORT char* UH_SDK_PLATFORM_NAME_get() { return managed_string(platform_name()); }
OBLANO_EXPORT char* UH_SDK_VARIANT_get() { return managed_string(variant_name); }

struct VersionInfo {
  std::string version = version_string(), long_version = ::long_version(), build_date = __DATE__,
              platform = platform_name(), variant = variant_name;
  uint32_t major = version_major, minor = version_minor, patch = version_patch;
};

OBLANO_EXPORT VersionInfo* new_VersionInfo() { return new VersionInfo(); }
OBLANO_EXPORT void delete_VersionInfo(VersionInfo* self) { delete self; }
OBLANO_EXPORT char* VersionInfo_VersionString_get(VersionInfo* self) { return managed_string(self->version); }
OBLANO_EXPORT char* VersionInfo_LongVersionString_get(VersionInfo* self) { return managed_string(self->long_version); }
OBLANO_EXPORT char* VersionInfo_BuildDate_get(VersionInfo* self) { return managed_string(self->build_date); }
OBLANO_EXPORT char* VersionInfo_PlatformName_get(VersionInfo* self) { return managed_string(self->platform); }
OBLANO_EXPORT char* VersionInfo_VariantName_get(VersionInfo* self) { return managed_string(self->variant); }
OBLANO_EXPORT uint32_t VersionInfo_MajorVersion_get(VersionInfo* self) { return self->major; }
OBLANO_EXPORT uint32_t VersionInfo_MinorVersion_get(VersionInfo* self) { return self->minor; }
OBLANO_EXPORT uint32_t VersionInfo_PatchVersion_get(VersionInfo* self) { return self->patch; }

// ---- NVector3: results the wrappers do not own live in a per-thread vector ----

static NVector3* result(double x, double y, double z) {
  thread_local NVector3 value;
  value = NVector3{(float)x, (float)y, (float)z};
  return &value;
}

OBLANO_EXPORT NVector3* new_NVector3__SWIG_0() { return new NVector3(); }
OBLANO_EXPORT NVector3* new_NVector3__SWIG_1(float x, float y, float z) { return new NVector3{x, y, z}; }
OBLANO_EXPORT void delete_NVector3(NVector3* self) { delete self; }
FLOAT_FIELD(NVector3, x, x)
FLOAT_FIELD(NVector3, y, y)
FLOAT_FIELD(NVector3, z, z)

OBLANO_EXPORT NVector3* NVector3_operator_plus__SWIG_0(NVector3* self) { return result(self->x, self->y, self->z); }
OBLANO_EXPORT NVector3* NVector3_operator_minus__SWIG_0(NVector3* self) { return result(-self->x, -self->y, -self->z); }

OBLANO_EXPORT NVector3* NVector3_operator_plus__SWIG_1(NVector3* self, NVector3* rhs) {
  if (!present(rhs, "rhs")) return nullptr;
  return result(self->x + rhs->x, self->y + rhs->y, self->z + rhs->z);
}

OBLANO_EXPORT NVector3* NVector3_operator_minus__SWIG_1(NVector3* self, NVector3* rhs) {
  if (!present(rhs, "rhs")) return nullptr;
  return result(self->x - rhs->x, self->y - rhs->y, self->z - rhs->z);
}

OBLANO_EXPORT NVector3* NVector3_operator_multiply(NVector3* self, float scale) {
  return result(self->x * scale, self->y * scale, self->z * scale);
}

OBLANO_EXPORT NVector3* NVector3_operator_divide(NVector3* self, float denominator) {
  return result(self->x / denominator, self->y / denominator, self->z / denominator);
}

OBLANO_EXPORT NVector3* NVector3_cross(NVector3* self, NVector3* rhs) {
  if (!present(rhs, "rhs")) return nullptr;
  return result(self->y * rhs->z - self->z * rhs->y, self->z * rhs->x - self->x * rhs->z,
                self->x * rhs->y - self->y * rhs->x);
}

OBLANO_EXPORT float NVector3_dot(NVector3* self, NVector3* rhs) {
  if (!present(rhs, "rhs")) return 0;
  return self->x * rhs->x + self->y * rhs->y + self->z * rhs->z;
}

static double length(const NVector3& v) {
  return std::sqrt((double)v.x * v.x + (double)v.y * v.y + (double)v.z * v.z);
}

OBLANO_EXPORT float NVector3_length(NVector3* self) { return (float)length(*self); }

OBLANO_EXPORT NVector3* NVector3_normalize(NVector3* self) {
  double len = length(*self);
  if (len == 0) return result(0, 0, 0);
  return result(self->x / len, self->y / len, self->z / len);
}

// ---- Alignment: a 3x4 row-major matrix from the tracking frame to the device frame ----

struct Alignment {
  float m[12] = {1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0};
};

struct Matrix {
  double m[12];
};

static Matrix forward(const Alignment* a) {
  Matrix r;
  std::copy(a->m, a->m + 12, r.m);
  return r;
}

// The inverse of [A t] is [A^-1  -A^-1 t].
static Matrix inverse(const Alignment* a) {
  Matrix f = forward(a), r;
  const double* m = f.m;
  double c00 = m[5] * m[10] - m[6] * m[9], c01 = m[2] * m[9] - m[1] * m[10], c02 = m[1] * m[6] - m[2] * m[5];
  double c10 = m[6] * m[8] - m[4] * m[10], c11 = m[0] * m[10] - m[2] * m[8], c12 = m[2] * m[4] - m[0] * m[6];
  double c20 = m[4] * m[9] - m[5] * m[8], c21 = m[1] * m[8] - m[0] * m[9], c22 = m[0] * m[5] - m[1] * m[4];
  double det = m[0] * c00 + m[1] * c10 + m[2] * c20;
  double inv[9] = {c00 / det, c01 / det, c02 / det, c10 / det, c11 / det, c12 / det, c20 / det, c21 / det, c22 / det};
  for (int row = 0; row < 3; ++row) {
    for (int col = 0; col < 3; ++col) r.m[row * 4 + col] = inv[row * 3 + col];
    r.m[row * 4 + 3] = -(inv[row * 3] * m[3] + inv[row * 3 + 1] * m[7] + inv[row * 3 + 2] * m[11]);
  }
  return r;
}

// M·(v, w): w is 1 for a position and 0 for a direction.
static NVector3* transform(const Matrix& matrix, const NVector3* v, double w) {
  if (!present(v, "vec")) return nullptr;
  const double* m = matrix.m;
  return result(m[0] * v->x + m[1] * v->y + m[2] * v->z + m[3] * w,
                m[4] * v->x + m[5] * v->y + m[6] * v->z + m[7] * w,
                m[8] * v->x + m[9] * v->y + m[10] * v->z + m[11] * w);
}

template <typename T>
static void to_array4x4(const Matrix& matrix, T* out) {
  if (!out) return;
  for (int i = 0; i < 12; ++i) out[i] = (T)matrix.m[i];
  out[12] = out[13] = out[14] = 0;
  out[15] = 1;
}

// The stand-in's alignment file: the twelve values, four to a line. A file that is not exactly
// twelve numbers is refused.
static bool load(Alignment* a, const char* path) {
  if (!path) return false;
  std::ifstream in(path);
  std::string token;
  float values[12];
  int count = 0;
  while (in >> token) {
    char* end = nullptr;
    if (count == 12) return false;
    values[count] = strtof(token.c_str(), &end);
    if (end == token.c_str() || *end) return false;
    ++count;
  }
  if (count != 12) return false;
  std::copy(values, values + 12, a->m);
  return true;
}

OBLANO_EXPORT Alignment* new_Alignment__SWIG_0() { return new Alignment(); }

OBLANO_EXPORT Alignment* new_Alignment__SWIG_1(float x00, float x01, float x02, float x03, float x04, float x05,
                                               float x06, float x07, float x08, float x09, float x10, float x11) {
  return new Alignment{{x00, x01, x02, x03, x04, x05, x06, x07, x08, x09, x10, x11}};
}

OBLANO_EXPORT Alignment* new_Alignment__SWIG_2(const char* path) {
  Alignment* a = new Alignment();
  load(a, path);
  return a;
}

OBLANO_EXPORT Alignment* new_Alignment__SWIG_3(Alignment* other) {
  if (!present(other, "other")) return nullptr;
  return new Alignment(*other);
}

OBLANO_EXPORT void delete_Alignment(Alignment* self) { delete self; }

OBLANO_EXPORT int32_t Alignment_loadAlignment(Alignment* self, const char* path) { return load(self, path); }

OBLANO_EXPORT int32_t Alignment_saveAlignment(Alignment* self, const char* path) {
  FILE* file = path ? fopen(path, "w") : nullptr;
  if (!file) return false;
  bool written = true;
  for (int i = 0; i < 12; ++i) written &= fprintf(file, i % 4 == 3 ? "%.9g\n" : "%.9g ", self->m[i]) > 0;
  return (fclose(file) == 0) && written;
}

OBLANO_EXPORT NVector3* Alignment_fromTrackingPositionToDevicePosition(Alignment* self, NVector3* v) {
  return transform(forward(self), v, 1);
}
OBLANO_EXPORT NVector3* Alignment_fromTrackingDirectionToDeviceDirection(Alignment* self, NVector3* v) {
  return transform(forward(self), v, 0);
}
OBLANO_EXPORT NVector3* Alignment_fromDevicePositionToTrackingPosition(Alignment* self, NVector3* v) {
  return transform(inverse(self), v, 1);
}
OBLANO_EXPORT NVector3* Alignment_fromDeviceDirectionToTrackingDirection(Alignment* self, NVector3* v) {
  return transform(inverse(self), v, 0);
}
OBLANO_EXPORT void Alignment_fromTrackingToDeviceTransformToArray4x4__SWIG_0(Alignment* self, float* out) {
  to_array4x4(forward(self), out);
}
OBLANO_EXPORT void Alignment_fromDeviceToTrackingTransformToArray4x4__SWIG_0(Alignment* self, float* out) {
  to_array4x4(inverse(self), out);
}
OBLANO_EXPORT void Alignment_fromTrackingToDeviceTransformToArray4x4__SWIG_1(Alignment* self, double* out) {
  to_array4x4(forward(self), out);
}
OBLANO_EXPORT void Alignment_fromDeviceToTrackingTransformToArray4x4__SWIG_1(Alignment* self, double* out) {
  to_array4x4(inverse(self), out);
}

// ---- Control points ----

// The phase of a 40 kHz carrier at the point's distance from the array's centre, sound at 343 m/s.
static float auto_phase(const NVector3& position) {
  const double two_pi = 2 * M_PI;
  float phase = (float)std::fmod(two_pi * 40000.0 * length(position) / 343.0, two_pi);
  return phase < (float)two_pi ? phase : 0.0f;
}

// The methods that every control point type has alike.
#define CONTROL_POINT_EXPORTS(Type, position_param)                                                    \
  OBLANO_EXPORT NVector3* Type##_getPosition(Type* self) { return &self->position; }                  \
  OBLANO_EXPORT void Type##_setPosition(Type* self, NVector3* position) {                             \
    if (present(position, position_param)) self->position = *position;                               \
  }                                                                                                   \
  OBLANO_EXPORT float Type##_getIntensity(Type* self) { return self->intensity; }                     \
  OBLANO_EXPORT void Type##_setIntensity(Type* self, float intensity) { self->intensity = intensity; } \
  OBLANO_EXPORT void Type##_setPhaseAngle(Type* self, float phase) { self->phase_angle = phase; }     \
  OBLANO_EXPORT void Type##_autoPhaseAngle(Type* self) { self->phase_angle = auto_phase(self->position); } \
  OBLANO_EXPORT float Type##_getPhaseAngle(Type* self) { return self->phase_angle; }

static ControlPointBase control_point(NVector3 position, float intensity, float phase_angle) {
  ControlPointBase point;
  point.position = position;
  point.intensity = intensity;
  point.phase_angle = phase_angle;
  return point;
}

OBLANO_EXPORT ControlPointBase* new_ControlPointBase__SWIG_0() { return new ControlPointBase(); }
OBLANO_EXPORT ControlPointBase* new_ControlPointBase__SWIG_1(float x, float y, float z, float intensity) {
  return new ControlPointBase(control_point({x, y, z}, intensity, 0));
}
OBLANO_EXPORT ControlPointBase* new_ControlPointBase__SWIG_2(NVector3* position, float intensity) {
  if (!present(position, "iposition")) return nullptr;
  return new ControlPointBase(control_point(*position, intensity, 0));
}
OBLANO_EXPORT ControlPointBase* new_ControlPointBase__SWIG_3(float x, float y, float z, float intensity, float phase) {
  return new ControlPointBase(control_point({x, y, z}, intensity, phase));
}
OBLANO_EXPORT ControlPointBase* new_ControlPointBase__SWIG_4(NVector3* position, float intensity, float phase) {
  if (!present(position, "iposition")) return nullptr;
  return new ControlPointBase(control_point(*position, intensity, phase));
}
OBLANO_EXPORT void delete_ControlPointBase(ControlPointBase* self) { delete self; }

CONTROL_POINT_EXPORTS(ControlPointBase, "iposition")
OBLANO_EXPORT NVector3* ControlPointBase_position_get(ControlPointBase* self) { return &self->position; }
OBLANO_EXPORT void ControlPointBase_position_set(ControlPointBase* self, NVector3* position) {
  if (position) self->position = *position;
}
FLOAT_FIELD(ControlPointBase, intensity, intensity)
FLOAT_FIELD(ControlPointBase, phase_angle, phase_angle)

struct ControlPointPersistentBase : ControlPointBase {
  uint32_t id = 0;
};

static ControlPointPersistentBase* persistent(uint32_t id, const ControlPointBase& base) {
  ControlPointPersistentBase* point = new ControlPointPersistentBase();
  static_cast<ControlPointBase&>(*point) = base;
  point->id = id;
  return point;
}

OBLANO_EXPORT ControlPointBase* ControlPointPersistentBase_SWIGUpcast(ControlPointPersistentBase* self) { return self; }
OBLANO_EXPORT ControlPointPersistentBase* new_ControlPointPersistentBase__SWIG_0(uint32_t id) {
  return persistent(id, ControlPointBase());
}
OBLANO_EXPORT ControlPointPersistentBase* new_ControlPointPersistentBase__SWIG_1(uint32_t id, ControlPointBase* base) {
  if (!present(base, "cp_base")) return nullptr;
  return persistent(id, *base);
}
OBLANO_EXPORT ControlPointPersistentBase* new_ControlPointPersistentBase__SWIG_2(float x, float y, float z, float intensity, uint32_t id) {
  return persistent(id, control_point({x, y, z}, intensity, 0));
}
OBLANO_EXPORT ControlPointPersistentBase* new_ControlPointPersistentBase__SWIG_3(NVector3* position, float intensity, uint32_t id) {
  if (!present(position, "iposition")) return nullptr;
  return persistent(id, control_point(*position, intensity, 0));
}
OBLANO_EXPORT ControlPointPersistentBase* new_ControlPointPersistentBase__SWIG_4(float x, float y, float z, float intensity, float phase, uint32_t id) {
  return persistent(id, control_point({x, y, z}, intensity, phase));
}
OBLANO_EXPORT ControlPointPersistentBase* new_ControlPointPersistentBase__SWIG_5(NVector3* position, float intensity, float phase, uint32_t id) {
  if (!present(position, "iposition")) return nullptr;
  return persistent(id, control_point(*position, intensity, phase));
}
OBLANO_EXPORT void delete_ControlPointPersistentBase(ControlPointPersistentBase* self) { delete self; }
OBLANO_EXPORT uint32_t ControlPointPersistentBase_getID(ControlPointPersistentBase* self) { return self->id; }

// ---- Amplitude-modulation control points and their collection ----

static const float default_frequency = 200.0f;

static AmplitudeModulationControlPoint* am_point(const NVector3* position, float intensity, float frequency, float phase) {
  if (!present(position, "position")) return nullptr;
  AmplitudeModulationControlPoint* point = new AmplitudeModulationControlPoint();
  static_cast<ControlPointBase&>(*point) = control_point(*position, intensity, phase);
  point->frequency = frequency;
  return point;
}

OBLANO_EXPORT AmplitudeModulationControlPoint* new_AmplitudeModulationControlPoint__SWIG_0(float x, float y, float z, float intensity, float frequency) {
  NVector3 position{x, y, z};
  return am_point(&position, intensity, frequency, 0);
}
OBLANO_EXPORT AmplitudeModulationControlPoint* new_AmplitudeModulationControlPoint__SWIG_1(float x, float y, float z, float intensity) {
  NVector3 position{x, y, z};
  return am_point(&position, intensity, default_frequency, 0);
}
OBLANO_EXPORT AmplitudeModulationControlPoint* new_AmplitudeModulationControlPoint__SWIG_2(NVector3* position, float intensity, float frequency) {
  return am_point(position, intensity, frequency, 0);
}
OBLANO_EXPORT AmplitudeModulationControlPoint* new_AmplitudeModulationControlPoint__SWIG_3(NVector3* position, float intensity) {
  return am_point(position, intensity, default_frequency, 0);
}
OBLANO_EXPORT AmplitudeModulationControlPoint* new_AmplitudeModulationControlPoint__SWIG_4(float x, float y, float z, float intensity, float frequency, float phase) {
  NVector3 position{x, y, z};
  return am_point(&position, intensity, frequency, phase);
}
OBLANO_EXPORT AmplitudeModulationControlPoint* new_AmplitudeModulationControlPoint__SWIG_5(NVector3* position, float intensity, float frequency, float phase) {
  return am_point(position, intensity, frequency, phase);
}
OBLANO_EXPORT AmplitudeModulationControlPoint* new_AmplitudeModulationControlPoint__SWIG_6(AmplitudeModulationControlPoint* other) {
  if (!present(other, "other")) return nullptr;
  return new AmplitudeModulationControlPoint(*other);
}
OBLANO_EXPORT void delete_AmplitudeModulationControlPoint(AmplitudeModulationControlPoint* self) { delete self; }

CONTROL_POINT_EXPORTS(AmplitudeModulationControlPoint, "position")
OBLANO_EXPORT float AmplitudeModulationControlPoint_getFrequency(AmplitudeModulationControlPoint* self) { return self->frequency; }
OBLANO_EXPORT void AmplitudeModulationControlPoint_setFrequency(AmplitudeModulationControlPoint* self, float frequency) { self->frequency = frequency; }

OBLANO_EXPORT ControlPointCollection* new_ControlPointCollection() { return new ControlPointCollection(); }
OBLANO_EXPORT void delete_ControlPointCollection(ControlPointCollection* self) { delete self; }
OBLANO_EXPORT uint32_t ControlPointCollection_length(ControlPointCollection* self) { return (uint32_t)self->size(); }

OBLANO_EXPORT AmplitudeModulationControlPoint* ControlPointCollection_get(ControlPointCollection* self, uint32_t num) {
  return num < self->size() ? new AmplitudeModulationControlPoint((*self)[num]) : nullptr;
}

OBLANO_EXPORT void ControlPointCollection_add(ControlPointCollection* self, AmplitudeModulationControlPoint* point) {
  if (present(point, "point")) self->push_back(*point);
}

OBLANO_EXPORT void ControlPointCollection_set(ControlPointCollection* self, uint32_t num, AmplitudeModulationControlPoint* point) {
  if (!present(point, "point")) return;
  if (num >= self->size()) return raise_exception(ArgumentOutOfRange, "num", "Index out of range");
  (*self)[num] = *point;
}

OBLANO_EXPORT void ControlPointCollection_remove(ControlPointCollection* self, uint32_t num) {
  if (num < self->size()) self->erase(self->begin() + num);
}

OBLANO_EXPORT void ControlPointCollection_clear(ControlPointCollection* self) { self->clear(); }
OBLANO_EXPORT AmplitudeModulationControlPoint* ControlPointCollection_data(ControlPointCollection* self) {
  return self->empty() ? nullptr : self->data();
}

// ---- StringList, with the rules of .NET's List<string> ----

typedef std::vector<std::string> StringList;

static bool check_string(const char* value) {
  if (!value) raise_exception(ArgumentNull, "value", "null string");
  return value != nullptr;
}

// An index of [0, limit): limit is the size, or the size plus one where the end may be named.
static bool check_index(int index, size_t limit) {
  if (index < 0 || (size_t)index >= limit) raise_exception(ArgumentOutOfRange, "index", "Index out of range");
  return index >= 0 && (size_t)index < limit;
}

static bool check_range(int index, int count, size_t size) {
  if (index < 0) raise_exception(ArgumentOutOfRange, "index", "Value is less than zero");
  else if (count < 0) raise_exception(ArgumentOutOfRange, "count", "Value is less than zero");
  else if ((size_t)index + (size_t)count > size) raise_exception(Argument, "count", "Invalid range");
  else return true;
  return false;
}

OBLANO_EXPORT StringList* new_StringList__SWIG_0() { return new StringList(); }
OBLANO_EXPORT StringList* new_StringList__SWIG_1(StringList* other) {
  return present(other, "other") ? new StringList(*other) : nullptr;
}
OBLANO_EXPORT StringList* new_StringList__SWIG_2(int capacity) {
  if (capacity < 0) {
    raise_exception(ArgumentOutOfRange, "capacity", "Value is less than zero");
    return nullptr;
  }
  StringList* list = new StringList();
  list->reserve(capacity);
  return list;
}
OBLANO_EXPORT void delete_StringList(StringList* self) { delete self; }
OBLANO_EXPORT void StringList_Clear(StringList* self) { self->clear(); }
OBLANO_EXPORT void StringList_Add(StringList* self, const char* x) {
  if (check_string(x)) self->push_back(x);
}
OBLANO_EXPORT uint32_t StringList_size(StringList* self) { return (uint32_t)self->size(); }
OBLANO_EXPORT uint32_t StringList_capacity(StringList* self) { return (uint32_t)self->capacity(); }
OBLANO_EXPORT void StringList_reserve(StringList* self, uint32_t n) { self->reserve(n); }

OBLANO_EXPORT char* StringList_getitemcopy(StringList* self, int index) {
  return check_index(index, self->size()) ? managed_string((*self)[index]) : nullptr;
}
OBLANO_EXPORT char* StringList_getitem(StringList* self, int index) { return StringList_getitemcopy(self, index); }
OBLANO_EXPORT void StringList_setitem(StringList* self, int index, const char* value) {
  if (check_index(index, self->size()) && check_string(value)) (*self)[index] = value;
}

OBLANO_EXPORT void StringList_AddRange(StringList* self, StringList* values) {
  if (present(values, "values")) self->insert(self->end(), values->begin(), values->end());
}

OBLANO_EXPORT StringList* StringList_GetRange(StringList* self, int index, int count) {
  if (!check_range(index, count, self->size())) return nullptr;
  return new StringList(self->begin() + index, self->begin() + index + count);
}

OBLANO_EXPORT void StringList_Insert(StringList* self, int index, const char* x) {
  if (check_index(index, self->size() + 1) && check_string(x)) self->insert(self->begin() + index, x);
}

OBLANO_EXPORT void StringList_InsertRange(StringList* self, int index, StringList* values) {
  if (!present(values, "values") || !check_index(index, self->size() + 1)) return;
  StringList copy(*values);
  self->insert(self->begin() + index, copy.begin(), copy.end());
}

OBLANO_EXPORT void StringList_RemoveAt(StringList* self, int index) {
  if (check_index(index, self->size())) self->erase(self->begin() + index);
}

OBLANO_EXPORT void StringList_RemoveRange(StringList* self, int index, int count) {
  if (check_range(index, count, self->size())) self->erase(self->begin() + index, self->begin() + index + count);
}

OBLANO_EXPORT StringList* StringList_Repeat(const char* value, int count) {
  if (!check_string(value)) return nullptr;
  if (count < 0) {
    raise_exception(ArgumentOutOfRange, "count", "Value is less than zero");
    return nullptr;
  }
  return new StringList(count, value);
}

OBLANO_EXPORT void StringList_Reverse__SWIG_0(StringList* self) { std::reverse(self->begin(), self->end()); }
OBLANO_EXPORT void StringList_Reverse__SWIG_1(StringList* self, int index, int count) {
  if (check_range(index, count, self->size())) std::reverse(self->begin() + index, self->begin() + index + count);
}

OBLANO_EXPORT void StringList_SetRange(StringList* self, int index, StringList* values) {
  if (!present(values, "values")) return;
  if (index < 0) return raise_exception(ArgumentOutOfRange, "index", "Value is less than zero");
  if ((size_t)index + values->size() > self->size()) return raise_exception(Argument, "index", "Invalid range");
  StringList copy(*values);
  std::copy(copy.begin(), copy.end(), self->begin() + index);
}

OBLANO_EXPORT int32_t StringList_IndexOf(StringList* self, const char* value) {
  if (!check_string(value)) return -1;
  auto found = std::find(self->begin(), self->end(), value);
  return found == self->end() ? -1 : (int32_t)(found - self->begin());
}

OBLANO_EXPORT int32_t StringList_LastIndexOf(StringList* self, const char* value) {
  if (!check_string(value)) return -1;
  auto found = std::find(self->rbegin(), self->rend(), value);
  return found == self->rend() ? -1 : (int32_t)(self->rend() - found - 1);
}

OBLANO_EXPORT int32_t StringList_Contains(StringList* self, const char* value) {
  return StringList_IndexOf(self, value) >= 0;
}

OBLANO_EXPORT int32_t StringList_Remove(StringList* self, const char* value) {
  int32_t index = StringList_IndexOf(self, value);
  if (index >= 0) self->erase(self->begin() + index);
  return index >= 0;
}

// ---- Transducers ----

struct Transducer {
  float x_position = 0, y_position = 0, z_position = 0;
  float x_upvector = 0, y_upvector = 0, z_upvector = 1;
  float multiplier = 1;
};

OBLANO_EXPORT Transducer* new_Transducer__SWIG_0() { return new Transducer(); }
OBLANO_EXPORT Transducer* new_Transducer__SWIG_1(float xp, float yp, float zp, float xu, float yu, float zu, float m) {
  return new Transducer{xp, yp, zp, xu, yu, zu, m};
}
OBLANO_EXPORT void delete_Transducer(Transducer* self) { delete self; }
FLOAT_FIELD(Transducer, x_position, x_position)
FLOAT_FIELD(Transducer, y_position, y_position)
FLOAT_FIELD(Transducer, z_position, z_position)
FLOAT_FIELD(Transducer, x_upvector, x_upvector)
FLOAT_FIELD(Transducer, y_upvector, y_upvector)
FLOAT_FIELD(Transducer, z_upvector, z_upvector)
FLOAT_FIELD(Transducer, multiplier, multiplier)
OBLANO_EXPORT int32_t Transducer_isEnabled(Transducer* self) { return self->multiplier != 0; }

typedef std::vector<Transducer> TransducerContainer;

OBLANO_EXPORT TransducerContainer* new_TransducerContainer__SWIG_0() { return new TransducerContainer(); }
OBLANO_EXPORT TransducerContainer* new_TransducerContainer__SWIG_1(uint32_t n, Transducer* transducer) {
  return new TransducerContainer(n, transducer ? *transducer : Transducer());
}
OBLANO_EXPORT TransducerContainer* new_TransducerContainer__SWIG_2(TransducerContainer* other) {
  return present(other, "other") ? new TransducerContainer(*other) : nullptr;
}
OBLANO_EXPORT void delete_TransducerContainer(TransducerContainer* self) { delete self; }
OBLANO_EXPORT uint32_t TransducerContainer_size(TransducerContainer* self) { return (uint32_t)self->size(); }
OBLANO_EXPORT Transducer* TransducerContainer_at(TransducerContainer* self, uint32_t idx) {
  return idx < self->size() ? &(*self)[idx] : nullptr;
}
OBLANO_EXPORT Transducer* TransducerContainer_data(TransducerContainer* self) {
  return self->empty() ? nullptr : self->data();
}

OBLANO_EXPORT int32_t TransducerContainer_erase(TransducerContainer* self, uint32_t i, uint32_t n) {
  if ((uint64_t)i + n > self->size()) return false;
  self->erase(self->begin() + i, self->begin() + i + n);
  return true;
}

OBLANO_EXPORT int32_t TransducerContainer_insert(TransducerContainer* self, uint32_t i, uint32_t n, Transducer* transducer) {
  if (i > self->size() || !transducer) return false;
  Transducer copy = *transducer;
  self->insert(self->begin() + i, n, copy);
  return true;
}
