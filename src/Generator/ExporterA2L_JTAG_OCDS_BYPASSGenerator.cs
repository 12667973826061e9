/*
 * Builds entities for the key torneTec_EIF_Exporter_File_A2L_JTAG_OCDS_BYPASS and fills their 14
 * properties. Both constructors store the base access and call InitAccessors. InitAccessors caches
 * one accessor per property plus the underlying generator for the same key. Generate1 checks args
 * against the single 14-type schema in ParameterSets, asks that generator for a new entity, and
 * then writes either all 14 argument values or six built-in defaults. GenerateMultiple1 repeats
 * Generate1 n times with the same args.
 */
using System;
using System.Collections.Generic;
using TorneTec.Hbc.Data.Management;
using TorneTec.Hbc.Data.Helpers.Generator;
using TorneTec.Hbc.Data;
using torneTec.EIF.Tools;
using System.Collections;

namespace torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Generator
{
  /// <summary>
  /// This key must match the entity's PropertySet key, the GetGenerator lookup below and ToString.
  /// </summary>
  [Generator("torneTec_EIF_Exporter_File_A2L_JTAG_OCDS_BYPASS")]
  public class ExporterA2L_JTAG_OCDS_BYPASSGenerator : GeneratorBase<IObjectBase>
  {
    private Access dataKernel;

    // Accessors
    private IDataAccessor<bool> datEnabled;
    private IDataAccessor<UInt64> datdsswm_toolram_0_start;
    private IDataAccessor<UInt64> datdsswm_toolram_0_size;
    private IDataAccessor<UInt16> datdsswm_subinterrupt_number;
    private IDataAccessor<UInt16> datdsswm_subinterrupt_bits;
    private IDataAccessor<string> datTargetProcessorID;
    private IDataAccessor<string> datTargetProcessorName;
    private IDataAccessor<UInt32> datJTAGClockDivider;
    private IDataAccessor<bool> datEnabledGatedClock;
    private IDataAccessor<bool> datEnabledMaxBusPriority;
    private IDataAccessor<UInt32> datInitDelay;
    private IDataAccessor<UInt32> datInterruptPin;
    private IDataAccessor<UInt64> datWatchpointTriggerAddr;
    private IDataAccessor<string> datSWModule;

    private IGenerator<IObjectBase> gen;
    private IObjectBase follower;
    private IObjectBase parent;

    /// <summary>
    /// Static and filled once by the static constructor, so every instance checks against the same
    /// schema.
    /// </summary>
    private static Type[][] ParameterSets;

    /// <summary>
    /// Saves the parent and follower objects, then resolves accessors; the constructor taking
    /// initialization info leaves both as null.
    /// </summary>
    public ExporterA2L_JTAG_OCDS_BYPASSGenerator(Access dataKernel, IObjectBase parent, IObjectBase follower)
    {
      this.dataKernel = dataKernel;
      this.follower = follower;
      this.parent = parent;
      InitAccessors();
    }

    private void InitAccessors()
    {
      datEnabled = dataKernel.DataAspect.GetDataAccessor<bool>("Enabled");
      datdsswm_toolram_0_start = dataKernel.DataAspect.GetDataAccessor<UInt64>("dsswm_toolram_0_start");
      datdsswm_toolram_0_size = dataKernel.DataAspect.GetDataAccessor<UInt64>("dsswm_toolram_0_size");
      datdsswm_subinterrupt_number = dataKernel.DataAspect.GetDataAccessor<UInt16>("dsswm_subinterrupt_number");
      datdsswm_subinterrupt_bits = dataKernel.DataAspect.GetDataAccessor<UInt16>("dsswm_subinterrupt_bits");
      datTargetProcessorID = dataKernel.DataAspect.GetDataAccessor<string>("TargetProcessorID");
      datTargetProcessorName = dataKernel.DataAspect.GetDataAccessor<string>("TargetProcessorName");
      datJTAGClockDivider = dataKernel.DataAspect.GetDataAccessor<UInt32>("JTAGClockDivider");
      datEnabledGatedClock = dataKernel.DataAspect.GetDataAccessor<bool>("EnabledGatedClock");
      datEnabledMaxBusPriority = dataKernel.DataAspect.GetDataAccessor<bool>("EnabledMaxBusPriority");
      datInitDelay = dataKernel.DataAspect.GetDataAccessor<UInt32>("InitDelay");
      datInterruptPin = dataKernel.DataAspect.GetDataAccessor<UInt32>("InterruptPin");
      datWatchpointTriggerAddr = dataKernel.DataAspect.GetDataAccessor<UInt64>("WatchpointTriggerAddr");
      datSWModule = dataKernel.DataAspect.GetDataAccessor<string>("SWModule");
      // Resolves the framework's underlying generator for this same key; Generate1 uses it to
      // create the bare entity before any values are set.
      gen = dataKernel.DataAspect.GetGenerator<IObjectBase>("torneTec_EIF_Exporter_File_A2L_JTAG_OCDS_BYPASS");
    }

    // constructor for entity generators
    public ExporterA2L_JTAG_OCDS_BYPASSGenerator(IInitializationInfo initInfo)
    {
      // Sets only dataKernel before InitAccessors, which needs nothing else.
      dataKernel = initInfo.BaseAccess;
      InitAccessors();
    }

    /// <summary>
    /// Builds one entity. With a full 14-value argument list matching ParameterSets, every property
    /// is set from args; otherwise the six non-type defaults are written.
    /// </summary>
    public IObjectBase Generate1(System.Collections.IList args)
    {
      IObjectBase newEntity = null;
      bool isValidArgSet = false;

      // accessor argument variables
      bool paramEnabled = false;
      UInt64 paramdsswm_toolram_0_start = 0;
      UInt64 paramdsswm_toolram_0_size = 0;
      // These initial values act as defaults.
      UInt16 paramdsswm_subinterrupt_number = 0x001F;
      // For example, a call with no arguments leaves these at 0x1 for bits, 0x2 for the clock
      // divider and true for max bus priority, and those values are then written.
      UInt16 paramdsswm_subinterrupt_bits = 0x1;
      string paramTargetProcessorID = "";
      string paramTargetProcessorName = "";
      UInt32 paramJTAGClockDivider = 0x2;
      bool paramEnabledGatedClock = false;
      bool paramEnabledMaxBusPriority = true;
      UInt32 paramInitDelay = 0x3e8;
      UInt32 paramInterruptPin = 0x3;
      UInt64 paramWatchpointTriggerAddr = 0x0;
      string paramSWModule = "";

      // check if entity creation has enough params
      int argCheckResult = ArgumentParser.CheckArgumentSchema(args, ParameterSets);

      // Only a result of 0 counts as a match. Any other value leaves isValidArgSet false, and the
      // defaults path runs.
      if (argCheckResult == 0)
      {
        // These are unboxing casts, so each element must be boxed as exactly the type at the same
        // index of ParameterSets. For example, args[7] must be a UInt32, not an int.
        paramEnabled = (bool)args[0];
        paramdsswm_toolram_0_start = (UInt64)args[1];
        paramdsswm_toolram_0_size = (UInt64)args[2];
        paramdsswm_subinterrupt_number = (UInt16)args[3];
        paramdsswm_subinterrupt_bits = (UInt16)args[4];
        paramTargetProcessorID = (string)args[5];
        paramTargetProcessorName = (string)args[6];
        paramJTAGClockDivider = (UInt32)args[7];
        paramEnabledGatedClock = (bool)args[8];
        paramEnabledMaxBusPriority = (bool)args[9];
        paramInitDelay = (UInt32)args[10];
        paramInterruptPin = (UInt32)args[11];
        paramWatchpointTriggerAddr = (UInt64)args[12];
        paramSWModule = (string)args[13];

        isValidArgSet = true;
      }

      // create new entity object
      newEntity = gen.Generate();

      // initialize accessor default values depending on given parameters          
      if (isValidArgSet)
      {
        // Values are written only after the entity exists; each SetValue targets newEntity through
        // the accessor cached for that property.
        datEnabled.SetValue(newEntity, paramEnabled);
        datdsswm_toolram_0_start.SetValue(newEntity, paramdsswm_toolram_0_start);
        datdsswm_toolram_0_size.SetValue(newEntity, paramdsswm_toolram_0_size);
        datdsswm_subinterrupt_number.SetValue(newEntity, paramdsswm_subinterrupt_number);
        datdsswm_subinterrupt_bits.SetValue(newEntity, paramdsswm_subinterrupt_bits);
        datTargetProcessorID.SetValue(newEntity, paramTargetProcessorID);
        datTargetProcessorName.SetValue(newEntity, paramTargetProcessorName);
        datJTAGClockDivider.SetValue(newEntity, paramJTAGClockDivider);
        datEnabledGatedClock.SetValue(newEntity, paramEnabledGatedClock);
        datEnabledMaxBusPriority.SetValue(newEntity, paramEnabledMaxBusPriority);
        datInitDelay.SetValue(newEntity, paramInitDelay);
        datInterruptPin.SetValue(newEntity, paramInterruptPin);
        datWatchpointTriggerAddr.SetValue(newEntity, paramWatchpointTriggerAddr);
        datSWModule.SetValue(newEntity, paramSWModule);
      }
      else
      {
        // On an invalid or missing argument set, the six non-type defaults are written; every
        // other property keeps whatever the generated entity starts with.
        datdsswm_subinterrupt_number.SetValue(newEntity, paramdsswm_subinterrupt_number);
        datdsswm_subinterrupt_bits.SetValue(newEntity, paramdsswm_subinterrupt_bits);
        datJTAGClockDivider.SetValue(newEntity, paramJTAGClockDivider);
        datEnabledMaxBusPriority.SetValue(newEntity, paramEnabledMaxBusPriority);
        datInitDelay.SetValue(newEntity, paramInitDelay);
        datInterruptPin.SetValue(newEntity, paramInterruptPin);
      }
      // Returns the same entity on both paths; the only difference is which properties were set.
      return newEntity;
    }

    /// <summary>
    /// If n is 0 or negative, the loop does not run and an empty list is returned. Otherwise it
    /// holds n separately generated entities that all received the same args.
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
      // Returns the generator key, the same string used in the attribute and the GetGenerator
      // lookup.
      return "torneTec_EIF_Exporter_File_A2L_JTAG_OCDS_BYPASS";
    }

    // Parameter set specification
    static ExporterA2L_JTAG_OCDS_BYPASSGenerator()
    {
      // Exactly one schema: 14 types whose order is the index order Generate1 reads. Index 0 is
      // Enabled, indices 5 and 6 are the processor ID and name, and index 13 is SWModule.
      ParameterSets = new Type[][]
      {
        new[] {
          typeof (bool),
          typeof (UInt64),
          typeof (UInt64),
          typeof (UInt16),
          typeof (UInt16),
          typeof (string),
          typeof (string),
          typeof (UInt32),
          typeof (bool),
          typeof (bool),
          typeof (UInt32),
          typeof (UInt32),
          typeof (UInt64),
          typeof (string)
        }
      };
    }
  }
}
