/*
 * Builds entities for the key torneTec_EIF_Exporter_File_A2L_Characteristics, following the same
 * pattern as the JTAG generator but with only two properties, Enabled and SWModule. InitAccessors
 * caches both accessors and the underlying generator for the key. Generate1 checks args against a
 * two-type schema, creates an entity, and writes both values only when the schema matches.
 * GenerateMultiple1 calls Generate1 n times with the same args.
 */
using System;
using System.Collections.Generic;
using TorneTec.Hbc.Data.Management;
using TorneTec.Hbc.Data.Helpers.Generator;
using TorneTec.Hbc.Data;
using torneTec.EIF.Tools;
using System.Collections;

namespace torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Generators
{
  /// <summary>
  /// This key is also used by the GetGenerator lookup and ToString below.
  /// </summary>
  [Generator("torneTec_EIF_Exporter_File_A2L_Characteristics")]
  public class ExporterA2LCharacteristicsGenerator : GeneratorBase<IObjectBase>
  {
    private Access dataKernel;

    // Accessors
    private IDataAccessor<bool> datEnabled;
    private IDataAccessor<string> datSWModule;

    private IGenerator<IObjectBase> gen;
    private IObjectBase follower;
    private IObjectBase parent;

    private static Type[][] ParameterSets;

    public ExporterA2LCharacteristicsGenerator(Access dataKernel, IObjectBase parent, IObjectBase follower)
    {
      this.dataKernel = dataKernel;
      this.follower = follower;
      this.parent = parent;
      InitAccessors();
    }

    private void InitAccessors()
    {
      datEnabled = dataKernel.DataAspect.GetDataAccessor<bool>("Enabled");
      datSWModule = dataKernel.DataAspect.GetDataAccessor<string>("SWModule");
      // Provides the bare entity that Generate1 fills in.
      gen = dataKernel.DataAspect.GetGenerator<IObjectBase>("torneTec_EIF_Exporter_File_A2L_Characteristics");
    }

    // constructor for entity generators
    public ExporterA2LCharacteristicsGenerator(IInitializationInfo initInfo)
    {
      dataKernel = initInfo.BaseAccess;
      InitAccessors();
    }

    public IObjectBase Generate1(System.Collections.IList args)
    {
      IObjectBase newEntity = null;
      bool isValidArgSet = false;

      // accessor argument variables
      bool paramEnabled = false;
      string paramSWModule = "";

      // check if entity creation has enough params
      int argCheckResult = ArgumentParser.CheckArgumentSchema(args, ParameterSets);

      // Only 0 is accepted. For example, an args list of (true, "ModA") matches the (bool, string)
      // schema, while an empty list does not.
      if (argCheckResult == 0)
      {
        paramEnabled = (bool)args[0];
        paramSWModule = (string)args[1];

        isValidArgSet = true;
      }

      // create new entity object
      newEntity = gen.Generate();

      // initialize accessor default values depending on given parameters          
      if (isValidArgSet)
      {
        // There is no else branch. On an invalid argument set, neither property is written, and
        // the entity keeps whatever the underlying generator gave it.
        datEnabled.SetValue(newEntity, paramEnabled);
        datSWModule.SetValue(newEntity, paramSWModule);
      }
      return newEntity;
    }

    /// <summary>
    /// Returns an empty list for n of 0 or less; otherwise n entities are generated from identical
    /// args.
    /// </summary>
    public override IEnumerable<IObjectBase> GenerateMultiple1(int n, System.Collections.IList args)
    {
      List<IObjectBase> newEntityCollection = new List<IObjectBase>();

      for (int i = 0; i < n; i++)
      {
        newEntityCollection.Add(Generate1(args));
      }
      return newEntityCollection;
    }

    // Generator specific functions
    public override string ToString()
    {
      return "torneTec_EIF_Exporter_File_A2L_Characteristics";
    }

    // Parameter set specification
    static ExporterA2LCharacteristicsGenerator()
    {
      // A single (bool, string) schema whose order matches args[0] and args[1] in Generate1.
      ParameterSets = new Type[][]
      {
        new[] {
          typeof (bool),
          typeof (string)
        }
      };
    }
  }
}
