/*
 * Runs one end-to-end scenario. A storage site and three units are created, and each unit goes
 * through verify and store before being handed to the site. The A+ group's expiry times are
 * printed, then two units are queued on a transportation manager and dispatched. Each stage prints
 * its state, so the output can be checked by hand.
 */
using System;
using System.Numerics;
using Dafny;

// Collects three A+ units at different times, verifies them (one refused), stores them at a site,
// hands the two stored units to transport and dispatches them.
var site = new Storage();
site.__ctor(Sequence<char>.FromElements("Central".ToCharArray()), new BigInteger(10), new BigInteger(20));
var units = new Blood[3];
BigInteger[] collected = { new BigInteger(5000), new BigInteger(1000), new BigInteger(3000) };
for (int k = 0; k < units.Length; k++) {
  units[k] = new Blood();
  units[k].__ctor(collected[k]);
  // The accept flag is false only for k == 2, so the unit collected at 3000 is refused and, as the
  // tests show, becomes unsafe.
  units[k].verify__blood(new BigInteger(6000), k != 2, new Blood__types(new Blood__types_A()), true);
  // A unit that is already unsafe stays unsafe here, because later steps never lift that state.
  units[k].store__blood(new BigInteger(7000));
  site.storeBlood(units[k]);
  units[k].get__state(out blood__state state);
  // The printed name is the case class, such as blood__state_storage.
  Console.WriteLine($"unit {k} collected at {collected[k]}: {state._D.GetType().Name}");
}
Console.Write("A+ group in expiry order:");
// findIndex(A, positive) gives group 0. In the tests, expiry is collection time plus 604800, so
// 1000 gives 605800.
foreach (Blood b in site.bloodStorage.Select(site.findIndex(new Blood__types(new Blood__types_A()), true))) {
  Console.Write($" {b.getExpiryTime()}");
}
Console.WriteLine();

var manager = new transportationManager();
manager.Init(new BigInteger(1));
site.setTransportationManager(manager);
// The tests expect a destination of -1 to be recorded as 3 in the first free slot.
site.notifyTransport(units[0], new BigInteger(-1));
site.notifyTransport(units[1], new BigInteger(2));
PrintQueue("queued:");
// The tests show that dispatch empties every slot, setting toSend to null and toDest to zero.
manager.dispatchBlood();
PrintQueue("after dispatch:");

// Reads the manager's two parallel arrays slot by slot, and prints a null unit as free.
void PrintQueue(string label) {
  Console.Write(label);
  for (int k = 0; k < manager.toSend.Length; k++) {
    Console.Write(manager.toSend[k] == null ? " free" : $" {manager.toSend[k].getExpiryTime()}->{manager.toDest[k]}");
  }
  Console.WriteLine();
}
