/*
 * Walks a sequence of time points whose control points refer directly to native memory, and
 * carries edits forward from each time point to the next. OutputInterval enumerates its
 * TimePointOnOutputInterval items lazily. Before yielding each item after the first, it copies
 * every control point the previous item has flagged as modified onto the same index in the current
 * item. Setting a position or intensity on a TimePointStreamingControlPoint writes the native
 * struct and sets that flag. An edit made while handling one item therefore reaches the following
 * items as enumeration advances.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Oblano
{
   public class OutputInterval : IEnumerable<TimePointOnOutputInterval>
   {
      /// <summary>
      /// Stores the caller's list reference, so enumeration changes the control points the caller
      /// holds.
      /// </summary>
      internal List<TimePointOnOutputInterval> tpoints;

      internal OutputInterval(List<TimePointOnOutputInterval> points)
      {
         tpoints = points;
      }

      public IEnumerator<TimePointOnOutputInterval> GetEnumerator()
      {
         {
            // Connect end of previous with start of next.
            int count = tpoints.Count;
            if (count > 0)
            {
               yield return tpoints[0];
            }
            // Copying happens only when item i is requested, so edits the caller made to item i-1
            // in its loop body are already in place. Example: set the intensity of point 0 on the
            // first item; that point, flag included, is copied over point 0 of the second item,
            // and from there onto the third.
            for (int i = 1; i < count; ++i)
            {
              for (int c=0; c < tpoints[i].count(); ++c) {
                if (tpoints[i-1].persistentControlPoint(c).isModified) {
                  tpoints[i].persistentControlPoint(c).copyFrom(tpoints[i-1].persistentControlPoint(c));
                }
              }
              
               yield return tpoints[i];
            }
         }
      } 
      
      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
         return this.GetEnumerator();
      }
   }
   
   public class TimePointOnOutputInterval : TimePoint
   {
      internal List<TimePointStreamingControlPoint> points;

      public TimePointOnOutputInterval(Int64 s, UInt32 frac, 
                                       List<TimePointStreamingControlPoint> list) : base(s, frac)
      {
         points = list;
      }

      public TimePointStreamingControlPoint persistentControlPoint(int idx)
      {
         // An out-of-range index returns null instead of throwing.
         if (idx < 0 || idx >= count())
            return null;

         return points[idx];
      }
      
      public int count()
      {
         return points.Count;
      }
   }

   public class TimePointStreamingControlPoint
   {
     /// <summary>
     /// Raw pointer into native storage; every read and write goes straight to it.
     /// </summary>
     unsafe internal BControlPointPersistent *point;
     unsafe internal TimePointStreamingControlPoint(BControlPointPersistent *p)
      {
         point = p;
      }

     unsafe public bool isModified
     {
        // Any nonzero value counts as modified.
        get { return point->modified != 0; }
     }

     /// <summary>
     /// Copies the whole point, its modified flag included.
     /// </summary>
     unsafe public void copyFrom(TimePointStreamingControlPoint other)
     {
        *point = *other.point;
     }

     /// <summary>
     /// Each setter marks the point modified, so that OutputInterval carries it forward.
     /// </summary>
     unsafe public void setPosition(Vector3 position)
     {
        point->x = position.x;
        point->y = position.y;
        point->z = position.z;
        point->modified = 1;
     }

     unsafe public void setIntensity(float intensity)
     {
        point->intensity = intensity;
        point->modified = 1;
     }
   }

}
