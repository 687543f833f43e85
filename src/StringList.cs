/*
 * Presents a native list of strings as a managed IList<String>. Elements, size and capacity all
 * live in native memory, and every member reaches them through oblanoPINVOKE. Most index, range
 * and search members check for a pending native exception after the call and rethrow it as a
 * managed exception. Enumeration uses the nested StringListEnumerator, which records the count
 * when created and stops or throws once the count changes. The ownership flag decides whether
 * Dispose and the finalizer delete the native list. Every public constructor creates an owned
 * list, and GetRange and Repeat wrap the lists they return as owned.
 */
namespace Oblano {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;


public class StringList : IDisposable, System.Collections.IEnumerable, IList<String>, ICollection<String>, IEnumerable<String> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the native delete, so a second Dispose cannot delete the same list again.
  /// </summary>
  protected bool swigCMemOwn;

  internal StringList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Starts from an empty owned list and appends items one at a time. The foreach casts each
  /// element to String, so an element of any other type throws InvalidCastException.
  /// </summary>
  public StringList(ICollection c) : this() {
    if (c == null) throw new ArgumentNullException("c");
    foreach (String element in c) {
      this.Add(element);
    }
  }

  public StringList() : this(oblanoPINVOKE.new_StringList__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the other list on the native side; a null argument becomes a zero handle.
  /// </summary>
  public StringList(StringList other) : this(oblanoPINVOKE.new_StringList__SWIG_1(StringList.getCPtr(other)), true) {
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  public StringList(int capacity) : this(oblanoPINVOKE.new_StringList__SWIG_2(capacity), true) {
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Null maps to a zero handle for native calls.
  /// </summary>
  internal static HandleRef getCPtr(StringList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringList() {
    Dispose();
  }

  public virtual void Dispose() {
    // Once the handle is zero, further calls only suppress finalization.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oblanoPINVOKE.delete_StringList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    public String this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    public int Capacity {
      get {
        return (int)capacity();
      } 
      // Capacity can only be raised to at least the current size. The int value is compared
      // against the unsigned size after both widen to long, so any negative value also throws.
      // Example: with Count 3, setting 2 throws and setting 10 reserves 10.
      set {
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    public int Count {
      get {
        // The native size is unsigned and is cast to int here.
        return (int)size();
      } 
    }

    public bool IsSynchronized {
      get {
        return false;
      } 
    }


    public void CopyTo(String[] array)
    {
      // Both short overloads copy the whole list starting at element 0.
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(String[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All arguments are checked before anything is written, so a throwing call leaves the array
    /// unchanged.
    /// </summary>
    public void CopyTo(int index, String[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new ArgumentException("Multi dimensional array.", "array");
      // Example: with Count 5, index 3 and count 3 fail because 3+3 exceeds 5.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Elements are fetched one by one through getitemcopy, each one a separate native call.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    System.Collections.Generic.IEnumerator<String> System.Collections.Generic.IEnumerable<String>.GetEnumerator() {
      return new StringListEnumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new StringListEnumerator(this);
    }

    /// <summary>
    /// The public overload returns the concrete enumerator type; the two interface versions create
    /// the same kind of enumerator.
    /// </summary>
    public StringListEnumerator GetEnumerator() {
      return new StringListEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class StringListEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<String>, IDisposable {
      private StringList collectionRef;
      /// <summary>
      /// -1 means MoveNext has not yet succeeded.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Cleared whenever MoveNext returns false, and Current treats null as a sign the collection
      /// changed.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count recorded at construction; MoveNext stops once the live count differs from it.
      /// </summary>
      private int currentSize;

      public StringListEnumerator(StringList collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public String Current {
        get {
          // Checks run in order: not started, past the recorded size, then a cleared current
          // value.
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // After any MoveNext that returned false, a read of Current ends here.
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (String)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Advances only while another element exists and the count still matches the recorded one.
        // Example: recorded 3 and at index 2, 3 < 3 is false and enumeration ends. If an Add made
        // the count 4, size differs and enumeration stops without throwing.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Reads through the indexer, so each step is a native call.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        // Index and current value are cleared before the size check, so even a throwing Reset
        // leaves the enumerator rewound.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Touches only the enumerator's own state and leaves the list alone.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }





  public void Clear() {
    // Clear, like the parameterless Reverse, has no pending-exception check after the native call.
    oblanoPINVOKE.StringList_Clear(swigCPtr);
  }

  public void Add(string x) {
    oblanoPINVOKE.StringList_Add(swigCPtr, x);
    // Any exception the native Add records is rethrown here.
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = oblanoPINVOKE.StringList_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = oblanoPINVOKE.StringList_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    oblanoPINVOKE.StringList_reserve(swigCPtr, n);
  }

  /// <summary>
  /// CopyTo reads through getitemcopy, while the indexer and enumerator use getitem; both rethrow a
  /// pending native exception.
  /// </summary>
  private String getitemcopy(int index) {
    String ret = oblanoPINVOKE.StringList_getitemcopy(swigCPtr, index);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private String getitem(int index) {
    String ret = oblanoPINVOKE.StringList_getitem(swigCPtr, index);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, String val) {
    oblanoPINVOKE.StringList_setitem(swigCPtr, index, val);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(StringList values) {
    oblanoPINVOKE.StringList_AddRange(swigCPtr, StringList.getCPtr(values));
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  public StringList GetRange(int index, int count) {
    IntPtr cPtr = oblanoPINVOKE.StringList_GetRange(swigCPtr, index, count);
    // A zero pointer gives null rather than an empty list. The pending-exception check runs after
    // the wrapper is built.
    StringList ret = (cPtr == IntPtr.Zero) ? null : new StringList(cPtr, true);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, string x) {
    oblanoPINVOKE.StringList_Insert(swigCPtr, index, x);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, StringList values) {
    oblanoPINVOKE.StringList_InsertRange(swigCPtr, index, StringList.getCPtr(values));
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    oblanoPINVOKE.StringList_RemoveAt(swigCPtr, index);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    oblanoPINVOKE.StringList_RemoveRange(swigCPtr, index, count);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  public static StringList Repeat(string value, int count) {
    // Static, so no instance handle is passed; the value and count go straight to the native call.
    IntPtr cPtr = oblanoPINVOKE.StringList_Repeat(value, count);
    StringList ret = (cPtr == IntPtr.Zero) ? null : new StringList(cPtr, true);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    oblanoPINVOKE.StringList_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    // Unlike the parameterless overload, the ranged Reverse checks for a pending native exception.
    oblanoPINVOKE.StringList_Reverse__SWIG_1(swigCPtr, index, count);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, StringList values) {
    // Overwrites elements from index onward with those of values; a null values list is passed as
    // a zero handle.
    oblanoPINVOKE.StringList_SetRange(swigCPtr, index, StringList.getCPtr(values));
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(string value) {
    // The search and remove members return the native result directly after rethrowing any pending
    // exception.
    bool ret = oblanoPINVOKE.StringList_Contains(swigCPtr, value);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(string value) {
    int ret = oblanoPINVOKE.StringList_IndexOf(swigCPtr, value);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(string value) {
    int ret = oblanoPINVOKE.StringList_LastIndexOf(swigCPtr, value);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(string value) {
    bool ret = oblanoPINVOKE.StringList_Remove(swigCPtr, value);
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
