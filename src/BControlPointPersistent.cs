using System.Runtime.InteropServices;

namespace Oblano {

/// <summary>
/// One streaming control point in the native sample buffer; the native side lays it out the same.
/// modified is a 4-byte boolean.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct BControlPointPersistent {
  public float x;
  public float y;
  public float z;
  public float intensity;
  public int modified;
}

}
