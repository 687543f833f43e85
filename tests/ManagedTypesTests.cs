/*
 * Checks the arithmetic of the managed Vector3 and the conversion of time values whose fractional
 * part counts fractions of a second across the 32-bit range. AssertVector is shared with the other
 * test classes and compares each component to five places.
 */
using System;
using Oblano;
using Xunit;

public class ManagedTypesTests
{
    [Fact]
    public void Vector3OperatorsAndProducts()
    {
        var a = new Vector3(1, 2, 3);
        var b = new Vector3(4, -5, 6);
        AssertVector(5, -3, 9, a + b);
        AssertVector(-3, 7, -3, a - b);
        AssertVector(2, 4, 6, a * 2);
        AssertVector(2, 4, 6, 2 * a);
        AssertVector(0.5f, 1, 1.5f, a / 2);
        AssertVector(-1, -2, -3, -a);
        AssertVector(1, 2, 3, a);
        AssertVector(0, 0, 1, new Vector3(1, 0, 0).cross(new Vector3(0, 1, 0)));
        // The cross product is (2·6 − 3·(−5), 3·4 − 1·6, 1·(−5) − 2·4) = (27, 6, −13), and the dot
        // product is 4 − 10 + 18 = 12.
        AssertVector(27, 6, -13, a.cross(b));
        Assert.Equal(12, a.dot(b));
        Assert.Equal(5, new Vector3(3, 4, 0).length, 5);
        AssertVector(0.6f, 0.8f, 0, new Vector3(3, 4, 0).normalize());
        // Normalizing the zero vector gives zero rather than NaN, while dividing by zero throws.
        AssertVector(0, 0, 0, new Vector3(0, 0, 0).normalize());
        Assert.Throws<DivideByZeroException>(() => a / 0);
    }

    [Fact]
    public void TimeValuesCountFractionsOfASecond()
    {
        // 2147483648 is 2^31, half of the 32-bit range, so it adds 0.5 seconds. 1073741824 is
        // 2^30, which adds a quarter of a second.
        Assert.Equal(3.5, new TimePoint(3, 2147483648).seconds(), 6);
        Assert.Equal(TimeSpan.FromSeconds(1.25), new Duration(1, 1073741824).ToTimeSpan());
    }

    internal static void AssertVector(float x, float y, float z, Vector3 v)
    {
        Assert.Equal(x, v.x, 5);
        Assert.Equal(y, v.y, 5);
        Assert.Equal(z, v.z, 5);
    }
}
