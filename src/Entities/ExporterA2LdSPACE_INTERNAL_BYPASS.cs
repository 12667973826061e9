/*
 * Publishes three values of the internal bypass property set as data accessors whose
 * SettableFunction is ReadOnly: two UInt64 configuration words and an ECU application string. The
 * constructor stores the kernel and management accesses from the initialization info, then
 * InitAccessors looks up each value by name on the kernel's data aspect. Each provider method is
 * found by its DataAccessorProvider name and wraps the matching stored accessor in a
 * SimpleDecoratorDataAccessor.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Management;
using TorneTec.Hbc.Data.Helpers;
using TorneTec.Hbc.Data.Helpers.Function;
using TorneTec.Hbc.Data.Helpers.DataAccessor;
using torneTec.EIF.Tools;



namespace torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Entities
{
    [PropertySet("torneTec_EIF_Exporter_File_A2L_torneTec_INTERNAL_BYPASS")]
    public class ExporterA2LdSPACE_INTERNAL_BYPASS
    {
        Access dataKernel = null;
        Access dataManagement = null;
        /// <summary>
        /// These three accessors are filled once by InitAccessors and shared by every decorator
        /// that the provider methods return.
        /// </summary>
        IDataAccessor<UInt64> datGalriTecIntSvcExtToolCfg;
        IDataAccessor<UInt64> datGalriTecIntSvcIntModuleCfg;
        IDataAccessor<string> datECUApplication;
        private void InitAccessors()
        {
            // InitAccessors must run after the constructor assigns dataKernel, because dataKernel
            // starts as null and reading DataAspect on it would throw.
            datGalriTecIntSvcExtToolCfg = dataKernel.DataAspect.GetDataAccessor<UInt64>("GalriTecIntSvcExtToolCfg");
            datGalriTecIntSvcIntModuleCfg = dataKernel.DataAspect.GetDataAccessor<UInt64>("GalriTecIntSvcIntModuleCfg");
            datECUApplication = dataKernel.DataAspect.GetDataAccessor<string>("ECUApplication");
        }

        public ExporterA2LdSPACE_INTERNAL_BYPASS(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            InitAccessors();
        }

        /// <summary>
        /// The args list is ignored, and each call returns a new decorator over the same underlying
        /// accessor.
        /// </summary>
        [DataAccessorProvider("GalriTecIntSvcExtToolCfg")]
        public IDataAccessor<UInt64> GalriTecIntSvcExtToolCfg(System.Collections.IList args) { var funGalriTecIntSvcExtToolCfg = new SimpleDecoratorDataAccessor<UInt64>(datGalriTecIntSvcExtToolCfg); funGalriTecIntSvcExtToolCfg.SettableFunction = SettableFunctions.ReadOnly; return funGalriTecIntSvcExtToolCfg; }

        [DataAccessorProvider("GalriTecIntSvcIntModuleCfg")]
        public IDataAccessor<UInt64> GalriTecIntSvcIntModuleCfg(System.Collections.IList args) { var funGalriTecIntSvcIntModuleCfg = new SimpleDecoratorDataAccessor<UInt64>(datGalriTecIntSvcIntModuleCfg); funGalriTecIntSvcIntModuleCfg.SettableFunction = SettableFunctions.ReadOnly; return funGalriTecIntSvcIntModuleCfg; }

        [DataAccessorProvider("ECUApplication")]
        public IDataAccessor<string> ECUApplication(System.Collections.IList args) { var funECUApplication = new SimpleDecoratorDataAccessor<string>(datECUApplication); funECUApplication.SettableFunction = SettableFunctions.ReadOnly; return funECUApplication; }
    }
}
