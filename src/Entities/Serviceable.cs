/*
 * Publishes four read-only properties of the entity registered under the key
 * torneTec_EIF_Exporter_Serviceable. These are the tool RAM start and size and the subinterrupt
 * number and bits. Construction stores the base access and calls InitAccessors, which fetches each
 * kernel accessor by name and caches it. Each provider then wraps its cached accessor in a new
 * SimpleDecoratorDataAccessor marked ReadOnly. As a result, values reach an entity through the
 * generator's own accessors rather than through these wrappers.
 */
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Management;
using DataAccessor = TorneTec.Hbc.Data.Helpers.DataAccessor;
using Function = TorneTec.Hbc.Data.Helpers.Function;

namespace torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Entities
{
  [PropertySet("torneTec_EIF_Exporter_Serviceable")]
  public class Serviceable
  {
    /// <summary>
    /// Base access whose DataAspect resolves every property accessor cached below.
    /// </summary>
    private Access dataKernel = null;
    private Access dataManagement = null;

    // Accessors

    private IDataAccessor<ulong> datdsswm_toolram_0_start = null;
    private IDataAccessor<ulong> datdsswm_toolram_0_size = null;
    /// <summary>
    /// The two ushort accessors correspond to the UInt16 lookups in the generator, which writes
    /// defaults of 0x001F and 0x1 when no valid argument set is given.
    /// </summary>
    private IDataAccessor<ushort> datdsswm_subinterrupt_number = null;
    private IDataAccessor<ushort> datdsswm_subinterrupt_bits = null;

    /// <summary>
    /// The argument list is ignored; each call builds a new ReadOnly decorator over the cached
    /// accessor.
    /// </summary>
    [DataAccessorProvider]
    public IDataAccessor<ulong> dsswm_toolram_0_start(System.Collections.IList args)
    {
      DataAccessor.SimpleDecoratorDataAccessor<ulong> result = new DataAccessor.SimpleDecoratorDataAccessor<ulong>(datdsswm_toolram_0_start);

      result.SettableFunction = Function.SettableFunctions.ReadOnly;
      return result;
    }

    [DataAccessorProvider]
    public IDataAccessor<ulong> dsswm_toolram_0_size(System.Collections.IList args)
    {
      DataAccessor.SimpleDecoratorDataAccessor<ulong> result = new DataAccessor.SimpleDecoratorDataAccessor<ulong>(datdsswm_toolram_0_size);

      result.SettableFunction = Function.SettableFunctions.ReadOnly;
      return result;
    }

    /// <summary>
    /// The generator writes this value from a valid argument set; with no arguments it writes the
    /// default 0x001F.
    /// </summary>
    [DataAccessorProvider]
    public IDataAccessor<ushort> dsswm_subinterrupt_number(System.Collections.IList args)
    {
      DataAccessor.SimpleDecoratorDataAccessor<ushort> result = new DataAccessor.SimpleDecoratorDataAccessor<ushort>(datdsswm_subinterrupt_number);

      // ReadOnly applies to this decorator only; the generator's own accessor under the same name
      // still sets the value.
      result.SettableFunction = Function.SettableFunctions.ReadOnly;
      return result;
    }

    [DataAccessorProvider]
    public IDataAccessor<ushort> dsswm_subinterrupt_bits(System.Collections.IList args)
    {
      DataAccessor.SimpleDecoratorDataAccessor<ushort> result = new DataAccessor.SimpleDecoratorDataAccessor<ushort>(datdsswm_subinterrupt_bits);

      result.SettableFunction = Function.SettableFunctions.ReadOnly;
      return result;
    }

    private void InitAccessors()
    {
      // The string keys must match those used by the generator, or the two would address different
      // properties.
      datdsswm_toolram_0_start = dataKernel.DataAspect.GetDataAccessor<ulong>("dsswm_toolram_0_start");
      datdsswm_toolram_0_size = dataKernel.DataAspect.GetDataAccessor<ulong>("dsswm_toolram_0_size");
      datdsswm_subinterrupt_number = dataKernel.DataAspect.GetDataAccessor<ushort>("dsswm_subinterrupt_number");
      datdsswm_subinterrupt_bits = dataKernel.DataAspect.GetDataAccessor<ushort>("dsswm_subinterrupt_bits");
    }

    // Initialization

    public Serviceable(IInitializationInfo initInfo)
    {
      dataKernel = initInfo.BaseAccess;
      dataManagement = initInfo.Access;

      // Called last because the lookups need dataKernel to be assigned.
      InitAccessors();
    }

  }
}
