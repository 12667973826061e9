/*
 * Publishes the target processor ID and name of the entity keyed torneTec_EIF_Exporter_Targetable.
 * It follows the same construct-then-InitAccessors pattern as the other entity classes. Here the
 * ID is exposed ReadOnly and the name Writable.
 */
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Management;
using Hbc = TorneTec.Hbc;

namespace torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Entities
{
  [PropertySet("torneTec_EIF_Exporter_Targetable")]
  public class Targetable
  {
    private Access dataKernel = null;
    private Access dataManagement = null;

    // Accessors

    private IDataAccessor<string> datTargetProcessorID = null;
    private IDataAccessor<string> datTargetProcessorName = null;

    [DataAccessorProvider]
    public IDataAccessor<string> TargetProcessorID(System.Collections.IList args)
    {
      // Spells out the helper types through the Hbc alias instead of the DataAccessor and Function
      // aliases the other entity files use; the types are the same.
      Hbc.Data.Helpers.DataAccessor.SimpleDecoratorDataAccessor<string> result = new Hbc.Data.Helpers.DataAccessor.SimpleDecoratorDataAccessor<string>(datTargetProcessorID);

      result.SettableFunction = Hbc.Data.Helpers.Function.SettableFunctions.ReadOnly;
      return result;
    }

    [DataAccessorProvider]
    public IDataAccessor<string> TargetProcessorName(System.Collections.IList args)
    {
      Hbc.Data.Helpers.DataAccessor.SimpleDecoratorDataAccessor<string> result = new Hbc.Data.Helpers.DataAccessor.SimpleDecoratorDataAccessor<string>(datTargetProcessorName);

      // Unlike the ID, the name is Writable through this decorator.
      result.SettableFunction = Hbc.Data.Helpers.Function.SettableFunctions.Writable;
      return result;
    }

    private void InitAccessors()
    {
      // The names match the generator's string accessors, whose values default to "" there.
      datTargetProcessorID = dataKernel.DataAspect.GetDataAccessor<string>("TargetProcessorID");
      datTargetProcessorName = dataKernel.DataAspect.GetDataAccessor<string>("TargetProcessorName");
    }

    // Initialization

    public Targetable(IInitializationInfo initInfo)
    {
      dataKernel = initInfo.BaseAccess;
      dataManagement = initInfo.Access;

      InitAccessors();
    }

  }
}
