// Stand-in for the vendor's native library `oblano` and the ultrasound arrays it drives, not the
// vendor's code: two stand-in arrays with grids of their own, the library object that lists them,
// and the two emitters that claim them. The time-point streaming emitter runs an output thread of
// its own that asks the managed callback for one interval of samples at a time, in real time.
#include "oblano.h"

#include <sys/stat.h>

#include <algorithm>
#include <atomic>
#include <chrono>
#include <condition_variable>
#include <map>
#include <mutex>
#include <thread>

// ---- The stand-in's arrays ----

struct ArrayDefinition {
  const char* identifier;
  uint32_t columns, rows;  // the transducer grid
  float pitch;             // metres between neighbouring transducers
  float space_width, space_height, space_depth;
  uint32_t control_point_limit, sample_rate_limit;
};

static const ArrayDefinition definitions[] = {
    {"SI-GRID16x16-0001", 16, 16, 0.0103f, 0.30f, 0.60f, 0.30f, 8, 40000},
    {"SI-GRID14x10-0002", 14, 10, 0.0105f, 0.25f, 0.45f, 0.20f, 4, 20000},
};
static const size_t array_count = sizeof(definitions) / sizeof(definitions[0]);

struct Array {
  ArrayDefinition definition;
  const void* claimant = nullptr;  // the emitter that holds the array
};

static std::mutex arrays_mutex;
static Array arrays[array_count] = {{definitions[0]}, {definitions[1]}};

static Array* find_array(const char* identifier) {
  for (Array& array : arrays)
    if (identifier && array.definition.identifier == std::string(identifier)) return &array;
  return nullptr;
}

// Claims the array named, or the first free one for a null identifier; null when none can be had.
static Array* claim(const void* claimant, const char* identifier) {
  std::lock_guard<std::mutex> lock(arrays_mutex);
  for (Array& array : arrays) {
    if (identifier && array.definition.identifier != std::string(identifier)) continue;
    if (!array.claimant) {
      array.claimant = claimant;
      return &array;
    }
  }
  return nullptr;
}

static void release(Array* array) {
  std::lock_guard<std::mutex> lock(arrays_mutex);
  if (array) array->claimant = nullptr;
}

// Reads the arrays' configurations again; a claim stays with its array.
static bool reload_arrays() {
  std::lock_guard<std::mutex> lock(arrays_mutex);
  for (size_t i = 0; i < array_count; ++i) arrays[i].definition = definitions[i];
  return true;
}

// ---- Device infos, the logging interface and the library object ----

struct DeviceInfo {
  std::string identifier;
};

typedef std::vector<DeviceInfo> DeviceInfoList;

// A new info naming the array, or naming nothing for a null array.
static DeviceInfo* device_info(const Array* array) {
  return new DeviceInfo{array ? array->definition.identifier : ""};
}

OBLANO_EXPORT void delete_DeviceInfo(DeviceInfo* self) { delete self; }
OBLANO_EXPORT char* DeviceInfo_getDeviceIdentifier(DeviceInfo* self) { return managed_string(self->identifier); }
OBLANO_EXPORT void delete_DeviceInfoList(DeviceInfoList* self) { delete self; }
OBLANO_EXPORT uint32_t DeviceInfoList_size(DeviceInfoList* self) { return (uint32_t)self->size(); }
OBLANO_EXPORT DeviceInfo* DeviceInfoList_getitemcopy(DeviceInfoList* self, uint32_t index) {
  return index < self->size() ? new DeviceInfo((*self)[index]) : nullptr;
}

struct LoggingExternalInterface {};

OBLANO_EXPORT void delete_LoggingExternalInterface(LoggingExternalInterface* self) { delete self; }

struct OblanoLibrary {
  int32_t process_priority_management = true;
  int32_t thread_priority_management = true;
  LoggingExternalInterface logging;
};

OBLANO_EXPORT OblanoLibrary* new_OblanoLibrary__SWIG_0() { return new OblanoLibrary(); }
OBLANO_EXPORT OblanoLibrary* new_OblanoLibrary__SWIG_1(OblanoLibrary* other) {
  return present(other, "other") ? new OblanoLibrary(*other) : nullptr;
}
OBLANO_EXPORT void delete_OblanoLibrary(OblanoLibrary* self) { delete self; }

OBLANO_EXPORT uint32_t OblanoLibrary_getDeviceCount(OblanoLibrary*) { return array_count; }

OBLANO_EXPORT uint32_t OblanoLibrary_getDeviceIdentifier(OblanoLibrary*, uint32_t index, char* buffer, uint32_t size) {
  return copy_to_buffer(index < array_count ? arrays[index].definition.identifier : "", buffer, size);
}

OBLANO_EXPORT DeviceInfo* OblanoLibrary_getDeviceInfoByIdentifier_internal(OblanoLibrary*, const char* identifier) {
  return device_info(find_array(identifier));
}

OBLANO_EXPORT DeviceInfo* OblanoLibrary_getDeviceInfoByIndex(OblanoLibrary*, uint32_t index) {
  return device_info(index < array_count ? &arrays[index] : nullptr);
}

OBLANO_EXPORT int32_t OblanoLibrary_isDeviceConnected(OblanoLibrary*, const char* identifier) {
  return find_array(identifier) != nullptr;
}

OBLANO_EXPORT int32_t OblanoLibrary_isDeviceClaimed(OblanoLibrary*, const char* identifier) {
  std::lock_guard<std::mutex> lock(arrays_mutex);
  Array* array = find_array(identifier);
  return array && array->claimant;
}

OBLANO_EXPORT LoggingExternalInterface* OblanoLibrary_getLoggingInterface_internal(OblanoLibrary* self) {
  return &self->logging;
}

OBLANO_EXPORT int32_t OblanoLibrary_isProcessPriorityManagementAllowed(OblanoLibrary* self) {
  return self->process_priority_management;
}
OBLANO_EXPORT int32_t OblanoLibrary_isThreadPriorityManagementAllowed(OblanoLibrary* self) {
  return self->thread_priority_management;
}
OBLANO_EXPORT void OblanoLibrary_setProcessPriorityManagementAllowed(OblanoLibrary* self, int32_t allowed) {
  self->process_priority_management = allowed != 0;
}
OBLANO_EXPORT void OblanoLibrary_setThreadPriorityManagementAllowed(OblanoLibrary* self, int32_t allowed) {
  self->thread_priority_management = allowed != 0;
}

OBLANO_EXPORT int32_t OblanoLibrary_reloadHardwareConfigurations__SWIG_0(OblanoLibrary*) { return reload_arrays(); }

OBLANO_EXPORT int32_t OblanoLibrary_reloadHardwareConfigurations__SWIG_1(OblanoLibrary*, const char* directory) {
  struct stat info;
  if (!directory || stat(directory, &info) != 0 || !S_ISDIR(info.st_mode)) return false;
  return reload_arrays();
}

OBLANO_EXPORT std::vector<std::string>* OblanoLibrary_getManagedDeviceIdentifiers(OblanoLibrary*) {
  std::vector<std::string>* identifiers = new std::vector<std::string>();
  for (const Array& array : arrays) identifiers->push_back(array.definition.identifier);
  return identifiers;
}

OBLANO_EXPORT DeviceInfoList* OblanoLibrary_getManagedDeviceInfos(OblanoLibrary*) {
  DeviceInfoList* infos = new DeviceInfoList();
  for (const Array& array : arrays) infos->push_back(DeviceInfo{array.definition.identifier});
  return infos;
}

// ---- What both emitters share: the claimed array, the sample rate and the options ----

static const uint32_t default_sample_rate = 16000;

struct StateEmitter {
  std::recursive_mutex mutex;
  Array* array = nullptr;
  uint32_t sample_rate = default_sample_rate;
  std::map<std::string, std::string> options;
};

typedef std::lock_guard<std::recursive_mutex> Guard;

static float grid_size(const StateEmitter& state, uint32_t ArrayDefinition::*transducers) {
  return state.array ? state.array->definition.*transducers * state.array->definition.pitch : 0.0f;
}

static float space_size(const StateEmitter& state, float ArrayDefinition::*size) {
  return state.array ? state.array->definition.*size : 0.0f;
}

static std::string option(StateEmitter& state, const char* name) {
  Guard guard(state.mutex);
  auto found = name ? state.options.find(name) : state.options.end();
  return found == state.options.end() ? std::string() : found->second;
}

// The exports that both emitters have alike; `Type` holds its StateEmitter as `state`. Without an
// array there is no rate limit to hold a sample rate to, so setSampleRate then keeps the rate.
#define EMITTER_EXPORTS(Type)                                                                       \
  OBLANO_EXPORT void Type##_initialize(Type* self) {                                                \
    Guard guard(self->state.mutex);                                                                 \
    if (!self->state.array) self->state.array = claim(self, nullptr);                               \
  }                                                                                                 \
  OBLANO_EXPORT int32_t Type##_isConnected(Type* self) { return self->state.array != nullptr; }     \
  OBLANO_EXPORT float Type##_arrayWidth(Type* self) {                                               \
    return grid_size(self->state, &ArrayDefinition::columns);                                       \
  }                                                                                                 \
  OBLANO_EXPORT float Type##_arrayDepth(Type* self) {                                               \
    return grid_size(self->state, &ArrayDefinition::rows);                                          \
  }                                                                                                 \
  OBLANO_EXPORT float Type##_interactionSpaceWidth(Type* self) {                                    \
    return space_size(self->state, &ArrayDefinition::space_width);                                  \
  }                                                                                                 \
  OBLANO_EXPORT float Type##_interactionSpaceHeight(Type* self) {                                   \
    return space_size(self->state, &ArrayDefinition::space_height);                                 \
  }                                                                                                 \
  OBLANO_EXPORT float Type##_interactionSpaceDepth(Type* self) {                                    \
    return space_size(self->state, &ArrayDefinition::space_depth);                                  \
  }                                                                                                 \
  OBLANO_EXPORT uint32_t Type##_getMaximumControlPointLimit(Type* self) {                           \
    return self->state.array ? self->state.array->definition.control_point_limit : 0;               \
  }                                                                                                 \
  OBLANO_EXPORT uint32_t Type##_getSampleRateLimit(Type* self) {                                    \
    return self->state.array ? self->state.array->definition.sample_rate_limit : 0;                 \
  }                                                                                                 \
  OBLANO_EXPORT uint32_t Type##_setSampleRate(Type* self, uint32_t rate) {                          \
    Guard guard(self->state.mutex);                                                                 \
    if (self->state.array) self->state.sample_rate = std::clamp(rate, 1u, Type##_getSampleRateLimit(self)); \
    return self->state.sample_rate;                                                                 \
  }                                                                                                 \
  OBLANO_EXPORT uint32_t Type##_getSampleRate(Type* self) {                                         \
    Guard guard(self->state.mutex);                                                                 \
    return self->state.sample_rate;                                                                 \
  }                                                                                                 \
  OBLANO_EXPORT int32_t Type##_setExtendedOption(Type* self, const char* name, const char* value) { \
    Guard guard(self->state.mutex);                                                                 \
    if (!name || !value) return false;                                                              \
    self->state.options[name] = value;                                                              \
    return true;                                                                                    \
  }                                                                                                 \
  OBLANO_EXPORT uint32_t Type##_getExtendedOption_internal(Type* self, const char* name, char* buffer, uint32_t length) { \
    return copy_to_buffer(option(self->state, name), buffer, length);                               \
  }                                                                                                 \
  OBLANO_EXPORT char* Type##_getManagedExtendedOption(Type* self, const char* name) {               \
    return managed_string(option(self->state, name));                                               \
  }                                                                                                 \
  OBLANO_EXPORT DeviceInfo* Type##_getDeviceInfo(Type* self) {                                      \
    return device_info(self->state.array);                                                          \
  }                                                                                                 \
  OBLANO_EXPORT StateEmitter* Type##_getStateEmitter(Type* self) { return &self->state; }

// A new emitter holding the array named, or the first free one when `any`; unconnected when that
// array is unknown or claimed, or when no identifier is given without `any`.
template <typename Emitter>
static Emitter* new_emitter(const char* identifier, bool any) {
  Emitter* emitter = new Emitter();
  emitter->state.array = (any || identifier) ? claim(emitter, identifier) : nullptr;
  return emitter;
}

// ---- The amplitude-modulation emitter ----

struct AmplitudeModulationEmitter {
  StateEmitter state;
  ControlPointCollection emitted;  // what the array emits now
};

EMITTER_EXPORTS(AmplitudeModulationEmitter)

OBLANO_EXPORT AmplitudeModulationEmitter* new_AmplitudeModulationEmitter__SWIG_0() {
  return new_emitter<AmplitudeModulationEmitter>(nullptr, true);
}
OBLANO_EXPORT AmplitudeModulationEmitter* new_AmplitudeModulationEmitter__SWIG_1(const char* identifier) {
  return new_emitter<AmplitudeModulationEmitter>(identifier, false);
}

OBLANO_EXPORT void delete_AmplitudeModulationEmitter(AmplitudeModulationEmitter* self) {
  release(self->state.array);
  delete self;
}

OBLANO_EXPORT int32_t AmplitudeModulationEmitter_update_internal(AmplitudeModulationEmitter* self, ControlPointCollection* points) {
  if (!present(points, "points")) return false;
  Guard guard(self->state.mutex);
  if (!self->state.array || points->size() > self->state.array->definition.control_point_limit) return false;
  self->emitted = *points;
  return true;
}

OBLANO_EXPORT int32_t AmplitudeModulationEmitter_stop(AmplitudeModulationEmitter* self) {
  Guard guard(self->state.mutex);
  self->emitted.clear();
  return self->state.array != nullptr;
}

OBLANO_EXPORT int32_t AmplitudeModulationEmitter_reset(AmplitudeModulationEmitter* self) {
  Guard guard(self->state.mutex);
  self->state.sample_rate = default_sample_rate;
  self->state.options.clear();
  return AmplitudeModulationEmitter_stop(self);
}

// ---- The time-point streaming emitter ----

// One streaming control point, laid out as the managed BControlPointPersistent.
struct BControlPointPersistent {
  float x, y, z, intensity;
  int32_t modified;
};

// Seconds and a fraction in units of 1/4294967295 s, laid out as the managed side reads it.
struct NativeTime {
  int64_t seconds;
  uint32_t fraction;
};

static const uint64_t fraction_units = UINT32_MAX;
static const uint32_t intervals_per_second = 100;

// The time between two samples at the rate in force, in fraction units; the output thread and the
// managed side's sample times both step by exactly this.
static uint64_t sampling_step(const StateEmitter& state) { return fraction_units / state.sample_rate; }

static uint64_t to_units(const NativeTime& time) { return (uint64_t)time.seconds * fraction_units + time.fraction; }
static NativeTime from_units(uint64_t units) { return {(int64_t)(units / fraction_units), (uint32_t)(units % fraction_units)}; }

// The stand-in's device clock is the steady clock.
static uint64_t now_units() {
  uint64_t ns = std::chrono::duration_cast<std::chrono::nanoseconds>(std::chrono::steady_clock::now().time_since_epoch()).count();
  return ns / 1000000000 * fraction_units + ns % 1000000000 * fraction_units / 1000000000;
}

static std::chrono::steady_clock::time_point clock_time(uint64_t units) {
  uint64_t ns = units / fraction_units * 1000000000 + units % fraction_units * 1000000000 / fraction_units;
  return std::chrono::steady_clock::time_point(std::chrono::nanoseconds(ns));
}

struct TimePointStreamingEmitter;

typedef void (*EmissionHook)(BControlPointPersistent* samples, uint32_t sample_count);

struct EmissionCallbackWrapper {
  TimePointStreamingEmitter* emitter;
  std::atomic<bool> suspended{false};
  EmissionHook hook = nullptr;
};

struct TimePointStreamingEmitter {
  StateEmitter state;
  EmissionCallbackWrapper* callback = nullptr;
  // The array's last state, one entry for each control point of the maximum count.
  std::vector<BControlPointPersistent> emitted = std::vector<BControlPointPersistent>(1);
  NativeTime last_sample_time{}, sampling_interval{};
  bool running = false;
  std::condition_variable_any wake;
  std::thread thread;
};

EMITTER_EXPORTS(TimePointStreamingEmitter)

// The array's output thread: one interval at a time, each starting from the last emitted state and
// handed to the callback unless it is suspended; then it waits for the interval's last sample time.
static void stream(TimePointStreamingEmitter* self) {
  std::unique_lock<std::recursive_mutex> lock(self->state.mutex);
  std::vector<BControlPointPersistent> samples;
  while (self->running) {
    uint32_t count = self->emitted.size();
    uint32_t sample_count = std::max(1u, self->state.sample_rate / intervals_per_second);
    uint64_t step = sampling_step(self->state);
    samples.clear();
    for (uint32_t s = 0; s < sample_count; ++s) samples.insert(samples.end(), self->emitted.begin(), self->emitted.end());
    EmissionCallbackWrapper* callback = self->callback;
    if (callback && callback->hook && !callback->suspended) callback->hook(samples.data(), sample_count);
    // The callback may have changed the count within the interval.
    for (uint32_t c = 0; c < std::min<size_t>(count, self->emitted.size()); ++c) {
      self->emitted[c] = samples[(sample_count - 1) * count + c];
      self->emitted[c].modified = 0;
    }
    uint64_t last = to_units(self->last_sample_time) + sample_count * step;
    self->last_sample_time = from_units(last);
    self->wake.wait_until(lock, clock_time(last), [self] { return !self->running; });
  }
}

static void stop_output(TimePointStreamingEmitter* self) {
  {
    Guard guard(self->state.mutex);
    self->running = false;
  }
  self->wake.notify_all();
  if (self->thread.joinable()) self->thread.join();
}

OBLANO_EXPORT TimePointStreamingEmitter* new_TimePointStreamingEmitter__SWIG_0() {
  return new_emitter<TimePointStreamingEmitter>(nullptr, true);
}
OBLANO_EXPORT TimePointStreamingEmitter* new_TimePointStreamingEmitter__SWIG_1(const char* identifier) {
  return new_emitter<TimePointStreamingEmitter>(identifier, false);
}

OBLANO_EXPORT void delete_TimePointStreamingEmitter(TimePointStreamingEmitter* self) {
  stop_output(self);
  release(self->state.array);
  delete self;
}

OBLANO_EXPORT uint32_t TimePointStreamingEmitter_setMaximumControlPointCount(TimePointStreamingEmitter* self, uint32_t count) {
  Guard guard(self->state.mutex);
  self->emitted.resize(std::min(count, TimePointStreamingEmitter_getMaximumControlPointLimit(self)), BControlPointPersistent{});
  return self->emitted.size();
}

OBLANO_EXPORT uint32_t TimePointStreamingEmitter_getMaximumControlPointCount(TimePointStreamingEmitter* self) {
  Guard guard(self->state.mutex);
  return self->emitted.size();
}

OBLANO_EXPORT int32_t TimePointStreamingEmitter_start(TimePointStreamingEmitter* self) {
  Guard guard(self->state.mutex);
  if (!self->state.array || !self->callback) return false;
  if (!self->running) {
    self->running = true;
    self->last_sample_time = from_units(now_units());
    self->thread = std::thread(stream, self);
  }
  return true;
}

OBLANO_EXPORT int32_t TimePointStreamingEmitter_stop(TimePointStreamingEmitter* self) {
  stop_output(self);
  return self->state.array != nullptr;
}

OBLANO_EXPORT int32_t TimePointStreamingEmitter_reset(TimePointStreamingEmitter* self) {
  stop_output(self);
  Guard guard(self->state.mutex);
  self->state.sample_rate = default_sample_rate;
  self->state.options.clear();
  return self->state.array != nullptr;
}

OBLANO_EXPORT int32_t TimePointStreamingEmitter_setManagedEmissionCallback(TimePointStreamingEmitter* self, EmissionCallbackWrapper* callback) {
  Guard guard(self->state.mutex);
  if (callback && callback->emitter != self) return false;
  self->callback = callback;
  return true;
}

OBLANO_EXPORT NativeTime* TimePointStreamingEmitter_getManagedSamplingInterval(TimePointStreamingEmitter* self) {
  Guard guard(self->state.mutex);
  self->sampling_interval = from_units(sampling_step(self->state));
  return &self->sampling_interval;
}

OBLANO_EXPORT NativeTime* TimePointStreamingEmitter_getManagedLastSampleTime(TimePointStreamingEmitter* self) {
  return &self->last_sample_time;
}

OBLANO_EXPORT EmissionCallbackWrapper* new_EmissionCallbackWrapper(TimePointStreamingEmitter* emitter) {
  EmissionCallbackWrapper* callback = new EmissionCallbackWrapper();
  callback->emitter = emitter;
  return callback;
}
OBLANO_EXPORT void delete_EmissionCallbackWrapper(EmissionCallbackWrapper* self) { delete self; }
OBLANO_EXPORT void EmissionCallbackWrapper_setSuspended(EmissionCallbackWrapper* self, int32_t suspended) {
  self->suspended = suspended != 0;
}
OBLANO_EXPORT int32_t EmissionCallbackWrapper_isSuspended(EmissionCallbackWrapper* self) { return self->suspended; }
OBLANO_EXPORT void EmissionCallbackWrapper_director_connect(EmissionCallbackWrapper* self, EmissionHook hook) {
  self->hook = hook;
}
