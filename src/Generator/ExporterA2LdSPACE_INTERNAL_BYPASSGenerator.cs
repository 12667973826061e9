using System;
using System.Collections;
using System.Collections.Generic;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Management;
using TorneTec.Hbc.Data.Helpers;
using TorneTec.Hbc.Data.Helpers.Generator;
using torneTec.EIF.Tools;

namespace torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Generator
{
/// <summary>
/// Type-safe replacement for the generator type
///    "Exporter.File.A2L &lt; torneTec_INTERNAL_BYPASS"
/// </summary>
    [Generator("torneTec_EIF_Exporter_File_A2L_torneTec_INTERNAL_BYPASS")]
    public class ExporterA2LdSPACE_INTERNAL_BYPASSGenerator  : GeneratorBase <IObjectBase> 
    {
        private Access dataKernel = null;

        private IDataAccessor<bool> datEnabled;
        private IDataAccessor<UInt64> datGalriTecIntSvcExtToolCfg;
        private IDataAccessor<UInt64> datGalriTecIntSvcIntModuleCfg;
        private IDataAccessor<string> datECUApplication;
	    private IDataAccessor<string> datSWModule;

        /// <summary>
        /// Underlying generator registered under the same name as this class's Generator attribute;
        /// it creates the bare objects that Generate1 then fills in.
        /// </summary>
        private IGenerator<IObjectBase> gen;
        private IObjectBase follower;
        private IObjectBase parent;

        /// <summary>
        /// This overload leaves parent and follower set but nothing in this class reads them after
        /// construction.
        /// </summary>
        public ExporterA2LdSPACE_INTERNAL_BYPASSGenerator(Access dataKernel, IObjectBase parent, IObjectBase follower)
        {
            this.dataKernel = dataKernel;
            this.follower = follower;
            this.parent = parent;
            InitAccessors();
        }

        private void InitAccessors()
        {
            datEnabled = dataKernel.DataAspect.GetDataAccessor<bool>("Enabled");
            datGalriTecIntSvcExtToolCfg = dataKernel.DataAspect.GetDataAccessor<UInt64>("GalriTecIntSvcExtToolCfg");
            datGalriTecIntSvcIntModuleCfg = dataKernel.DataAspect.GetDataAccessor<UInt64>("GalriTecIntSvcIntModuleCfg");
            datECUApplication = dataKernel.DataAspect.GetDataAccessor<string>("ECUApplication");
            datSWModule = dataKernel.DataAspect.GetDataAccessor<string>("SWModule");
            gen = dataKernel.DataAspect.GetGenerator<IObjectBase>("torneTec_EIF_Exporter_File_A2L_torneTec_INTERNAL_BYPASS");
        }

        public ExporterA2LdSPACE_INTERNAL_BYPASSGenerator(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            InitAccessors();
        }

        /// <summary>
        /// Generate objects of type "Exporter.File.A2L &lt; torneTec_INTERNAL_BYPASS"
        /// </summary>
        /// <param name="args">
        /// argument 1: parameter of type  "Bool"
        /// argument 2: parameter of type  "ULInt"
        /// argument 3: parameter of type  "ULInt"
        /// argument 4: parameter of type  "Str"
	    /// argument 5: parameter of type  "Str"
        /// This method returns the single generated object IObjectBase.
        /// </param>

        public IObjectBase Generate1(System.Collections.IList args)
        {
            IObjectBase result = null;
            bool generateReady = false;

            bool paramEnabled = false;
            UInt64 paramGalriTecIntSvcExtToolCfg = 0;
            UInt64 paramGalriTecIntSvcIntModuleCfg = 0;
            string paramECUApplication = "";
            string paramSWModule = "";

            // A non-zero code means args does not match the single schema in ParameterSets; the
            // casts below are skipped so no cast exception is thrown.
            int errCode = ArgumentParser.CheckArgumentSchema(args, ParameterSets);
            if (errCode == 0)
            {
                paramEnabled = (bool)args[0];
                paramGalriTecIntSvcExtToolCfg = (UInt64)args[1];
                paramGalriTecIntSvcIntModuleCfg = (UInt64)args[2];
                paramECUApplication = (string)args[3];
                paramSWModule = (string)args[4];
                generateReady = true;
            }

            // An object is generated even when the arguments failed the schema check; in that case
            // it is returned with its default values instead of null.
            result = gen.Generate();

            if (generateReady)
            {
                // Values are written in schema order: Enabled, tool configuration, module
                // configuration, application name, SW module. For example args (true, 1, 2, "App",
                // "Mod") sets Enabled to true and the tool configuration to 1.
                datEnabled.SetValue(result, paramEnabled);
                datGalriTecIntSvcExtToolCfg.SetValue(result, paramGalriTecIntSvcExtToolCfg);
                datGalriTecIntSvcIntModuleCfg.SetValue(result, paramGalriTecIntSvcIntModuleCfg);
                datECUApplication.SetValue(result, paramECUApplication);
                datSWModule.SetValue(result, paramSWModule);
            }
            return result;
        }

        /// <summary>
        /// Generate a number of objects of type "Exporter.File.A2L &lt; torneTec_INTERNAL_BYPASS"
        /// each subject to the same given parameters, and returns them in a enumerable list
        /// </summary>
        /// <param name="args">
        /// argument 1: parameter of type  "Bool"
        /// argument 2: parameter of type  "ULInt"
        /// argument 3: parameter of type  "ULInt"
        /// argument 4: parameter of type  "Str"
	    /// argument 5: parameter of type  "Str"
        /// This method returns the list of generated objects.
        /// </param>


        public override System.Collections.Generic.IEnumerable<IObjectBase> GenerateMultiple1(int n, System.Collections.IList args)
        {
            // Calls Generate1 n times with the same args, so every object gets identical settings;
            // zero or negative n returns an empty list.
            List<IObjectBase> objects = new List<IObjectBase>();
            for (int i = 0; i < n; i++)
            {
                objects.Add(Generate1(args));
            }
            return objects;
        }
        public override string ToString()
        {
            return "torneTec_EIF_Exporter_File_A2L_torneTec_INTERNAL_BYPASS";
        }

    #pragma warning disable 1591 // Regarding missing documentation for short-cut methods below

        /// <summary>
        /// The only accepted argument shape: exactly five values with these types in this order,
        /// matching the casts in Generate1.
        /// </summary>
        static Type[][] ParameterSets = {  
                                        new Type[] { typeof(bool), typeof(UInt64), typeof(UInt64), typeof(string), typeof(string)}, 
                                        };

    #pragma warning restore 1591
    }
}
