/*
 * Managed three-float vector with component-wise arithmetic, cross and dot products, length and
 * normalization, all computed in C# without native calls. Operators return new instances and never
 * modify their operands.
 */
using System;

namespace Oblano
{
   public class Vector3
   {
      public Vector3(float px, float py, float pz)
      {
         x = px;
         y = py;
         z = pz;
      }

      public static Vector3 operator +(Vector3 lhs, Vector3 rhs)
      {
         return new Vector3(lhs.x + rhs.x,
                            lhs.y + rhs.y,
                            lhs.z + rhs.z);
      }

      public static Vector3 operator -(Vector3 lhs, Vector3 rhs)
      {
         return new Vector3(lhs.x - rhs.x,
                            lhs.y - rhs.y,
                            lhs.z - rhs.z);
      }

      public static Vector3 operator *(Vector3 lhs, float rhs)
      {
         return new Vector3(lhs.x * rhs,
                            lhs.y * rhs,
                            lhs.z * rhs);
      }

      public static Vector3 operator *(float lhs, Vector3 rhs)
      {
         // Scalar-first multiplication reuses the vector-first operator.
         return rhs * lhs;
      }

      public static Vector3 operator /(Vector3 lhs, float rhs)
      {
         // Only an exact zero divisor throws; a tiny nonzero divisor can still overflow a
         // component to infinity.
         if (rhs == 0.0f) { throw new DivideByZeroException(); }
         return new Vector3(lhs.x / rhs,
                            lhs.y / rhs,
                            lhs.z / rhs);
      }

      public static Vector3 operator -(Vector3 lhs)
      {
         return new Vector3(-lhs.x, -lhs.y, -lhs.z);
      }

      public Vector3 cross(Vector3 rhs)
      {
         // Example: (1,0,0) crossed with (0,1,0) gives (0,0,1).
         return new Vector3(y * rhs.z - z * rhs.y,
                            z * rhs.x - x * rhs.z,
                            x * rhs.y - y * rhs.x);
      }

      public float dot(Vector3 rhs)
      {
         return x * rhs.x + y * rhs.y + z * rhs.z;
      }
      
      public float length
      {
         get {
            return (float)Math.Sqrt(x*x + y*y + z*z);
         }
      }

      public Vector3 normalize()
      {
        // The squares are summed in float and the square root is taken in double. A zero length
        // returns (0,0,0) instead of dividing by zero. Example: (3,4,0) has length 5 and scale
        // 0.2, giving (0.6,0.8,0).
        double len = Math.Sqrt(x*x+y*y+z*z);
        if (len > 0) {
           double scale = 1.0/len;
          return this * (float)scale;
        }
        else {
          return new Vector3(0,0,0);
        }
      }


      public override string ToString()
      {
         return string.Format("[{0},{1},{2}]", x, y, z);
      }

      /// <summary>
      /// Public mutable fields; only the constructor and direct assignment change them.
      /// </summary>
      public float x;
      public float y;
      public float z;
   }
}
