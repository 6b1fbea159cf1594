// Plain stand-in for the host program's test setups: CMU / C-V sweep scripts (AC signal, frequencies, impedance model, CMU monitors).
using System.Linq;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Gen = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // One measurement frequency.
    public class CmuFrequencyScript : ICmuFrequencyScript
    {
        private readonly Scripted<IQualifiedDouble> frequency = new Scripted<IQualifiedDouble>(Values.Of(1e6));
        public IQualifiedDouble Frequency { get { return frequency.Value; } set { frequency.Value = value; } }
        public IQualifiedDouble[] Frequencies { get { return Presets.Frequencies(); } }
        public string FrequencyScript { get { return frequency.Script; } set { frequency.Script = value; } }
    }

    // The measurement frequencies: at least MinCount, at most MaxCount.
    public class FrequencyScriptSequence : ScriptList<ICmuFrequencyScript>, IFrequencyScriptSequence
    {
        public FrequencyScriptSequence() : base(10)
        {
            Add();
        }

        public int MinCount { get { return 1; } }

        public ICmuFrequencyScript Add()
        {
            return Append(new CmuFrequencyScript());
        }

        // The last MinCount frequencies cannot be removed.
        public new void Remove(ICmuFrequencyScript item)
        {
            if (Count > MinCount)
                base.Remove(item);
        }
    }

    // The AC signal: level and frequencies.
    public class CmuSecondarySweepScript : ICmuSecondarySweepScript
    {
        private readonly Scripted<IQualifiedDouble> aCLevel = new Scripted<IQualifiedDouble>(Values.Of(30e-3));
        public IQualifiedDouble ACLevel { get { return aCLevel.Value; } set { aCLevel.Value = value; } }
        public IQualifiedDouble[] ACLevels { get { return Presets.AcLevels(); } }
        public string ACLevelScript { get { return aCLevel.Script; } set { aCLevel.Script = value; } }

        public string DatumName { get; set; } = "Freq";
        public IFrequencyScriptSequence Sequence { get; } = new FrequencyScriptSequence();
    }

    public class CvSweepSecondarySourceScript : ICvSweepSecondarySourceScript
    {
        public ICmuSecondarySweepScript Sweep { get; } = new CmuSecondarySweepScript();
    }

    // C-V source: the DC bias sweep (primary) and the AC signal (secondary).
    public class CvSweepSourceScript : ICvSweepSourceScript
    {
        public PrimarySourceScript PrimaryScript { get; } = new PrimarySourceScript();
        public IPostOutputScript Primary { get { return PrimaryScript; } }
        public ICvSweepSecondarySourceScript Secondary { get; } = new CvSweepSecondarySourceScript();
    }

    // The impedance model; the labels of the two measured data follow the model (e.g. Cp-G: Cp and G).
    public class CmuImpedanceModeScript : ICmuImpedanceModeScript
    {
        public IDescriptor Model { get; set; } = Choices.ImpedanceModels[0];
        public IDescriptorSet Models { get { return Choices.ImpedanceModels; } }
        public string MeasDatumNameA { get; set; } = "Cp";
        public string MeasDatumNameB { get; set; } = "G";
        public string MeasDatumLabelA { get { return Model.Name.Split('-')[0]; } }
        public string MeasDatumLabelB { get { return Model.Name.Split('-').Last(); } }
    }

    // A monitored CMU: its range and the names of its AC / DC level monitor data.
    public class CmuCMonitorScript : IChannelPart, ICmuCMonitorScript
    {
        public Gen.IResourceDescriptor CmuDscr { get; private set; } = (Gen.IResourceDescriptor)Resources.Cmus[0];

        private readonly Scripted<IDescriptor> rangingMode = new Scripted<IDescriptor>(Choices.CmuRangingModes[0]);
        public IDescriptor RangingMode { get { return rangingMode.Value; } set { rangingMode.Value = value; } }
        public IDescriptorSet RangingModes { get { return Choices.CmuRangingModes; } }
        public string RangingModeScript { get { return rangingMode.Script; } set { rangingMode.Script = value; } }

        private readonly Scripted<IQualifiedDouble> rangeBoundary = new Scripted<IQualifiedDouble>(Values.Of(50));
        public IQualifiedDouble RangeBoundary { get { return rangeBoundary.Value; } set { rangeBoundary.Value = value; } }
        public IQualifiedDouble[] RangeBoundaries { get { return Presets.CmuRanges(); } }
        public string RangeBoundaryScript { get { return rangeBoundary.Script; } set { rangeBoundary.Script = value; } }

        public string AcMonitorSymbol { get; set; } = "Vac";
        public string DcMonitorSymbol { get; set; } = "Vdc";
        public string UnitName { get; private set; }

        public void Bind(ChannelAssignment channel)
        {
            UnitName = channel.Unit.Name;
            CmuDscr = channel.Resource;
        }
    }

    // C-V monitors: seen as CMU monitors (the CMU items) or as SMU monitors (the SMU items).
    public class CvSweepMonitorScript : ICvSweepMonitorScript
    {
        public MonitorScriptSequence CmuMonitors { get; } = new MonitorScriptSequence();
        public MonitorScriptSequence SmuMonitors { get; } = new MonitorScriptSequence();

        IMonitorScriptSequence IMultiChannelCmuMonitorScript.Sequence { get { return CmuMonitors; } }
        IMonitorScriptSequence IMultiChannelSmuMonitorScript.Sequence { get { return SmuMonitors; } }
    }
}
