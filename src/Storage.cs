/*
 * Holds a storage site's name, coordinates and blood inventory, which is kept as eight arrays, one
 * per blood type and rhesus combination. storeBlood picks the bucket with findIndex, appends the
 * unit to a copy of that bucket and sorts the copy with insertionSort, which reorders the units in
 * step with their expiry times. notifyTransport forwards a unit and a destination to the
 * transportation manager set by setTransportationManager.
 */
using System;
using System.Numerics;
namespace Dafny {
  public class Storage {
    public void __ctor(Dafny.Sequence<char> n, BigInteger x, BigInteger y)
    {
      Storage _this = this;
    (_this).name = n;
    (_this).Xcoordinate = x;
    (_this).Ycoordinate = y;
    // The bucket order here must match findIndex: 0 and 1 are A with and without rhesus, 2 and 3
    // are B, 4 and 5 are AB, and 6 and 7 are O.
    Blood[] _AEmptyRhBlood__storage__Init_q0 = new Blood[(int)(new BigInteger(0))];
    Blood[] _AEmptyBlood__storage__Init_q0 = new Blood[(int)(new BigInteger(0))];
    Blood[] _BEmptyRhBlood__storage__Init_q0 = new Blood[(int)(new BigInteger(0))];
    Blood[] _BEmptyBlood__storage__Init_q0 = new Blood[(int)(new BigInteger(0))];
    Blood[] _ABRhEmptyBlood__storage__Init_q0 = new Blood[(int)(new BigInteger(0))];
    Blood[] _ABEmptyBlood__storage__Init_q0 = new Blood[(int)(new BigInteger(0))];
    Blood[] _ORhEmptyBlood__storage__Init_q0 = new Blood[(int)(new BigInteger(0))];
    Blood[] _OEmptyBlood__storage__Init_q0 = new Blood[(int)(new BigInteger(0))];
    {
    (_this).bloodStorage = Dafny.Sequence<Blood[]>.FromElements(_AEmptyRhBlood__storage__Init_q0, _AEmptyBlood__storage__Init_q0, _BEmptyRhBlood__storage__Init_q0, _BEmptyBlood__storage__Init_q0, _ABRhEmptyBlood__storage__Init_q0, _ABEmptyBlood__storage__Init_q0, _ORhEmptyBlood__storage__Init_q0, _OEmptyBlood__storage__Init_q0);
    }
    (_this).transManager = null;
    }
    public void setTransportationManager(transportationManager manager)
    {
      Storage _this = this;
    (_this).transManager = manager;
    }
    public void storeBlood(Blood b)
    {
      Storage _this = this;
      BigInteger index0 = BigInteger.Zero;
      // The bucket follows the unit's current blood__type and rhesus fields, which verify__blood
      // sets.
      index0 = (_this).findIndex(b.blood__type, b.rhesus);
      BigInteger length = BigInteger.Zero;
      length = new BigInteger((((_this).bloodStorage).Select(index0)).Length);
      Blood[] storeList = null;
      // Bucket arrays are not resized in place. A new array one slot longer is filled with the old
      // contents, and the new unit goes in the last slot.
      storeList = new Blood[(int)((length) + (new BigInteger(1)))];
      BigInteger i = BigInteger.Zero;
      i = new BigInteger(0);
      while ((i) < (length)) {
        {
          {
            int _index10 = (int)((i));
            (storeList)[(int)(_index10)] = ((_this).bloodStorage).Select(index0)[(int)((i))];
          }
        }
        i = (i) + (new BigInteger(1));
      }
      {
        int _index11 = (int)(((new BigInteger((storeList).Length)) - (new BigInteger(1))));
        (storeList)[(int)(_index11)] = b;
      }
      BigInteger[] timeStorage = null;
      // Builds a parallel array of expiry times so insertionSort can order storeList by them. For
      // example, existing expiries 100 and 300 plus a new unit at 200 sort to 100, 200, 300, with
      // the new unit in the middle.
      timeStorage = new BigInteger[(int)(new BigInteger((storeList).Length))];
      i = new BigInteger(0);
      while ((i) < (new BigInteger((storeList).Length))) {
        {
          int _index12 = (int)((i));
          (timeStorage)[(int)(_index12)] = (storeList)[(int)((i))].getExpiryTime();
        }
        i = (i) + (new BigInteger(1));
      }
      // insertionSort swaps only on strictly greater times, so a new unit with the same expiry as
      // existing ones stays after them. Update then replaces the bucket in the sequence with the
      // sorted array.
      @_module.__default.insertionSort(timeStorage, storeList);
    (_this).bloodStorage = ((_this).bloodStorage).Update(index0, storeList);
    }
    /// <summary>
    /// transManager starts null in __ctor, so setTransportationManager must run before this call.
    /// </summary>
    public void notifyTransport(Blood b, BigInteger dest)
    {
      Storage _this = this;
      ((_this).transManager).receive(b, dest);
    }
    public Dafny.Sequence<char> name = Dafny.Sequence<char>.Empty;
    public BigInteger Xcoordinate = BigInteger.Zero;
    public BigInteger Ycoordinate = BigInteger.Zero;
    public transportationManager transManager = null;
    public Dafny.Sequence<Blood[]> bloodStorage = Dafny.Sequence<Blood[]>.Empty;
    public BigInteger findIndex(Blood__types t, bool rh)
    {
      if ((t).Equals((new Blood__types((new Blood__types_A()))))) {
        if ((rh) == (true)) {
          return new BigInteger(0);
        } else {
          return new BigInteger(1);
        }
      } else if ((t).Equals((new Blood__types((new Blood__types_B()))))) {
        if ((rh) == (true)) {
          return new BigInteger(2);
        } else {
          return new BigInteger(3);
        }
      } else if ((t).Equals((new Blood__types((new Blood__types_AB()))))) {
        if ((rh) == (true)) {
          return new BigInteger(4);
        } else {
          return new BigInteger(5);
        }
      } else if ((t).Equals((new Blood__types((new Blood__types_O()))))) {
        if ((rh) == (true)) {
          return new BigInteger(6);
        } else {
          return new BigInteger(7);
        }
      }
      // Reached only when t equals none of the four tested values; such units share bucket 7 with
      // O without rhesus.
      return new BigInteger(7);
    }
  }
} // end of namespace Dafny
namespace @_module {
  using System.Numerics;
  public class __default {
    /// <summary>
    /// Sorts toSort ascending in place and applies every swap to toMatch at the same positions, so
    /// the pairs stay aligned. toMatch must be at least as long as toSort.
    /// </summary>
    public static void insertionSort(BigInteger[] toSort, Dafny.Blood[] toMatch)
    {
      // Arrays of length 0 or 1 are already sorted.
      if ((new BigInteger((toSort).Length)) < (new BigInteger(2))) {
        return;
      }
      BigInteger i = BigInteger.Zero;
      i = new BigInteger(1);
      while ((i) < (new BigInteger((toSort).Length))) {
        BigInteger j = BigInteger.Zero;
        j = i;
        // Moves element j left while its predecessor is strictly larger. Trace for 3, 1, 2: i=1
        // swaps to 1, 3, 2; i=2 swaps to 1, 2, 3 and stops at j=1, since 1 > 2 is false.
        while (((j) >= (new BigInteger(1))) && (((toSort)[(int)((j) - (new BigInteger(1)))]) > ((toSort)[(int)(j)]))) {
          BigInteger temp0 = BigInteger.Zero;
          temp0 = (toSort)[(int)((j) - (new BigInteger(1)))];
          {
            BigInteger _rhs1 = (toSort)[(int)(j)];
            int _index13 = (int)((j) - (new BigInteger(1)));
            (toSort)[(int)(_index13)] = _rhs1;
          }
          {
            int _index14 = (int)(j);
            (toSort)[(int)(_index14)] = temp0;
          }
          Dafny.Blood temp1 = null;
          temp1 = (toMatch)[(int)((j) - (new BigInteger(1)))];
          {
            Dafny.Blood _rhs2 = (toMatch)[(int)(j)];
            int _index15 = (int)((j) - (new BigInteger(1)));
            (toMatch)[(int)(_index15)] = _rhs2;
          }
          {
            int _index16 = (int)(j);
            (toMatch)[(int)(_index16)] = temp1;
          }
          j = (j) - (new BigInteger(1));
        }
        i = (i) + (new BigInteger(1));
      }
    }
  } // end of class __default
} // end of namespace _module
