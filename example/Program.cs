/*
 * Runs three steps in order, each in its own using block so that its native object is released
 * before the next step begins: list the array identifiers, send two amplitude-modulation points
 * once, then stream for about a second. The streaming step shares intervals, samples and start
 * between Main and a callback that the native output thread runs. Main reads those values only
 * after stop.
 */
using System;
using System.Threading;
using Oblano;

// The library's example: the version, the arrays, two amplitude-modulation control points, then a
// second of time-point streaming that moves one point round a circle.
public static class Program
{
    public static int Main()
    {
        Console.WriteLine($"Oblano SDK {oblano.UH_SDK_VERSION_LONG}, built {oblano.UH_SDK_BUILD_DATE}");

        using (var library = new OblanoLibrary())
        {
            foreach (string identifier in library.getDeviceIdentifiers())
                Console.WriteLine($"Array: {identifier}");
        }

        using (var emitter = new AmplitudeModulationEmitter())
        {
            var points = new[] {
                new AmplitudeModulationControlPoint(new Vector3(-0.02f, 0, 0.2f), 1.0f, 200f),
                new AmplitudeModulationControlPoint(new Vector3(0.02f, 0, 0.2f), 0.8f, 150f),
            };
            bool sent = emitter.update(points);
            Console.WriteLine($"Amplitude modulation on {emitter.getDeviceInfo().getDeviceIdentifier()}: " +
                              (sent ? "sent 2 control points" : "not sent"));
            emitter.stop();
        }

        int intervals = 0, samples = 0;
        // NaN marks that no sample has been seen yet; the first sample's time becomes the zero of
        // the circle.
        double start = double.NaN;
        using (var emitter = new TimePointStreamingEmitter())
        {
            emitter.setEmissionCallback((streaming, interval, deadline, user) =>
            {
                foreach (TimePointOnOutputInterval sample in interval)
                {
                    if (double.IsNaN(start)) start = sample.seconds();
                    // 0.02 m round the centre, 0.2 m above the array, 50 times a second.
                    double angle = 2 * Math.PI * 50 * (sample.seconds() - start);
                    // A sample 0.005 s after start gives angle 2π·50·0.005 = π/2, so the point
                    // sits near (0, 0.02, 0.2).
                    sample.persistentControlPoint(0).setPosition(new Vector3(0.02f * (float)Math.Cos(angle), 0.02f * (float)Math.Sin(angle), 0.2f));
                    sample.persistentControlPoint(0).setIntensity(1.0f);
                    ++samples;
                }
                ++intervals;
            }, null);
            // On failure Main returns 1; the using block still disposes the emitter.
            if (!emitter.start())
            {
                Console.WriteLine("Time-point streaming could not start");
                return 1;
            }
            Thread.Sleep(1000);
            emitter.stop();
            Console.WriteLine($"Time-point streaming on {emitter.getDeviceInfo().getDeviceIdentifier()} at {emitter.getSampleRate()} Hz: " +
                              $"{intervals} intervals, {samples} samples filled");
        }
        return 0;
    }
}
