/*
 * Runs the time-point streaming emitter on an array and checks what its emission callback sees.
 * Recorder builds a callback that, on the first sample of each interval, records the state of
 * control point 0 and then moves it to x = intervals recorded + 1. Each interval should therefore
 * start where the previous one left the point. Units turns time values into one count so the
 * sample spacing can be checked against the sample rate, and the last test builds an
 * OutputInterval by hand over a pinned buffer to show how a change is carried to later samples.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Oblano;
using Xunit;

[Collection("Arrays")]
public class StreamingTests
{
    // What one callback saw: its time points, the deadline, the state the interval started from.
    record Interval(List<ulong> Times, ulong Deadline, int Points, float StartX, bool StartModified, object User);

    /// <summary>
    /// Seconds are scaled by uint.MaxValue and the fraction is added. For example, sec 2 with
    /// fractional 5 gives 2·4294967295 + 5 = 8589934595.
    /// </summary>
    static ulong Units(TimeBase time) => (ulong)time.sec * uint.MaxValue + time.fractional;
    /// <summary>
    /// Reads x directly through the native pointer the control point carries, so it is valid only
    /// while that memory is alive.
    /// </summary>
    static unsafe float X(TimePointStreamingControlPoint point) => point.point->x;

    /// <summary>
    /// Polls every 5 ms for up to five seconds, then checks the condition once more so a change in
    /// the last wait is not missed.
    /// </summary>
    static bool WaitFor(Func<bool> condition)
    {
        var clock = Stopwatch.StartNew();
        while (!condition() && clock.ElapsedMilliseconds < 5000) Thread.Sleep(5);
        return condition();
    }

    // Moves control point 0 to x = the number of intervals seen, at the interval's first sample.
    static TimePointStreamingEmitter.EmissionCallback Recorder(List<Interval> seen) => (emitter, interval, deadline, user) =>
    {
        var times = new List<ulong>();
        float startX = 0;
        bool startModified = false;
        int points = 0;
        foreach (TimePointOnOutputInterval sample in interval)
        {
            // Only the first sample reads and moves point 0; later samples only add their time.
            if (times.Count == 0)
            {
                startX = X(sample.persistentControlPoint(0));
                startModified = sample.persistentControlPoint(0).isModified;
                points = sample.count();
                sample.persistentControlPoint(0).setPosition(new Vector3(seen.Count + 1, 0, 0.2f));
                sample.persistentControlPoint(0).setIntensity(1);
            }
            times.Add(Units(sample));
        }
        // The callback can run on another thread than the test, so appends take the lock, and
        // Count takes it for reads.
        lock (seen) seen.Add(new Interval(times, Units(deadline), points, startX, startModified, user));
    };

    static int Count(List<Interval> seen) { lock (seen) return seen.Count; }

    [Fact]
    public void ACallbackMovesAPointIntervalByInterval()
    {
        var seen = new List<Interval>();
        var user = new object();
        using var emitter = new TimePointStreamingEmitter();
        // The setter returns the count applied, 2 here.
        Assert.Equal(2u, emitter.setMaximumControlPointCount(2));
        Assert.True(emitter.setEmissionCallback(Recorder(seen), user));
        Assert.True(emitter.start());
        Assert.True(WaitFor(() => Count(seen) >= 4));
        // After stop no further interval may be recorded: the count is taken now and checked again
        // 50 ms later.
        Assert.True(emitter.stop());
        int stopped = Count(seen);
        Thread.Sleep(50);
        Assert.Equal(stopped, Count(seen));

        // One sample step in these units is uint.MaxValue divided by the sample rate. For example,
        // at 40000 samples per second it is 107374.
        ulong step = uint.MaxValue / emitter.getSampleRate();
        for (int i = 0; i < seen.Count; ++i)
        {
            Interval interval = seen[i];
            Assert.Same(user, interval.User);
            Assert.Equal(2, interval.Points);
            // Each interval must begin unmodified with x equal to its index, because the previous
            // callback moved the point there. The first sample lies one step after the deadline,
            // samples are one step apart, and each interval continues one step after the previous
            // interval's last sample.
            Assert.False(interval.StartModified);
            Assert.Equal((float)i, interval.StartX);
            Assert.Equal(interval.Deadline + step, interval.Times[0]);
            for (int s = 1; s < interval.Times.Count; ++s) Assert.Equal(step, interval.Times[s] - interval.Times[s - 1]);
            if (i > 0) Assert.Equal(seen[i - 1].Times.Last() + step, interval.Times[0]);
        }
    }

    [Fact]
    public void StartNeedsACallbackAndAnArray()
    {
        using var emitter = new TimePointStreamingEmitter();
        // Without a callback, start fails and suspendCallback returns false. With a callback but
        // no connected array, start still fails.
        Assert.False(emitter.start());
        Assert.False(emitter.suspendCallback());
        using var unconnected = new TimePointStreamingEmitter("no-such-array");
        Assert.True(unconnected.setEmissionCallback((e, i, d, u) => { }, null));
        Assert.False(unconnected.start());
    }

    [Fact]
    public void SuspendedCallbacksAreNotCalledAndTheStateStays()
    {
        var seen = new List<Interval>();
        using var emitter = new TimePointStreamingEmitter();
        emitter.setEmissionCallback(Recorder(seen), null);
        Assert.True(emitter.start());
        Assert.True(WaitFor(() => Count(seen) >= 2));
        Assert.True(emitter.suspendCallback());
        Assert.True(emitter.isCallbackSuspended());
        // Waits 30 ms so a callback already running can finish before the count is taken, then
        // expects no new interval for 100 ms.
        Thread.Sleep(30);
        int suspended = Count(seen);
        Thread.Sleep(100);
        Assert.Equal(suspended, Count(seen));
        Assert.True(emitter.resumeCallback());
        Assert.False(emitter.isCallbackSuspended());
        Assert.True(WaitFor(() => Count(seen) > suspended));
        emitter.stop();
        // The first interval after resuming starts at x = suspended, where the last recorded
        // callback left the point. The suspension skipped calls without moving it.
        Assert.Equal((float)suspended, seen[suspended].StartX);
    }

    [Fact]
    public void TheControlPointCountIsHeldToTheLimit()
    {
        using var emitter = new TimePointStreamingEmitter();
        // The default maximum count is 1, and a request above the limit is held to the limit.
        Assert.Equal(1u, emitter.getMaximumControlPointCount());
        uint limit = emitter.getMaximumControlPointLimit();
        Assert.Equal(limit, emitter.setMaximumControlPointCount(limit + 5));
        Assert.Equal(limit, emitter.getMaximumControlPointCount());
    }

    [Fact]
    public unsafe void AModifiedPointIsCarriedToTheLaterSamples()
    {
        // Four persistent samples share one pinned buffer, and each streaming control point points
        // at its own slot.
        var buffer = new BControlPointPersistent[4];
        fixed (BControlPointPersistent* samples = buffer)
        {
            var points = new List<TimePointOnOutputInterval>();
            for (uint s = 0; s < 4; ++s)
                points.Add(new TimePointOnOutputInterval(0, s, new List<TimePointStreamingControlPoint> { new TimePointStreamingControlPoint(samples + s) }));
            // Sample 1 is changed before iteration and sample 2 during it, since ++seen reaches 3
            // at index 2. Sample 3 ends with position (1, 2, 3), intensity 0.5 and the modified
            // flag, so iteration carries each change forward. Sample 0, which comes before any
            // change, stays unmodified.
            points[1].persistentControlPoint(0).setPosition(new Vector3(1, 2, 3));
            int seen = 0;
            foreach (TimePointOnOutputInterval sample in new OutputInterval(points))
                if (++seen == 3) sample.persistentControlPoint(0).setIntensity(0.5f);
        }
        Assert.Equal(0, buffer[0].modified);
        Assert.Equal((1f, 2f, 3f, 0f, 1), (buffer[1].x, buffer[1].y, buffer[1].z, buffer[1].intensity, buffer[1].modified));
        Assert.Equal((1f, 2f, 3f, 0.5f, 1), (buffer[3].x, buffer[3].y, buffer[3].z, buffer[3].intensity, buffer[3].modified));
    }
}
