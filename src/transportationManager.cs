/*
 * Queues blood units for transport in ten slots made of two parallel arrays: toSend holds the unit
 * and toDest holds its recorded destination. A null unit with destination 0 marks a free slot.
 * Init must run before receive or dispatchBlood, since both arrays start null and Valid checks
 * exactly that. receive fills the first free slot, and dispatchBlood empties all of them.
 */
using System;
using System.Numerics;
namespace Dafny {
  public class transportationManager {
    public BigInteger[] destinations;
    public Blood[] toSend;
    public BigInteger[] toDest;
    public bool Valid() {
      return (((this).toDest) != (null)) && (((this).toSend) != (null));
    }
    public void Init(BigInteger src)
    {
      transportationManager _this = this;
    (_this).locale = src;
    (_this).toDest = new BigInteger[(int)((new BigInteger(10)))];
    (_this).toSend = new Blood[(int)((new BigInteger(10)))];
    }
    public void receive(Blood bld, BigInteger dst)
    {
      transportationManager _this = this;
      BigInteger nextDest = BigInteger.Zero;
      nextDest = (new BigInteger(0)) - (new BigInteger(1));
      // A destination of -1 is recorded as 3 and any other value as -1, so a filled slot never
      // holds 0 and is not mistaken for a free one.
      if ((dst).Equals((new BigInteger(0)) - (new BigInteger(1)))) {
        nextDest = new BigInteger(3);
      } else {
        nextDest = (new BigInteger(0)) - (new BigInteger(1));
      }
      BigInteger index1 = BigInteger.Zero;
      index1 = new BigInteger(0);
      BigInteger index2 = BigInteger.Zero;
      index2 = new BigInteger(0);
      // Stops at the first free slot; when none is free the unit is dropped without notice.
      while (((index1) < (new BigInteger(((_this).toSend).Length))) && ((index2) < (new BigInteger(((_this).toDest).Length)))) {
        if (((_this).toSend[(int)((index1))] == null) && (((_this).toDest[(int)((index2))]).Equals(new BigInteger(0)))) {
          (_this).toSend[(int)((index1))] = bld;
          {
            BigInteger _rhs0 = nextDest;
            int _index8 = (int)((index2));
            (_this.toDest)[(int)(_index8)] = _rhs0;
          }
          break;
        }
        index1 = (index1) + (new BigInteger(1));
        index2 = (index2) + (new BigInteger(1));
      }
    }
    public void dispatchBlood()
    {
      transportationManager _this = this;
      BigInteger index1 = BigInteger.Zero;
      index1 = new BigInteger(0);
      BigInteger index2 = BigInteger.Zero;
      index2 = new BigInteger(0);
      // Resets every slot to null and 0, making all ten free, so the next receive starts again at
      // slot 0.
      while (((index1) < (new BigInteger(((_this).toSend).Length))) && ((index2) < (new BigInteger(((_this).toDest).Length)))) {
        {
          int _index9 = (int)((index2));
          (_this.toDest)[(int)(_index9)] = new BigInteger(0);
        }
        (_this).toSend[(int)((index1))] = null;
        index1 = (index1) + (new BigInteger(1));
        index2 = (index2) + (new BigInteger(1));
      }
    }
    public BigInteger locale = BigInteger.Zero;
  }
} // end of namespace Dafny
