/*
 * Publishes six properties of the entity registered under the key
 * torneTec_EIF_Exporter_File_A2L_JTAG_OCDS_BYPASS as data accessors. The constructor takes the
 * base access from the initialization info and calls InitAccessors. InitAccessors looks up each
 * property by name in the kernel's DataAspect and caches the result in a field. Each
 * [DataAccessorProvider] method wraps its cached accessor in a new SimpleDecoratorDataAccessor and
 * marks it as changeable or not. Five are Writable and WatchpointTriggerAddr is ReadOnly. The
 * providers only read the cached fields, so they rely on the constructor having run first.
 */
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Management;
using DataAccessor = TorneTec.Hbc.Data.Helpers.DataAccessor;
using Function = TorneTec.Hbc.Data.Helpers.Function;

namespace torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Entities
{
  [PropertySet("torneTec_EIF_Exporter_File_A2L_JTAG_OCDS_BYPASS")]
  public class ExporterA2L_JTAG_OCDS_BYPASS
  {

    /// <summary>
    /// Base access from the initialization info; InitAccessors reads it for every property lookup,
    /// so it must be set before InitAccessors runs.
    /// </summary>
    private Access dataKernel = null;
    private Access dataManagement = null;

    // Accessors

    private IDataAccessor<uint> datJTAGClockDivider = null;
    /// <summary>
    /// Like the field above, each of these stays null until InitAccessors assigns it, and the
    /// matching provider wraps whatever the field holds at call time.
    /// </summary>
    private IDataAccessor<bool> datEnabledGatedClock = null;
    private IDataAccessor<bool> datEnabledMaxBusPriority = null;
    private IDataAccessor<uint> datInitDelay = null;
    private IDataAccessor<uint> datInterruptPin = null;
    private IDataAccessor<ulong> datWatchpointTriggerAddr = null;

    /// <summary>
    /// The args list is not read. Every call returns a fresh decorator around the same cached
    /// kernel accessor, so callers share one underlying property.
    /// </summary>
    [DataAccessorProvider]
    public IDataAccessor<uint> JTAGClockDivider(System.Collections.IList args)
    {
      DataAccessor.SimpleDecoratorDataAccessor<uint> result = new DataAccessor.SimpleDecoratorDataAccessor<uint>(datJTAGClockDivider);

      result.SettableFunction = Function.SettableFunctions.Writable;
      return result;
    }

    [DataAccessorProvider]
    public IDataAccessor<bool> EnabledGatedClock(System.Collections.IList args)
    {
      DataAccessor.SimpleDecoratorDataAccessor<bool> result = new DataAccessor.SimpleDecoratorDataAccessor<bool>(datEnabledGatedClock);

      result.SettableFunction = Function.SettableFunctions.Writable;
      return result;
    }

    [DataAccessorProvider]
    public IDataAccessor<bool> EnabledMaxBusPriority(System.Collections.IList args)
    {
      DataAccessor.SimpleDecoratorDataAccessor<bool> result = new DataAccessor.SimpleDecoratorDataAccessor<bool>(datEnabledMaxBusPriority);

      result.SettableFunction = Function.SettableFunctions.Writable;
      return result;
    }

    [DataAccessorProvider]
    public IDataAccessor<uint> InitDelay(System.Collections.IList args)
    {
      DataAccessor.SimpleDecoratorDataAccessor<uint> result = new DataAccessor.SimpleDecoratorDataAccessor<uint>(datInitDelay);

      result.SettableFunction = Function.SettableFunctions.Writable;
      return result;
    }

    [DataAccessorProvider]
    public IDataAccessor<uint> InterruptPin(System.Collections.IList args)
    {
      DataAccessor.SimpleDecoratorDataAccessor<uint> result = new DataAccessor.SimpleDecoratorDataAccessor<uint>(datInterruptPin);

      result.SettableFunction = Function.SettableFunctions.Writable;
      return result;
    }

    [DataAccessorProvider]
    public IDataAccessor<ulong> WatchpointTriggerAddr(System.Collections.IList args)
    {
      DataAccessor.SimpleDecoratorDataAccessor<ulong> result = new DataAccessor.SimpleDecoratorDataAccessor<ulong>(datWatchpointTriggerAddr);

      // This is the only ReadOnly provider in this class. The generator looks up an accessor with
      // the same name and sets this value directly from a full argument set.
      result.SettableFunction = Function.SettableFunctions.ReadOnly;
      return result;
    }

    private void InitAccessors()
    {
      // These names and types must match the generator's lookups. For example, uint here and
      // UInt32 there are the same CLR type.
      datJTAGClockDivider = dataKernel.DataAspect.GetDataAccessor<uint>("JTAGClockDivider");
      datEnabledGatedClock = dataKernel.DataAspect.GetDataAccessor<bool>("EnabledGatedClock");
      datEnabledMaxBusPriority = dataKernel.DataAspect.GetDataAccessor<bool>("EnabledMaxBusPriority");
      datInitDelay = dataKernel.DataAspect.GetDataAccessor<uint>("InitDelay");
      datInterruptPin = dataKernel.DataAspect.GetDataAccessor<uint>("InterruptPin");
      datWatchpointTriggerAddr = dataKernel.DataAspect.GetDataAccessor<ulong>("WatchpointTriggerAddr");
    }

    // Initialization

    public ExporterA2L_JTAG_OCDS_BYPASS(IInitializationInfo initInfo)
    {
      dataKernel = initInfo.BaseAccess;
      dataManagement = initInfo.Access;

      // Runs last because it reads dataKernel; calling it before the assignment above would
      // dereference null.
      InitAccessors();
    }

  }
}
