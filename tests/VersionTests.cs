/*
 * Checks that the version information object reports the same values as the library's constants,
 * and that those constants agree with each other.
 */
using Oblano;
using Xunit;

public class VersionTests
{
    [Fact]
    public void VersionInfoAgreesWithTheConstants()
    {
        using var info = new VersionInfo();
        Assert.Equal(oblano.UH_SDK_VERSION, info.VersionString);
        Assert.Equal(oblano.UH_SDK_VERSION_LONG, info.LongVersionString);
        Assert.Equal(oblano.UH_SDK_BUILD_DATE, info.BuildDate);
        Assert.Equal(oblano.UH_SDK_PLATFORM_NAME, info.PlatformName);
        Assert.Equal(oblano.UH_SDK_VARIANT, info.VariantName);
        Assert.Equal(oblano.UH_SDK_VERSION_MAJOR, (int)info.MajorVersion);
        Assert.Equal(oblano.UH_SDK_VERSION_MINOR, (int)info.MinorVersion);
        Assert.Equal(oblano.UH_SDK_VERSION_PATCH, (int)info.PatchVersion);
    }

    [Fact]
    public void VersionStringIsMadeOfTheParts()
    {
        // The short version string is exactly major.minor.patch, and the long form starts with it
        // and contains the platform name.
        string parts = $"{oblano.UH_SDK_VERSION_MAJOR}.{oblano.UH_SDK_VERSION_MINOR}.{oblano.UH_SDK_VERSION_PATCH}";
        Assert.Equal(parts, oblano.UH_SDK_VERSION);
        Assert.StartsWith(parts, oblano.UH_SDK_VERSION_LONG);
        Assert.Contains(oblano.UH_SDK_PLATFORM_NAME, oblano.UH_SDK_VERSION_LONG);
        // The integer version packs the parts in base 100: 2.3.4, for example, gives 2·10000 +
        // 3·100 + 4 = 20304.
        Assert.Equal(oblano.UH_SDK_VERSION_MAJOR * 10000 + oblano.UH_SDK_VERSION_MINOR * 100 + oblano.UH_SDK_VERSION_PATCH,
                     oblano.UH_SDK_VERSION_INT);
    }
}
