/*
 * Exercises the library object and the amplitude-modulation emitter against hardware expected to
 * expose exactly two arrays. The tests list and query devices, check how an emitter claims and
 * releases an array, and check the bounds that updates, sample rates and extended options are held
 * to. Emitters are disposed within each test, so every claim ends with its test. The class joins
 * the "Arrays" collection so that it never drives the arrays at the same time as the streaming
 * tests.
 */
using System;
using System.IO;
using System.Linq;
using Oblano;
using Xunit;

// Tests that claim arrays share this collection, so that they never run in parallel.
[CollectionDefinition("Arrays")]
public class ArraysCollection { }

[Collection("Arrays")]
public class AmplitudeModulationTests
{
    [Fact]
    public void ListAndQueryTheArrays()
    {
        using var library = new OblanoLibrary();
        string[] identifiers = library.getDeviceIdentifiers();
        DeviceInfo[] infos = library.getDeviceInfos();
        // Forces a collection and a finalizer pass before the arrays are checked, so the returned
        // identifiers and infos are shown to stay valid after any finalizers of temporaries have
        // run.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // Two distinct identifiers are expected, and getDeviceInfos must list them in the same
        // order as getDeviceIdentifiers.
        Assert.Equal(2, identifiers.Distinct().Count());
        Assert.Equal(identifiers, infos.Select(info => info.getDeviceIdentifier()));
        foreach (string identifier in identifiers)
        {
            // A fresh library with no emitters open sees every listed array connected but none
            // claimed.
            Assert.True(library.isDeviceConnected(identifier));
            Assert.False(library.isDeviceClaimed(identifier));
            Assert.Equal(identifier, library.getDeviceInfoByIdentifier(identifier).getDeviceIdentifier());
        }
        // An unknown identifier reports not connected, and getDeviceInfoByIdentifier returns null
        // for it rather than throwing.
        Assert.False(library.isDeviceConnected("no-such-array"));
        Assert.Null(library.getDeviceInfoByIdentifier("no-such-array"));

        library.setProcessPriorityManagementAllowed(false);
        library.setThreadPriorityManagementAllowed(true);
        // The copy starts with the original's flags (false, true). Changing the copy's thread flag
        // afterwards leaves the original unchanged, so the two objects hold separate state.
        using var copy = new OblanoLibrary(library);
        copy.setThreadPriorityManagementAllowed(false);
        Assert.Equal((false, true), (library.isProcessPriorityManagementAllowed(), library.isThreadPriorityManagementAllowed()));
        Assert.Equal((false, false), (copy.isProcessPriorityManagementAllowed(), copy.isThreadPriorityManagementAllowed()));
        Assert.Throws<ArgumentNullException>(() => new OblanoLibrary(null));

        Assert.Same(library.getLoggingInterface(), library.getLoggingInterface());
        // Reloading succeeds with no argument and with an existing folder, and returns false for a
        // folder that does not exist.
        Assert.True(library.reloadHardwareConfigurations());
        Assert.True(library.reloadHardwareConfigurations(Path.GetTempPath()));
        Assert.False(library.reloadHardwareConfigurations(Path.Combine(Path.GetTempPath(), "no-such-folder")));
    }

    [Fact]
    public void AnEmittersLifeOnAnArray()
    {
        using var library = new OblanoLibrary();
        // A default emitter is expected to claim the first listed identifier. The library reports
        // that array as claimed until Dispose releases it.
        string first = library.getDeviceIdentifiers()[0];
        var emitter = new AmplitudeModulationEmitter();
        Assert.True(emitter.isConnected());
        Assert.Equal(first, emitter.getDeviceInfo().getDeviceIdentifier());
        Assert.True(library.isDeviceClaimed(first));
        Assert.True(emitter.arrayWidth() > 0 && emitter.arrayDepth() > 0);
        Assert.True(emitter.interactionSpaceHeight() > 0);
        Assert.NotNull(emitter.getStateEmitter());

        // The first point passes a frequency of 200 and the second leaves frequency to the
        // default. An empty array is also accepted as an update.
        var points = new[] { new AmplitudeModulationControlPoint(0, 0, 0.2f, 1f, 200f), new AmplitudeModulationControlPoint(0.02f, 0, 0.2f, 0.5f) };
        Assert.True(emitter.update(points));
        Assert.True(emitter.update(new AmplitudeModulationControlPoint[0]));
        Assert.True(emitter.stop());
        // Disposed by hand rather than with using, so that the release of the claim can be checked
        // right afterwards.
        emitter.Dispose();
        Assert.False(library.isDeviceClaimed(first));
    }

    [Fact]
    public void ClaimsAndSizesFollowTheArrays()
    {
        using var library = new OblanoLibrary();
        string[] identifiers = library.getDeviceIdentifiers();
        // An emitter for an unknown identifier still constructs without throwing. It reports not
        // connected, an empty identifier, zero sizes and a zero limit, and both update and stop
        // return false.
        using var unknown = new AmplitudeModulationEmitter("no-such-array");
        Assert.False(unknown.isConnected());
        Assert.Equal("", unknown.getDeviceInfo().getDeviceIdentifier());
        Assert.Equal((0f, 0f, 0f, 0u), (unknown.arrayWidth(), unknown.interactionSpaceWidth(), unknown.interactionSpaceDepth(), unknown.getMaximumControlPointLimit()));
        Assert.False(unknown.update(new AmplitudeModulationControlPoint[0]));
        Assert.False(unknown.stop());

        using var second = new AmplitudeModulationEmitter(identifiers[1]);
        // This emitter asks for the array that second already holds, so it stays unconnected.
        // Calling initialize then connects it to the other array, identifiers[0], whose width
        // differs.
        using var taken = new AmplitudeModulationEmitter(identifiers[1]);
        Assert.False(taken.isConnected());
        taken.initialize();
        Assert.Equal(identifiers[0], taken.getDeviceInfo().getDeviceIdentifier());
        Assert.NotEqual(second.arrayWidth(), taken.arrayWidth());
        // With both arrays now claimed, a default emitter finds no free array.
        using var none = new AmplitudeModulationEmitter();
        Assert.False(none.isConnected());
    }

    [Fact]
    public void UpdatesRatesAndOptionsKeepTheirBounds()
    {
        using var emitter = new AmplitudeModulationEmitter();
        uint limit = emitter.getMaximumControlPointLimit();
        var point = new AmplitudeModulationControlPoint(0, 0, 0.2f, 1f);
        // One point over getMaximumControlPointLimit makes update return false, while exactly the
        // limit is accepted. A null element throws ArgumentNullException.
        Assert.False(emitter.update(Enumerable.Repeat(point, (int)limit + 1)));
        Assert.True(emitter.update(Enumerable.Repeat(point, (int)limit)));
        Assert.Throws<ArgumentNullException>(() => emitter.update(new AmplitudeModulationControlPoint[] { null }));

        uint rate = emitter.getSampleRate();
        uint rateLimit = emitter.getSampleRateLimit();
        // A rate above getSampleRateLimit is held to the limit, and the setter returns the rate
        // actually applied. A rate of 1000 is within range and comes back unchanged.
        Assert.Equal(rateLimit, emitter.setSampleRate(rateLimit + 1000));
        Assert.Equal(rateLimit, emitter.getSampleRate());
        Assert.Equal(1000u, emitter.setSampleRate(1000));

        // An option that was never set reads as null. Calling reset restores the sample rate read
        // at the start and drops the option set here.
        Assert.Null(emitter.getExtendedOption("never-set"));
        Assert.True(emitter.setExtendedOption("gain", "high"));
        Assert.Equal("high", emitter.getExtendedOption("gain"));
        Assert.True(emitter.reset());
        Assert.Equal(rate, emitter.getSampleRate());
        Assert.Null(emitter.getExtendedOption("gain"));
    }
}
