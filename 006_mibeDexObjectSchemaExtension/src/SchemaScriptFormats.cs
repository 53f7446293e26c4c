/*
 * Static setters that change script and description settings held elsewhere: the API description
 * goes into a shared field of mibeDexGlobalConstants, and the two script headers are handed to
 * SchemaCompare.mibeDexSyncSetting; the class keeps no state of its own.
 */
using mibeDex.mibeDexShared;

namespace mibeDex.ObjectSchema.Extension
{
    public class SchemaScriptFormats
    {
        public static void SetAPIDescription(string newAPIDescription)
        {
            mibeDexGlobalConstants.mibeDexSchemaDescription = newAPIDescription;
        }

        public static void SetAPIDescriptionToDefault()
        {
            // Copies the stored default back into the shared description field, so any later
            // reader of that field sees the default again.
            mibeDexGlobalConstants.mibeDexSchemaDescription = mibeDexGlobalConstants.mibeDexSchemaDescription_Default;
        }


        public static void SetSchemaScriptHeader(string header)
        {
            SchemaCompare.mibeDexSyncSetting.SetSynchronizationScriptHeader(header);
        }

        public static void SetSchemaScriptHeaderToDefault()
        {
            SchemaCompare.mibeDexSyncSetting.SetSynchronizationScriptHeaderToDefault();
        }        


        public static void SetDBCreationScriptHeader(string header)
        {
            SchemaCompare.mibeDexSyncSetting.SetDBCreationScriptHeader(header);
        }

        public static void SetDBCreationScriptHeaderToDefault()
        {
            SchemaCompare.mibeDexSyncSetting.SetDBCreationScriptHeaderToDefault();
        }       
    }
}
