/*
 * Wraps a native list of Subtitle objects behind a list-like managed API. Every member forwards to
 * an NeVLCPINVOKE call on the held handle, then rethrows any exception the native side left
 * pending. Ownership of native memory follows swigCMemOwn, so Dispose or the finalizer deletes
 * only lists this wrapper created or received as owned. Reads either borrow an element (the
 * indexer and enumeration) or take an owned copy (CopyTo). The nested enumerator records Count
 * when it is created and stops as soon as the size changes under it.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class SubtitleList : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<Subtitle>
 {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each native call; a zero handle
  /// marks a disposed list.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native list; it is cleared before deletion so a
  /// second Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal SubtitleList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls accept a null list: null maps to a zero handle, as the copy constructor and
  /// the range methods rely on.
  /// </summary>
  internal static HandleRef getCPtr(SubtitleList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, which also suppresses further finalization.
  /// </summary>
  ~SubtitleList() {
    Dispose();
  }

  /// <summary>
  /// Locks so Dispose and the finalizer cannot delete at once; a borrowed list only drops its
  /// handle without deleting.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_SubtitleList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
    
    /// <summary>
    /// Starts from an empty native list and adds each element in order; an element that is not a
    /// Subtitle throws InvalidCastException from the foreach cast.
    /// </summary>
    public SubtitleList (System.Collections.ICollection c) : this() {
      if (c == null)
        throw new System.ArgumentNullException("c");
      foreach (Subtitle element in c) {
        this.Add(element);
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

    /// <summary>
    /// The getter wraps the element with ownership false, so disposing the returned Subtitle never
    /// deletes it; the setter passes the value's handle to native setitem.
    /// </summary>
    public Subtitle this[int index]  {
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
      // size() is uint, so the comparison runs in long and negative values are rejected too; e.g.
      // with Count 5, setting 3 or -1 throws, while 10 reserves room for 10.
      set {
        if (value < size())
    throw new System.ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    /// <summary>
    /// The native size is uint and is cast to int here.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      } 
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(Subtitle[] array) 
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(Subtitle[] array, int arrayIndex) 
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All arguments are validated before anything is written, so a failing call leaves the array
    /// untouched; e.g. Count 4, index 2, count 3 gives 5 &gt; 4 and throws. Each element written is
    /// an owned wrapper from getitemcopy, not a borrowed one.
    /// </summary>
    public void CopyTo(int index, Subtitle[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new System.ArgumentNullException("array");
      if (index < 0)
        throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new System.ArgumentException("Multi dimensional array.", "array");
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new System.ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }
    /// <summary>
    /// Both interface enumerators and the public one use SubtitleListEnumerator; foreach binds to
    /// the public overload.
    /// </summary>
    System.Collections.Generic.IEnumerator<Subtitle> System.Collections.Generic.IEnumerable<Subtitle>.GetEnumerator() {
      return new SubtitleListEnumerator(this);
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new SubtitleListEnumerator(this);
    }

    public SubtitleListEnumerator GetEnumerator() {
      return new SubtitleListEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class SubtitleListEnumerator : System.Collections.IEnumerator, 
        System.Collections.Generic.IEnumerator<Subtitle>
    {
      private SubtitleList collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count captured at construction; any later size change ends enumeration in MoveNext and
      /// makes Reset throw.
      /// </summary>
      private int currentSize;

      public SubtitleListEnumerator(SubtitleList collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public Subtitle Current {
        // Throws before the first successful MoveNext and after any MoveNext that returned false,
        // since that call clears currentObject.
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new System.InvalidOperationException("Collection modified.");
          return (Subtitle)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Reads Count fresh on each step and advances only while the next index is in range and the
      /// size still matches the recorded one; otherwise it clears currentObject. Elements come
      /// through the indexer, so they are borrowed wrappers.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Position is cleared before the size check, so even when it throws the enumerator is back
      /// before the first element.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only resets position; the list itself is not disposed.
      /// </summary>
      public void Dispose() {
          currentIndex = -1;
          currentObject = null;
      }
    }


    /// <summary>
    /// Every forwarder below follows this pattern: call native, then throw any exception SWIG
    /// recorded as pending during the call.
    /// </summary>
    private uint size() {
      uint ret = NeVLCPINVOKE.SubtitleList_size(swigCPtr);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = NeVLCPINVOKE.SubtitleList_capacity(swigCPtr);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void reserve(uint n) {
      NeVLCPINVOKE.SubtitleList_reserve(swigCPtr, n);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// All public constructors create an owned native list; the SubtitleList overload passes
    /// other's handle, or a zero handle when other is null.
    /// </summary>
    public SubtitleList() : this(NeVLCPINVOKE.new_SubtitleList__SWIG_0(), true) {
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    public SubtitleList(SubtitleList other) : this(NeVLCPINVOKE.new_SubtitleList__SWIG_1(SubtitleList.getCPtr(other)), true) {
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    public SubtitleList(int capacity) : this(NeVLCPINVOKE.new_SubtitleList__SWIG_2(capacity), true) {
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Owned wrapper: disposing or finalizing it deletes this native element.
    /// </summary>
    private Subtitle getitemcopy(int index) {
      Subtitle ret = new Subtitle(NeVLCPINVOKE.SubtitleList_getitemcopy(swigCPtr, index), true);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private Subtitle getitem(int index) {
      Subtitle ret = new Subtitle(NeVLCPINVOKE.SubtitleList_getitem(swigCPtr, index), false);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, Subtitle val) {
      NeVLCPINVOKE.SubtitleList_setitem(swigCPtr, index, Subtitle.getCPtr(val));
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(SubtitleList values) {
      NeVLCPINVOKE.SubtitleList_AddRange(swigCPtr, SubtitleList.getCPtr(values));
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A zero pointer from native yields null; otherwise the new list is owned. The
    /// pending-exception check runs after wrapping, so when it throws, the owned wrapper is left
    /// for the finalizer.
    /// </summary>
    public SubtitleList GetRange(int index, int count) {
      IntPtr cPtr = NeVLCPINVOKE.SubtitleList_GetRange(swigCPtr, index, count);
      SubtitleList ret = (cPtr == IntPtr.Zero) ? null : new SubtitleList(cPtr, true);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, Subtitle x) {
      NeVLCPINVOKE.SubtitleList_Insert(swigCPtr, index, Subtitle.getCPtr(x));
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, SubtitleList values) {
      NeVLCPINVOKE.SubtitleList_InsertRange(swigCPtr, index, SubtitleList.getCPtr(values));
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      NeVLCPINVOKE.SubtitleList_RemoveAt(swigCPtr, index);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      NeVLCPINVOKE.SubtitleList_RemoveRange(swigCPtr, index, count);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Same null and ownership handling as GetRange; a null value passes a zero handle.
    /// </summary>
    public static SubtitleList Repeat(Subtitle value, int count) {
      IntPtr cPtr = NeVLCPINVOKE.SubtitleList_Repeat(Subtitle.getCPtr(value), count);
      SubtitleList ret = (cPtr == IntPtr.Zero) ? null : new SubtitleList(cPtr, true);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      NeVLCPINVOKE.SubtitleList_Reverse__SWIG_0(swigCPtr);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
      NeVLCPINVOKE.SubtitleList_Reverse__SWIG_1(swigCPtr, index, count);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, SubtitleList values) {
      NeVLCPINVOKE.SubtitleList_SetRange(swigCPtr, index, SubtitleList.getCPtr(values));
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      NeVLCPINVOKE.SubtitleList_Clear(swigCPtr);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Add(Subtitle x) {
      NeVLCPINVOKE.SubtitleList_Add(swigCPtr, Subtitle.getCPtr(x));
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    }

}

}
