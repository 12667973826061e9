/*
 * Plays the host: builds one kernel Access and the InitializationInfo that every plug-in class is
 * created with, makes one entry with each of the three generators, and prints what each entry
 * holds. Enabled and SWModule are read by name through kernel accessors. The other values are read
 * through the property-set classes, whose methods are each called here with null and return an
 * accessor. At the end it writes one value that is accepted and one that is refused.
 */
using System;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Management;
using torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Entities;
using torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Generator;
using torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Generators;

namespace torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Example
{
  /// <summary>
  /// Does the data kernel's part: creates the plug-in's classes with an IInitializationInfo, makes
  /// one entry with each generator and prints its values as the property sets hand them out.
  /// </summary>
  public class Program
  {
    /// <summary>
    /// Both are set in Main before any Print call. A kernel accessor reads the value of that name
    /// from the entry itself, so one pair serves all three entries, and an unset value prints as
    /// false or nothing.
    /// </summary>
    private static IDataAccessor<bool> datEnabled;
    private static IDataAccessor<string> datSWModule;

    private static void Print(IObjectBase entry, params (string, object)[] values)
    {
      // The cast needs an Entry; any other IObjectBase would throw InvalidCastException here.
      Console.WriteLine(((Entry)entry).TypeName);
      Console.WriteLine("  Enabled = " + datEnabled.GetValue(entry) + ", SWModule = " + datSWModule.GetValue(entry));
      foreach (var (name, value) in values)
      {
        Console.WriteLine("  " + name + " = " + value);
      }
    }

    public static void Main()
    {
      Access dataKernel = new Access();
      // BaseAccess and Access of this info are both dataKernel, so every class below works on the
      // one kernel.
      IInitializationInfo initInfo = new InitializationInfo(dataKernel);
      datEnabled = dataKernel.DataAspect.GetDataAccessor<bool>("Enabled");
      datSWModule = dataKernel.DataAspect.GetDataAccessor<string>("SWModule");

      var characteristicsGenerator = new ExporterA2LCharacteristicsGenerator(initInfo);
      var jtagGenerator = new ExporterA2L_JTAG_OCDS_BYPASSGenerator(initInfo);
      var internalBypassGenerator = new ExporterA2LdSPACE_INTERNAL_BYPASSGenerator(initInfo);
      var jtag = new ExporterA2L_JTAG_OCDS_BYPASS(initInfo);
      var internalBypass = new ExporterA2LdSPACE_INTERNAL_BYPASS(initInfo);
      var service = new Serviceable(initInfo);
      var target = new Targetable(initInfo);

      IObjectBase characteristics = characteristicsGenerator.Generate1(new object[] { true, "CalModule" });
      Print(characteristics);

      // Each item is cast to its exact type because the schema check compares boxed runtime types.
      // A bare 0x10 would box as Int32, match no parameter set and leave the list unused. The
      // order is Enabled, two UInt64, two UInt16, two strings, a UInt32, two bools, two UInt32, a
      // UInt64 and SWModule.
      IObjectBase jtagBypass = jtagGenerator.Generate1(new object[] { true, (UInt64)0x70000000, (UInt64)0x400,
        (UInt16)0x10, (UInt16)0x2, "CPU0", "MainCore", (UInt32)0x4, true, false, (UInt32)500, (UInt32)7,
        (UInt64)0xD0000000, "BypassModule" });
      Print(jtagBypass,
        ("dsswm_toolram_0_start", service.dsswm_toolram_0_start(null).GetValue(jtagBypass)),
        ("dsswm_toolram_0_size", service.dsswm_toolram_0_size(null).GetValue(jtagBypass)),
        ("dsswm_subinterrupt_number", service.dsswm_subinterrupt_number(null).GetValue(jtagBypass)),
        ("dsswm_subinterrupt_bits", service.dsswm_subinterrupt_bits(null).GetValue(jtagBypass)),
        ("TargetProcessorID", target.TargetProcessorID(null).GetValue(jtagBypass)),
        ("TargetProcessorName", target.TargetProcessorName(null).GetValue(jtagBypass)),
        ("JTAGClockDivider", jtag.JTAGClockDivider(null).GetValue(jtagBypass)),
        ("EnabledGatedClock", jtag.EnabledGatedClock(null).GetValue(jtagBypass)),
        ("EnabledMaxBusPriority", jtag.EnabledMaxBusPriority(null).GetValue(jtagBypass)),
        ("InitDelay", jtag.InitDelay(null).GetValue(jtagBypass)),
        ("InterruptPin", jtag.InterruptPin(null).GetValue(jtagBypass)),
        ("WatchpointTriggerAddr", jtag.WatchpointTriggerAddr(null).GetValue(jtagBypass)));

      IObjectBase bypass = internalBypassGenerator.Generate1(new object[] { true, (UInt64)11, (UInt64)22, "EcuApp", "IntModule" });
      Print(bypass,
        ("GalriTecIntSvcExtToolCfg", internalBypass.GalriTecIntSvcExtToolCfg(null).GetValue(bypass)),
        ("GalriTecIntSvcIntModuleCfg", internalBypass.GalriTecIntSvcIntModuleCfg(null).GetValue(bypass)),
        ("ECUApplication", internalBypass.ECUApplication(null).GetValue(bypass)));

      // The constant 8 converts implicitly to the accessor's UInt32, so the read-back prints 8 in
      // place of the 0x4 given at generation.
      jtag.JTAGClockDivider(null).SetValue(jtagBypass, 8);
      Console.WriteLine("JTAGClockDivider changed to " + jtag.JTAGClockDivider(null).GetValue(jtagBypass));
      try
      {
        // This write is refused with InvalidOperationException, caught below, and
        // WatchpointTriggerAddr keeps 0xD0000000.
        jtag.WatchpointTriggerAddr(null).SetValue(jtagBypass, 0x1);
      }
      catch (InvalidOperationException ex)
      {
        Console.WriteLine("WatchpointTriggerAddr change refused: " + ex.Message);
      }
    }
  }
}
