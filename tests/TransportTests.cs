/*
 * Checks how the transportation manager queues and dispatches units. receive fills the first free
 * slot with the unit and a mapped destination. Units beyond the ten slots are dropped.
 * dispatchBlood clears every slot, and Storage.notifyTransport forwards a unit to the manager set
 * on the site.
 */
using System.Numerics;
using Dafny;
using Xunit;

public class TransportTests {
  static transportationManager Manager() {
    var m = new transportationManager();
    m.Init(new BigInteger(1));
    return m;
  }

  static Blood Unit() {
    var b = new Blood();
    b.__ctor(new BigInteger(1000));
    return b;
  }

  [Fact]
  public void ReceiveTakesFirstFreeSlotAndMapsDestination() {
    var m = Manager();
    Assert.True(m.Valid());
    Blood first = Unit(), second = Unit();
    // The assertions pin the mapping: -1 is recorded as 3, and 5 is recorded as -1.
    m.receive(first, new BigInteger(-1));
    m.receive(second, new BigInteger(5));
    Assert.Same(first, m.toSend[0]);
    Assert.Equal(new BigInteger(3), m.toDest[0]);
    Assert.Same(second, m.toSend[1]);
    Assert.Equal(new BigInteger(-1), m.toDest[1]);
    // Slots that have not been used keep null and zero.
    Assert.Null(m.toSend[2]);
    Assert.Equal(BigInteger.Zero, m.toDest[2]);
  }

  [Fact]
  public void EleventhUnitIsDropped_DispatchFreesEverySlot() {
    var m = Manager();
    for (int k = 0; k < 10; k++) {
      // Ten receives fill every slot.
      m.receive(Unit(), new BigInteger(-1));
    }
    var eleventh = Unit();
    // A full queue drops the eleventh unit without throwing.
    m.receive(eleventh, new BigInteger(-1));
    Assert.All(m.toSend, b => Assert.NotNull(b));
    Assert.DoesNotContain(eleventh, m.toSend);
    m.dispatchBlood();
    Assert.All(m.toSend, b => Assert.Null(b));
    Assert.All(m.toDest, d => Assert.Equal(BigInteger.Zero, d));
  }

  [Fact]
  public void NotifyTransportQueuesUnitOnSiteManager() {
    var site = new Storage();
    site.__ctor(Sequence<char>.Empty, new BigInteger(0), new BigInteger(0));
    var m = Manager();
    site.setTransportationManager(m);
    var b = Unit();
    // The destination goes through the same mapping as a direct receive call.
    site.notifyTransport(b, new BigInteger(-1));
    Assert.Same(b, m.toSend[0]);
    Assert.Equal(new BigInteger(3), m.toDest[0]);
  }
}
