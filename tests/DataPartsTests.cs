/*
 * Checks the library's data types without hardware: the alignment between tracking and device
 * frames, including saving and loading it, control points and their phase, the control point
 * collection, the string list and the transducer container. Alignment results are traced against
 * the fixed matrix from Turned. The matrices written into raw arrays are checked by multiplying
 * them together. The container tests show which calls copy elements and which hand back live ones,
 * and the last test expects null objects passed to constructors and methods to raise
 * ArgumentNullException.
 */
using System;
using System.IO;
using Oblano;
using Xunit;
using static ManagedTypesTests;

public class DataPartsTests
{
    // 90 degrees about z, then a shift of (1, 2, 3).
    static Alignment Turned() => new Alignment(0, -1, 0, 1, 1, 0, 0, 2, 0, 0, 1, 3);

    [Fact]
    public unsafe void AlignmentThroughASavedFileAndItsTransforms()
    {
        // One alignment writes the file, a second reads it, and the file is deleted before any
        // mapping is checked, so the checks pass only if the loaded matrix carries the saved
        // values.
        string path = Path.GetTempFileName();
        using (var turned = Turned()) Assert.True(turned.saveAlignment(path));
        using var alignment = new Alignment(path);
        File.Delete(path);

        // Tracking (1, 0, 0) rotates to (0, 1, 0) and then shifts by (1, 2, 3) to give (1, 3, 3).
        // A direction gets only the rotation, giving (0, 1, 0), and the reverse calls undo each
        // mapping.
        AssertVector(1, 3, 3, alignment.fromTrackingPositionToDevicePosition(new Vector3(1, 0, 0)));
        AssertVector(0, 1, 0, alignment.fromTrackingDirectionToDeviceDirection(new Vector3(1, 0, 0)));
        AssertVector(1, 0, 0, alignment.fromDevicePositionToTrackingPosition(new Vector3(1, 3, 3)));
        AssertVector(1, 0, 0, alignment.fromDeviceDirectionToTrackingDirection(new Vector3(0, 1, 0)));

        float[] forward = new float[16], backward = new float[16];
        double[] backwardDouble = new double[16];
        // The arrays are pinned with fixed so their addresses stay put while native code writes 16
        // values through the pointer wrappers.
        fixed (float* f = forward) alignment.fromTrackingToDeviceTransformToArray4x4(new SWIGTYPE_p_float((IntPtr)f, false));
        fixed (float* b = backward) alignment.fromDeviceToTrackingTransformToArray4x4(new SWIGTYPE_p_float((IntPtr)b, false));
        fixed (double* d = backwardDouble) alignment.fromDeviceToTrackingTransformToArray4x4(new SWIGTYPE_p_double((IntPtr)d, false));
        // The forward matrix holds the alignment's twelve values in row-major order, followed by
        // the bottom row 0 0 0 1.
        Assert.Equal(new float[] { 0, -1, 0, 1, 1, 0, 0, 2, 0, 0, 1, 3, 0, 0, 0, 1 }, forward);
        // Multiplying forward by backward must give the identity to five places, which shows the
        // device-to-tracking matrix is the inverse. The double overload must also match the float
        // one entry by entry.
        for (int row = 0; row < 4; ++row)
            for (int col = 0; col < 4; ++col)
            {
                double product = 0;
                for (int k = 0; k < 4; ++k) product += forward[row * 4 + k] * backward[k * 4 + col];
                Assert.Equal(row == col ? 1 : 0, product, 5);
                Assert.Equal(backward[row * 4 + col], backwardDouble[row * 4 + col], 5);
            }
    }

    [Fact]
    public void AlignmentRefusesWhatItCannotReadOrWrite()
    {
        // GetTempFileName creates the file, so the first two loads meet an existing file with bad
        // contents: eleven numbers, then twelve tokens ending in a non-number. The third load
        // meets a deleted file.
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "1 0 0 0 0 1 0 0 0 0 1");
        using var alignment = Turned();
        Assert.False(alignment.loadAlignment(path));
        File.WriteAllText(path, "1 0 0 0 0 1 0 0 0 0 1 x");
        Assert.False(alignment.loadAlignment(path));
        File.Delete(path);
        Assert.False(alignment.loadAlignment(path));
        // After three failed loads the alignment still maps as Turned does, so a failed load
        // leaves the current matrix in place.
        AssertVector(1, 3, 3, alignment.fromTrackingPositionToDevicePosition(new Vector3(1, 0, 0)));
        // Constructing from a missing file does not throw, and the result maps (1, 0, 0) to
        // itself.
        using var missing = new Alignment(path);
        AssertVector(1, 0, 0, missing.fromTrackingPositionToDevicePosition(new Vector3(1, 0, 0)));
        // The path names a deleted file, so the parent folders of the target do not exist, and
        // save returns false.
        Assert.False(alignment.saveAlignment(Path.Combine(path, "no-such-folder", "a.txt")));
    }

    [Fact]
    public void ControlPointStateAndAutoPhase()
    {
        using var point = new AmplitudeModulationControlPoint(new Vector3(0.1f, 0, 0.2f), 0.5f, 150f);
        // getPosition returns a separate vector, so writing its x leaves the point's stored
        // position unchanged.
        point.getPosition().x = 9;
        AssertVector(0.1f, 0, 0.2f, point.getPosition());
        Assert.Equal(0.5f, point.getIntensity());
        Assert.Equal(150f, point.getFrequency());
        // Without a phase argument the phase starts at zero.
        Assert.Equal(0f, point.getPhaseAngle());

        point.setPosition(new Vector3(0, 0, 0.1f));
        point.setIntensity(0.8f);
        point.setFrequency(100f);
        // The test expects 2π·40000·0.1/343, about 73.27, reduced modulo 2π to about 4.16. Here
        // 0.1 is the z just given to setPosition.
        point.autoPhaseAngle();
        double expected = 2 * Math.PI * 40000 * 0.1 / 343 % (2 * Math.PI);
        Assert.Equal(expected, point.getPhaseAngle(), 4);

        // The copy constructor carries over position, intensity, frequency and the computed phase.
        using var copy = new AmplitudeModulationControlPoint(point);
        AssertVector(0, 0, 0.1f, copy.getPosition());
        Assert.Equal((0.8f, 100f, point.getPhaseAngle()), (copy.getIntensity(), copy.getFrequency(), copy.getPhaseAngle()));
        // Leaving out the frequency gives a positive default, and a sixth argument sets the phase
        // directly.
        using var defaulted = new AmplitudeModulationControlPoint(0, 0, 0.1f, 1f);
        Assert.True(defaulted.getFrequency() > 0);
        using var phased = new AmplitudeModulationControlPoint(0, 0, 0.1f, 1f, 50f, 1.5f);
        Assert.Equal(1.5f, phased.getPhaseAngle());

        // A persistent point pairs an ID with a base point's position, intensity and phase.
        using var persistent = new ControlPointPersistentBase(7, new ControlPointBase(1, 2, 3, 0.5f, 0.25f));
        Assert.Equal(7u, persistent.getID());
        AssertVector(1, 2, 3, persistent.getPosition());
        Assert.Equal((0.5f, 0.25f), (persistent.getIntensity(), persistent.getPhaseAngle()));
    }

    [Fact]
    public void ControlPointCollectionHoldsCopies()
    {
        using var collection = new ControlPointCollection();
        // A new collection has no first element, so data returns null.
        Assert.Null(collection.data());
        using var point = new AmplitudeModulationControlPoint(0, 0, 0.1f, 1f, 100f);
        // add and set store copies, so changing point after the two adds alters neither stored
        // element. set(1, point) then copies the intensity 0.2 into slot 1 only, and data returns
        // slot 0.
        collection.add(point);
        collection.add(point);
        point.setIntensity(0.2f);
        collection.set(1, point);
        Assert.Equal(2u, collection.length());
        Assert.Equal(1f, collection.get(0).getIntensity());
        Assert.Equal(0.2f, collection.get(1).getIntensity());
        Assert.Equal(1f, collection.data().getIntensity());
        // remove(0) shifts the later element down to index 0.
        collection.remove(0);
        Assert.Equal(0.2f, collection.get(0).getIntensity());
        collection.clear();
        Assert.Equal(0u, collection.length());
    }

    [Fact]
    public void StringListEditing()
    {
        // The list builds up to z a b c r r, since InsertRange at 4 goes after c. RemoveAt(0) and
        // then RemoveRange(3, 2) leave a b c, so GetRange(1, 2) is b c.
        var list = new StringList();
        list.Add("a");
        list.AddRange(new StringList(new[] { "b", "c" }));
        list.Insert(0, "z");
        list.InsertRange(4, StringList.Repeat("r", 2));
        Assert.Equal(new[] { "z", "a", "b", "c", "r", "r" }, list);
        list.RemoveAt(0);
        list.RemoveRange(3, 2);
        Assert.Equal(new[] { "b", "c" }, list.GetRange(1, 2));
        // SetRange(1) overwrites b c with x y, giving a x y. Reverse gives y x a and Reverse(0, 2)
        // gives x y a. Index 2 then becomes b and x is appended, giving x y b x.
        list.SetRange(1, new StringList(new[] { "x", "y" }));
        list.Reverse();
        list.Reverse(0, 2);
        list[2] = "b";
        list.Add("x");
        Assert.Equal(new[] { "x", "y", "b", "x" }, list);
        Assert.Equal((true, 0, 3, -1), (list.Contains("y"), list.IndexOf("x"), list.LastIndexOf("x"), list.IndexOf("q")));
        // Remove drops only the first x and returns true; it returns false for an absent item.
        // CopyTo at index 1 leaves slot 0 of the array null, giving null y b x.
        Assert.True(list.Remove("x"));
        Assert.False(list.Remove("q"));
        list.Capacity = 10;
        Assert.True(list.Capacity >= 10);
        var array = new string[4];
        list.CopyTo(array, 1);
        Assert.Equal(new[] { null, "y", "b", "x" }, array);
        list.Clear();
        Assert.Empty(list);
    }

    [Fact]
    public void StringListErrors()
    {
        var list = new StringList(new[] { "a", "b", "c" });
        // An index equal to Count, or a negative one, is out of range for both get and set, but
        // Insert accepts Count itself, as the last line shows. A capacity below Count is out of
        // range. Ranges whose start and count are each non-negative but run past the end raise
        // ArgumentException instead.
        Assert.Throws<ArgumentOutOfRangeException>(() => list[3]);
        Assert.Throws<ArgumentOutOfRangeException>(() => list[-1] = "x");
        Assert.Throws<ArgumentOutOfRangeException>(() => list.Insert(4, "x"));
        Assert.Throws<ArgumentOutOfRangeException>(() => list.RemoveAt(3));
        Assert.Throws<ArgumentOutOfRangeException>(() => list.GetRange(0, -1));
        Assert.Throws<ArgumentOutOfRangeException>(() => new StringList(-1));
        Assert.Throws<ArgumentOutOfRangeException>(() => StringList.Repeat("a", -1));
        Assert.Throws<ArgumentOutOfRangeException>(() => list.Capacity = 2);
        Assert.Throws<ArgumentException>(() => list.GetRange(2, 2));
        Assert.Throws<ArgumentException>(() => list.RemoveRange(1, 3));
        Assert.Throws<ArgumentException>(() => list.Reverse(3, 1));
        Assert.Throws<ArgumentException>(() => list.SetRange(2, new StringList(new[] { "x", "y" })));
        Assert.Throws<ArgumentNullException>(() => list.AddRange(null));
        Assert.Throws<ArgumentNullException>(() => list.InsertRange(0, null));
        Assert.Throws<ArgumentNullException>(() => new StringList((StringList)null));
        list.Insert(3, "d");
        Assert.Equal(new[] { "a", "b", "c", "d" }, list);
    }

    [Fact]
    public void TransducerContainerEditing()
    {
        using var plain = new Transducer();
        // A default transducer has zero position and zero up-vector x, an up-vector z of 1 and a
        // multiplier of 1, and it counts as enabled.
        Assert.Equal((0f, 0f, 1f, 1f), (plain.x_position, plain.x_upvector, plain.z_upvector, plain.multiplier));
        Assert.True(plain.isEnabled());
        // The seventh argument sets the multiplier. A multiplier of zero makes isEnabled false,
        // and setting 0.5 enables the transducer again.
        using var off = new Transducer(1, 2, 3, 0, 1, 0, 0);
        Assert.Equal((1f, 2f, 3f, 1f), (off.x_position, off.y_position, off.z_position, off.y_upvector));
        Assert.False(off.isEnabled());
        off.multiplier = 0.5f;
        Assert.True(off.isEnabled());

        // at and data return live elements, so writes through them change the container. The copy
        // constructor makes separate storage, so writing into copy leaves container alone.
        using var container = new TransducerContainer(3, off);
        container.at(1).x_position = 9;
        container.data().x_position = 5;
        Assert.Equal((5f, 9f), (container.at(0).x_position, container.at(1).x_position));
        using var copy = new TransducerContainer(container);
        copy.at(1).x_position = 7;
        Assert.Equal(9f, container.at(1).x_position);

        // Starting from x positions [5, 9, 1], insert(1, 2, plain) gives [5, 0, 0, 9, 1]. Position
        // 6 is past the size of 5 and is refused, while position 5 appends, giving 6 elements.
        // erase(5, 2) would run past the end and is refused, and erase(0, 2) leaves four elements,
        // starting with a plain one.
        Assert.True(container.insert(1, 2, plain));
        Assert.False(container.insert(6, 1, plain));
        Assert.True(container.insert(5, 1, plain));
        Assert.Equal(6u, container.size());
        Assert.Equal((5f, 0f, 0f, 9f), (container.at(0).x_position, container.at(1).x_position, container.at(2).x_position, container.at(3).x_position));
        Assert.False(container.erase(5, 2));
        Assert.True(container.erase(0, 2));
        Assert.Equal(4u, container.size());
        Assert.Equal(0f, container.at(0).x_position);
        // An empty container's data is null.
        Assert.Null(new TransducerContainer().data());
    }

    [Fact]
    public void NullObjectsRaiseArgumentNull()
    {
        Assert.Throws<ArgumentNullException>(() => new Alignment((Alignment)null));
        Assert.Throws<ArgumentNullException>(() => new AmplitudeModulationControlPoint((AmplitudeModulationControlPoint)null));
        Assert.Throws<ArgumentNullException>(() => new TransducerContainer((TransducerContainer)null));
        Assert.Throws<ArgumentNullException>(() => new ControlPointCollection().add(null));
        Assert.Throws<ArgumentNullException>(() => new NVector3(1, 0, 0).cross(null));
        Assert.Throws<ArgumentNullException>(() => new NVector3(1, 0, 0).dot(null));
        Assert.Throws<ArgumentNullException>(() => new ControlPointCollection().set(0, null));
    }
}
