/*
 * Exposes SDK version and build facts as static readonly fields, each read once through
 * oblanoPINVOKE during type initialization. The version numbers are int here, while VersionInfo
 * reports them as uint.
 */
namespace Oblano {
public class oblano {
  public oblano() {
    ;
  }

  public static readonly int UH_SDK_VERSION_INT = oblanoPINVOKE.UH_SDK_VERSION_INT_get();
  public static readonly string UH_SDK_VERSION = oblanoPINVOKE.UH_SDK_VERSION_get();
  public static readonly string UH_SDK_VERSION_LONG = oblanoPINVOKE.UH_SDK_VERSION_LONG_get();
  public static readonly int UH_SDK_VERSION_MAJOR = oblanoPINVOKE.UH_SDK_VERSION_MAJOR_get();
  public static readonly int UH_SDK_VERSION_MINOR = oblanoPINVOKE.UH_SDK_VERSION_MINOR_get();
  public static readonly int UH_SDK_VERSION_PATCH = oblanoPINVOKE.UH_SDK_VERSION_PATCH_get();
  public static readonly string UH_SDK_BUILD_DATE = oblanoPINVOKE.UH_SDK_BUILD_DATE_get();
  public static readonly string UH_SDK_PLATFORM_NAME = oblanoPINVOKE.UH_SDK_PLATFORM_NAME_get();
  public static readonly string UH_SDK_VARIANT = oblanoPINVOKE.UH_SDK_VARIANT_get();
}

}
