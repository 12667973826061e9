/*
 * Checks the exporter's generators and property sets against one kernel Access per test. Entries
 * are made through Generate1 or GenerateMultiple1 and read back two ways: by name through kernel
 * accessors, and through the property-set classes. The tests pin down which values each generated
 * entry holds and which property-set writes go through. They also check which writes throw
 * InvalidOperationException, and what an entry holds when its list matches no parameter set,
 * including the JTAG generator's declared defaults.
 */
using System;
using System.Collections;
using System.Linq;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Management;
using torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Entities;
using torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Generator;
using torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Generators;
using Xunit;

namespace torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Tests
{
  /// <summary>
  /// The jobs of the exporter, with the stand-in kernel, the generators and the property sets joined
  /// as the host joins them.
  /// </summary>
  public class ExporterTests
  {
    /// <summary>
    /// xUnit creates a new class instance for each test, so each test gets its own Access and
    /// InitializationInfo.
    /// </summary>
    private readonly Access access = new Access();
    private readonly IInitializationInfo initInfo;

    public ExporterTests()
    {
      initInfo = new InitializationInfo(access);
    }

    /// <summary>
    /// Returns a new array on each call, so a test can replace an item, as the defaults test does
    /// at index 3, without affecting other tests. Items are boxed as the exact types the schema
    /// check wants, and the fourteen-values test reads them back in this same order.
    /// </summary>
    private static object[] JtagArgs()
    {
      return new object[] { true, (UInt64)0x70000000, (UInt64)0x400, (UInt16)0x10, (UInt16)0x2, "CPU0", "MainCore",
        (UInt32)0x4, true, false, (UInt32)500, (UInt32)7, (UInt64)0xD0000000, "ModA" };
    }

    /// <summary>
    /// Reads the named value straight from the entry through a kernel accessor. A value never
    /// written reads as default(T), so false, null or 0 shows that no list item reached it.
    /// </summary>
    private T Kernel<T>(IObjectBase entry, string name)
    {
      return access.DataAspect.GetDataAccessor<T>(name).GetValue(entry);
    }

    [Fact]
    public void CharacteristicsGeneratorSetsEnabledAndSWModule()
    {
      // The two items, a bool and a string, are expected in Enabled and SWModule.
      IObjectBase entry = new ExporterA2LCharacteristicsGenerator(initInfo).Generate1(new object[] { true, "ModA" });

      Assert.True(Kernel<bool>(entry, "Enabled"));
      Assert.Equal("ModA", Kernel<string>(entry, "SWModule"));
    }

    [Fact]
    public void JtagGeneratorSetsAllFourteenValues()
    {
      IObjectBase entry = new ExporterA2L_JTAG_OCDS_BYPASSGenerator(initInfo).Generate1(JtagArgs());
      var jtag = new ExporterA2L_JTAG_OCDS_BYPASS(initInfo);
      var service = new Serviceable(initInfo);
      var target = new Targetable(initInfo);

      Assert.True(Kernel<bool>(entry, "Enabled"));
      Assert.Equal(0x70000000UL, service.dsswm_toolram_0_start(null).GetValue(entry));
      Assert.Equal(0x400UL, service.dsswm_toolram_0_size(null).GetValue(entry));
      Assert.Equal(0x10, service.dsswm_subinterrupt_number(null).GetValue(entry));
      Assert.Equal(0x2, service.dsswm_subinterrupt_bits(null).GetValue(entry));
      Assert.Equal("CPU0", target.TargetProcessorID(null).GetValue(entry));
      Assert.Equal("MainCore", target.TargetProcessorName(null).GetValue(entry));
      Assert.Equal(4U, jtag.JTAGClockDivider(null).GetValue(entry));
      Assert.True(jtag.EnabledGatedClock(null).GetValue(entry));
      Assert.False(jtag.EnabledMaxBusPriority(null).GetValue(entry));
      Assert.Equal(500U, jtag.InitDelay(null).GetValue(entry));
      Assert.Equal(7U, jtag.InterruptPin(null).GetValue(entry));
      Assert.Equal(0xD0000000UL, jtag.WatchpointTriggerAddr(null).GetValue(entry));
      Assert.Equal("ModA", Kernel<string>(entry, "SWModule"));
    }

    [Fact]
    public void InternalBypassGeneratorSetsItsFiveValues()
    {
      // 11UL and 22UL box as UInt64, as the schema needs; the unsuffixed 11 in the no-schema test
      // is the case that fails it.
      IObjectBase entry = new ExporterA2LdSPACE_INTERNAL_BYPASSGenerator(initInfo).Generate1(new object[] { true, 11UL, 22UL, "App", "ModB" });
      var bypass = new ExporterA2LdSPACE_INTERNAL_BYPASS(initInfo);

      Assert.True(Kernel<bool>(entry, "Enabled"));
      Assert.Equal(11UL, bypass.GalriTecIntSvcExtToolCfg(null).GetValue(entry));
      Assert.Equal(22UL, bypass.GalriTecIntSvcIntModuleCfg(null).GetValue(entry));
      Assert.Equal("App", bypass.ECUApplication(null).GetValue(entry));
      Assert.Equal("ModB", Kernel<string>(entry, "SWModule"));
    }

    [Fact]
    public void JtagViewTakesFiveChangesAndRefusesTheWatchpoint()
    {
      IObjectBase entry = new ExporterA2L_JTAG_OCDS_BYPASSGenerator(initInfo).Generate1(JtagArgs());
      var jtag = new ExporterA2L_JTAG_OCDS_BYPASS(initInfo);

      // The integer constants convert implicitly to the UInt32 accessors. These five writes go
      // through, and only the watchpoint write after them throws.
      jtag.JTAGClockDivider(null).SetValue(entry, 8);
      jtag.EnabledGatedClock(null).SetValue(entry, false);
      jtag.EnabledMaxBusPriority(null).SetValue(entry, true);
      jtag.InitDelay(null).SetValue(entry, 20);
      jtag.InterruptPin(null).SetValue(entry, 1);
      Assert.Throws<InvalidOperationException>(() => jtag.WatchpointTriggerAddr(null).SetValue(entry, 0x1UL));

      // Reading back after the refused write shows the five changes kept and WatchpointTriggerAddr
      // still at 0xD0000000 from the list.
      Assert.Equal(8U, jtag.JTAGClockDivider(null).GetValue(entry));
      Assert.False(jtag.EnabledGatedClock(null).GetValue(entry));
      Assert.True(jtag.EnabledMaxBusPriority(null).GetValue(entry));
      Assert.Equal(20U, jtag.InitDelay(null).GetValue(entry));
      Assert.Equal(1U, jtag.InterruptPin(null).GetValue(entry));
      Assert.Equal(0xD0000000UL, jtag.WatchpointTriggerAddr(null).GetValue(entry));
    }

    [Fact]
    public void InternalBypassViewRefusesEveryChange()
    {
      IObjectBase entry = new ExporterA2LdSPACE_INTERNAL_BYPASSGenerator(initInfo).Generate1(new object[] { true, 11UL, 22UL, "App", "ModB" });
      var bypass = new ExporterA2LdSPACE_INTERNAL_BYPASS(initInfo);

      // Each of the three writes throws, and the reads that follow show every value left as
      // generated.
      Assert.Throws<InvalidOperationException>(() => bypass.GalriTecIntSvcExtToolCfg(null).SetValue(entry, 1UL));
      Assert.Throws<InvalidOperationException>(() => bypass.GalriTecIntSvcIntModuleCfg(null).SetValue(entry, 2UL));
      Assert.Throws<InvalidOperationException>(() => bypass.ECUApplication(null).SetValue(entry, "Other"));
      Assert.Equal(11UL, bypass.GalriTecIntSvcExtToolCfg(null).GetValue(entry));
      Assert.Equal(22UL, bypass.GalriTecIntSvcIntModuleCfg(null).GetValue(entry));
      Assert.Equal("App", bypass.ECUApplication(null).GetValue(entry));
    }

    [Fact]
    public void ServiceableViewRefusesEveryChange()
    {
      IObjectBase entry = new ExporterA2L_JTAG_OCDS_BYPASSGenerator(initInfo).Generate1(JtagArgs());
      var service = new Serviceable(initInfo);

      // The values checked here come from the JTAG list, so Serviceable reads that entry type.
      // Each of its four writes throws, and no value changes.
      Assert.Throws<InvalidOperationException>(() => service.dsswm_toolram_0_start(null).SetValue(entry, 1UL));
      Assert.Throws<InvalidOperationException>(() => service.dsswm_toolram_0_size(null).SetValue(entry, 1UL));
      Assert.Throws<InvalidOperationException>(() => service.dsswm_subinterrupt_number(null).SetValue(entry, 1));
      Assert.Throws<InvalidOperationException>(() => service.dsswm_subinterrupt_bits(null).SetValue(entry, 1));
      Assert.Equal(0x70000000UL, service.dsswm_toolram_0_start(null).GetValue(entry));
      Assert.Equal(0x400UL, service.dsswm_toolram_0_size(null).GetValue(entry));
      Assert.Equal(0x10, service.dsswm_subinterrupt_number(null).GetValue(entry));
      Assert.Equal(0x2, service.dsswm_subinterrupt_bits(null).GetValue(entry));
    }

    [Fact]
    public void TargetableViewRefusesTheIdAndTakesTheName()
    {
      IObjectBase entry = new ExporterA2L_JTAG_OCDS_BYPASSGenerator(initInfo).Generate1(JtagArgs());
      var target = new Targetable(initInfo);

      // Within one property set one value can be refused while another is writable: the ID keeps
      // CPU0, and the name becomes Renamed.
      Assert.Throws<InvalidOperationException>(() => target.TargetProcessorID(null).SetValue(entry, "Other"));
      target.TargetProcessorName(null).SetValue(entry, "Renamed");

      Assert.Equal("CPU0", target.TargetProcessorID(null).GetValue(entry));
      Assert.Equal("Renamed", target.TargetProcessorName(null).GetValue(entry));
    }

    /// <summary>
    /// Null, too few items and a wrongly boxed item each match no schema: a new entry still comes,
    /// and none of the list is written.
    /// </summary>
    [Fact]
    public void ListThatMatchesNoSchemaGivesAnEntryWithItsInitialValues()
    {
      var characteristics = new ExporterA2LCharacteristicsGenerator(initInfo);
      var internalBypass = new ExporterA2LdSPACE_INTERNAL_BYPASSGenerator(initInfo);
      var bypass = new ExporterA2LdSPACE_INTERNAL_BYPASS(initInfo);

      // Null makes the schema check return 1 at once. The one-item list is expected to fail too,
      // as is the five-item list whose 11 boxes as Int32 where UInt64 is wanted, even though its
      // count fits.
      foreach (IObjectBase entry in new[] {
        characteristics.Generate1(null),
        characteristics.Generate1(new object[] { true }),
        internalBypass.Generate1(new object[] { true, 11, 22UL, "App", "ModB" }) })
      {
        Assert.NotNull(entry);
        Assert.False(Kernel<bool>(entry, "Enabled"));
        Assert.Null(Kernel<string>(entry, "SWModule"));
        // The bypass accessors are read on characteristics entries as well, and are expected to
        // give 0 and null there, the defaults of their types.
        Assert.Equal(0UL, bypass.GalriTecIntSvcIntModuleCfg(null).GetValue(entry));
        Assert.Null(bypass.ECUApplication(null).GetValue(entry));
      }
    }

    /// <summary>
    /// An empty list and a list with an int where a UInt16 is wanted both give the six declared
    /// defaults, and none of the list.
    /// </summary>
    [Fact]
    public void JtagGeneratorWritesTheDeclaredDefaultsWithoutAMatchingList()
    {
      var generator = new ExporterA2L_JTAG_OCDS_BYPASSGenerator(initInfo);
      var jtag = new ExporterA2L_JTAG_OCDS_BYPASS(initInfo);
      var service = new Serviceable(initInfo);
      // Index 3 is the subinterrupt number. An Int32 0x10 there, in place of (UInt16)0x10, keeps
      // the count at fourteen but breaks the exact type match.
      object[] wronglyTyped = JtagArgs();
      wronglyTyped[3] = 0x10;

      foreach (IObjectBase entry in new[] { generator.Generate1(new object[0]), generator.Generate1(wronglyTyped) })
      {
        // Each expected default differs from what JtagArgs gives (0x10, 0x2, 4, false, 500 and 7),
        // so a pass shows the list was not used.
        Assert.Equal(0x001F, service.dsswm_subinterrupt_number(null).GetValue(entry));
        Assert.Equal(0x1, service.dsswm_subinterrupt_bits(null).GetValue(entry));
        Assert.Equal(0x2U, jtag.JTAGClockDivider(null).GetValue(entry));
        Assert.True(jtag.EnabledMaxBusPriority(null).GetValue(entry));
        Assert.Equal(0x3e8U, jtag.InitDelay(null).GetValue(entry));
        Assert.Equal(0x3U, jtag.InterruptPin(null).GetValue(entry));
        // Enabled and TargetProcessorName are not among the six defaults, so they read as false
        // and null.
        Assert.False(Kernel<bool>(entry, "Enabled"));
        Assert.Null(new Targetable(initInfo).TargetProcessorName(null).GetValue(entry));
      }
    }

    [Fact]
    public void GenerateMultipleGivesSeparateEntriesAndNoneForNAtOrBelowZero()
    {
      // Each generator is held as GeneratorBase<IObjectBase> so the same checks run through
      // GenerateMultiple1.
      var cases = new (TorneTec.Hbc.Data.Helpers.Generator.GeneratorBase<IObjectBase>, IList)[] {
        (new ExporterA2LCharacteristicsGenerator(initInfo), new object[] { true, "ModA" }),
        (new ExporterA2L_JTAG_OCDS_BYPASSGenerator(initInfo), JtagArgs()),
        (new ExporterA2LdSPACE_INTERNAL_BYPASSGenerator(initInfo), new object[] { true, 11UL, 22UL, "App", "ModB" }) };

      foreach (var (generator, args) in cases)
      {
        // ToArray runs the sequence once. Entry does not override Equals, so Distinct counts three
        // only if three separate objects came back.
        IObjectBase[] entries = generator.GenerateMultiple1(3, args).ToArray();

        Assert.Equal(3, entries.Distinct().Count());
        Assert.All(entries, entry => Assert.True(Kernel<bool>(entry, "Enabled")));
        // An n of 0 and an n of -1 both give an empty sequence, even with a valid list.
        Assert.Empty(generator.GenerateMultiple1(0, args));
        Assert.Empty(generator.GenerateMultiple1(-1, args));
      }
    }
  }
}
