/*
 * Defines a converter class that creates an XmlHelpers instance when constructed and disposes it
 * in Dispose. Also defines two enums: one for the outcomes of converting a file, one for the kinds
 * of converter information.
 */
using System;

namespace Blaze
{
    public class MemoConvert : IDisposable
    {
        private XmlHelpers xmlHelpers;
        private const double VERSION = 1.0;
        public MemoConvert()
        {
            xmlHelpers = new XmlHelpers();
        }

        public void ConvertLegacyFiles(string[] Files)
        {
        }

        public void Dispose()
        {
            if (xmlHelpers != null)
            {
                xmlHelpers.Dispose();
            }
        }
    }

    public enum ConvertFileResult
    {
        Success, NotMine, NotRecognized, Corrupted
    }

    public enum ConverterInfoType
    {
        ConsumptionRates, BoundaryLayer, Travelers,
        Tasks, ResourceProfile, SteadyFlow, IntPeaking, TimeVarFlow, SkyConnect,
        Global, RcMemo, RcApproach, CheckPoints, ExportFile, Geometry, ImportFile, Control
    }
}
