/*
 * Keeps the kernel and management accesses passed in at construction for the A2L characteristics
 * property set, and its accessor setup fetches nothing.
 */
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Management;
using TorneTec.Hbc.Data.Helpers;
using TorneTec.Hbc.Data.Helpers.Function;
using TorneTec.Hbc.Data.Helpers.DataAccessor;
using torneTec.EIF.Tools;

namespace torneTec.EIF.Datamanager.Exporter.A2L.GALRITEC.Entities
{
    [PropertySet("torneTec_EIF_Exporter_File_A2L_Characteristics")]
    public class ExporterA2LCharacteristics
    {
        Access dataKernel = null;
        Access dataManagement = null;

        private void InitAccessors()
        {
        }

        public ExporterA2LCharacteristics(IInitializationInfo initInfo)
        {
            // BaseAccess becomes dataKernel and Access becomes dataManagement; neither field is
            // read again in this class.
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            InitAccessors();
        }
    }
}
