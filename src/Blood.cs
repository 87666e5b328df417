/*
 * Models one blood unit as a state machine whose times are BigInteger values in the same units as
 * the constructor argument. After __ctor the unit is unverified and its expiry is fixed relative
 * to collection. verify__blood, store__blood, dispatch__blood and deliver__blood each move the
 * unit forward only while safe() holds; otherwise they force it to unsafe. Because safe() is false
 * for the unsafe state, unsafe is absorbing: once reached, every later transition call leaves the
 * unit there.
 */
using System;
using System.Numerics;
namespace Dafny {
  public class Blood {
    public bool rhesus;
    public bool Valid() {
      return (this).state.Equals((new blood__state((new blood__state_unsafe())))) || (this).state.Equals((new blood__state((new blood__state_unverified())))) || (this).state.Equals((new blood__state((new blood__state_verified())))) || (this).state.Equals((new blood__state((new blood__state_storage())))) || (this).state.Equals((new blood__state((new blood__state_dispatched())))) || (this).state.Equals((new blood__state((new blood__state_delivered()))));
    }
    public bool expired(BigInteger curr__time)
    {
      // The comparison is strict: with expiry__time 605800 the unit is still usable at 605800 and
      // counts as expired from 605801.
      return (curr__time) > ((this).expiry__time);
    }
    public bool safe(BigInteger curr__time)
    {
      // Lists the five non-unsafe states explicitly, so a unit is safe only when it has not been
      // rejected and has not passed its expiry time.
      return (((this).state.Equals((new blood__state((new blood__state_unverified())))) || (this).state.Equals((new blood__state((new blood__state_verified())))) || (this).state.Equals((new blood__state((new blood__state_storage())))) || (this).state.Equals((new blood__state((new blood__state_dispatched())))) || (this).state.Equals((new blood__state((new blood__state_delivered())))))) && (!((this).expired(curr__time)));
    }
    public BigInteger getExpiryTime()
    {
      return (this).expiry__time;
    }
    public void reject__blood()
    {
      Blood _this = this;
    (_this).state = (new blood__state((new blood__state_unsafe())));
    }
    public void get__blood__type(out Blood__types b__type, out bool rh)
    {
      b__type = default(Blood__types); rh = false;
      Blood _this = this;
      b__type = (_this).blood__type;
      rh = (_this).rhesus;
    }
    public void get__state(out blood__state bl__state)
    {
      bl__state = default(blood__state);
      Blood _this = this;
      bl__state = (_this).state;
    }
    public void __ctor(BigInteger secondsin)
    {
      Blood _this = this;
    (_this).collection__time = secondsin;
    (_this).expiry__time = (secondsin) + (new BigInteger(604800));
    (_this).state = (new blood__state((new blood__state_unverified())));
    }
    public void verify__blood(BigInteger curr__time, bool accepted, Blood__types determined__type, bool rhesus__in)
    {
      Blood _this = this;
      // Acceptance needs both a safe unit and accepted set to true, and either failing marks the
      // unit unsafe. The type and rhesus are assigned afterwards regardless of the outcome, so a
      // rejected unit still carries the determined type.
      if (((_this).safe(curr__time)) && ((accepted) != (false))) {
      (_this).state = (new blood__state((new blood__state_verified())));
      } else {
      (_this).state = (new blood__state((new blood__state_unsafe())));
      }
    (_this).blood__type = determined__type;
    (_this).rhesus = rhesus__in;
    }
    public void store__blood(BigInteger curr__time)
    {
      Blood _this = this;
      // Nothing beyond safe() is checked, so any non-unsafe, unexpired state can move to storage;
      // the same holds for dispatch and delivery below.
      if ((_this).safe(curr__time)) {
      (_this).state = (new blood__state((new blood__state_storage())));
      } else {
      (_this).state = (new blood__state((new blood__state_unsafe())));
      }
    }
    public void dispatch__blood(BigInteger curr__time)
    {
      Blood _this = this;
      if ((_this).safe(curr__time)) {
      (_this).state = (new blood__state((new blood__state_dispatched())));
      } else {
      (_this).state = (new blood__state((new blood__state_unsafe())));
      }
    }
    public void deliver__blood(BigInteger curr__time)
    {
      Blood _this = this;
      if ((_this).safe(curr__time)) {
      (_this).state = (new blood__state((new blood__state_delivered())));
      } else {
      (_this).state = (new blood__state((new blood__state_unsafe())));
      }
    }
    public void reject()
    {
      Blood _this = this;
    (_this).state = (new blood__state((new blood__state_unsafe())));
    }
    public blood__state state = default(blood__state);
    public BigInteger collection__time = BigInteger.Zero;
    public BigInteger expiry__time = BigInteger.Zero;
    public Blood__types blood__type = default(Blood__types);
  }
} // end of namespace Dafny
