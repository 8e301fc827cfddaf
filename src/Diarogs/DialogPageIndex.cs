/*
 * Names the dialog pages as an enum whose implicit values count up from zero in declaration order.
 */
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public enum DialogPageIndex
    {
        /// <summary>
        /// As the first entry, ChildSelect is zero, which is also the enum's default value.
        /// </summary>
        ChildSelect,
        ConnectionSequence,
        FwBroken,
        FwBrokenEnterSerial,
        ConfigImport,
        StartRecConfirm,
        StopRecConfirm,
        PowerOff,
        SensorLogExport,
        OperationLogExport,
        sensorLogErase,
        FwUpdate,
    }
}
