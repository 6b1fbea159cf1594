// Stand-in for the GUI framework's Agilent.B1500.GuiModels proxies: delegate bundles that connect a field coordinator to a model value.
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    // Common change events. The protected handlers are never null, so subclasses may Invoke them directly.
    public abstract class ProxyBase
    {
        protected EventHandler onValueChanged = delegate { };
        protected EventHandler onCandidatesChanged = delegate { };

        public event EventHandler ValueChanged
        {
            add { onValueChanged += value; }
            remove { onValueChanged -= value; }
        }

        public event EventHandler CandidatesChanged
        {
            add { onCandidatesChanged += value; }
            remove { onCandidatesChanged -= value; }
        }

        // Raised by the project after it changed the model value.
        protected void RaiseValueChanged()
        {
            onValueChanged.Invoke(this, EventArgs.Empty);
        }

        // Raised by the project after the list of candidates changed.
        protected void RaiseCandidatesChanged()
        {
            onCandidatesChanged.Invoke(this, EventArgs.Empty);
        }
    }

    // The change events a field coordinator listens to.
    public interface IFieldProxyEvents
    {
        event EventHandler ValueChanged;
        event EventHandler CandidatesChanged;
    }

    // A value with an optional script and candidates, read and written through delegates (numeric,
    // descriptor and string proxies). A null setter makes the value read-only, a null script pair means
    // scripts are not accepted, a null enumerator means no candidates; the subclass says what a missing
    // value or candidate list reads as.
    public abstract class ScriptedValueProxy<TValue, TCandidates> : ProxyBase
        where TValue : class
        where TCandidates : class
    {
        public delegate void SetValueMethod(TValue value);
        public delegate TValue GetValueMethod();
        public delegate void SetScriptMethod(string script);
        public delegate string GetScriptMethod();
        public delegate TCandidates EnumeratingMethod();

        private readonly SetValueMethod setValue;
        private readonly GetValueMethod getValue;
        private readonly SetScriptMethod setScript;
        private readonly GetScriptMethod getScript;
        private readonly EnumeratingMethod enumerating;

        protected ScriptedValueProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript,
            GetScriptMethod getScript, EnumeratingMethod enumerating)
        {
            this.setValue = setValue;
            this.getValue = getValue;
            this.setScript = setScript;
            this.getScript = getScript;
            this.enumerating = enumerating;
        }

        public bool CanSetValue { get { return setValue != null; } }
        public bool CanSetScript { get { return setScript != null; } }

        // What a missing value reads as (null unless the subclass says otherwise).
        protected virtual TValue MissingValue() { return null; }

        // What a missing candidate list reads as.
        protected abstract TCandidates NoCandidates();

        public TValue GetValue()
        {
            TValue value = getValue != null ? getValue() : null;
            return value ?? MissingValue();
        }

        public void SetValue(TValue value)
        {
            if (setValue != null) setValue(value);
        }

        public string GetScript()
        {
            return getScript != null ? getScript() : null;
        }

        public void SetScript(string script)
        {
            if (setScript != null) setScript(script);
        }

        public TCandidates GetCandidates()
        {
            TCandidates candidates = enumerating != null ? enumerating() : null;
            return candidates ?? NoCandidates();
        }

        public void AssertValueChange() { RaiseValueChanged(); }
        public void AssertCandidatesChange() { RaiseCandidatesChanged(); }
    }

    // ---------------- numeric ----------------

    public interface INumericProxy : IFieldProxyEvents
    {
        IQualifiedDouble GetValue();
        void SetValue(IQualifiedDouble value);
        string GetScript();
        void SetScript(string script);
        IQualifiedDouble[] GetCandidates();
        string GetUnit();
        void AssertValueChange();
        void AssertCandidatesChange();
    }

    public interface INumericProxyManip
    {
        void AssertValueChange();
        void AssertCandidatesChange();
    }

    // A numeric value with an optional script (variable / expression), candidates and unit.
    // A missing value reads as invalid, missing candidates as none, a null unit getter means no unit.
    public class NumericProxy : ScriptedValueProxy<IQualifiedDouble, IQualifiedDouble[]>, INumericProxy, INumericProxyManip
    {
        public delegate string GettingUnitMethod();

        private readonly GettingUnitMethod getUnit;

        // A dummy proxy: an invalid value, nothing settable.
        public NumericProxy() : base(null, null, null, null, null) { }

        public NumericProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript,
            GetScriptMethod getScript, EnumeratingMethod enumerating = null, GettingUnitMethod getUntil = null)
            : base(setValue, getValue, setScript, getScript, enumerating)
        {
            this.getUnit = getUntil;
        }

        protected override IQualifiedDouble MissingValue()
        {
            return new QualifiedDouble(0, 0, 0, new InvalidValidityQualifier());
        }

        protected override IQualifiedDouble[] NoCandidates() { return new IQualifiedDouble[0]; }

        public string GetUnit()
        {
            string unit = getUnit != null ? getUnit() : null;
            return unit ?? string.Empty;
        }
    }

    // ---------------- descriptor ----------------

    public interface IDescriptorProxy : IFieldProxyEvents
    {
        IDescriptor GetValue();
        void SetValue(IDescriptor value);
        string GetScript();
        void SetScript(string script);
        IDescriptorSet GetCandidates();
        void AssertValueChange();
        void AssertCandidatesChange();
    }

    public interface IDescriptorProxyManip
    {
        void AssertValueChange();
        void AssertCandidatesChange();
    }

    // A choice among named descriptors, with an optional script; a missing value reads as null.
    public class DescriptorProxy : ScriptedValueProxy<IDescriptor, IDescriptorSet>, IDescriptorProxy, IDescriptorProxyManip
    {
        public DescriptorProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript,
            GetScriptMethod getScript, EnumeratingMethod enumerating)
            : base(setValue, getValue, setScript, getScript, enumerating)
        {
        }

        protected override IDescriptorSet NoCandidates() { return new DescriptorSet(); }
    }

    // ---------------- string ----------------

    public interface IStringProxy : IFieldProxyEvents
    {
        string GetValue();
        void SetValue(string value);
        string[] GetCandidates();
        void AssertValueChange();
        void AssertCandidatesChange();
    }

    public interface IStringProxyManip
    {
        void AssertValueChange();
        void AssertCandidatesChange();
    }

    // A free text value with optional candidates; a missing value reads as empty. The script pair is
    // accepted for symmetry; a string field always writes through SetValue.
    public class StringProxy : ScriptedValueProxy<string, string[]>, IStringProxy, IStringProxyManip
    {
        public StringProxy(SetValueMethod setValue, GetValueMethod getValue)
            : this(setValue, getValue, null, null, null)
        {
        }

        public StringProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript,
            GetScriptMethod getScript, EnumeratingMethod enumerating)
            : base(setValue, getValue, setScript, getScript, enumerating)
        {
        }

        protected override string MissingValue() { return string.Empty; }

        protected override string[] NoCandidates() { return new string[0]; }
    }

    // ---------------- read-only string ----------------

    public interface IStringReadProxy
    {
        event EventHandler ValueChanged;
        string GetValue();
    }

    public interface IStringReadProxyManip
    {
        void AssertValueChange();
    }

    public class StringReadProxy : ProxyBase, IStringReadProxy, IStringReadProxyManip
    {
        public delegate string GetValueMethod();

        private readonly GetValueMethod getValue;

        public StringReadProxy(GetValueMethod getValue)
        {
            this.getValue = getValue;
        }

        public string GetValue()
        {
            string value = getValue != null ? getValue() : null;
            return value ?? string.Empty;
        }

        public void AssertValueChange() { RaiseValueChanged(); }
    }

    // ---------------- vector (a table of values behind a named field) ----------------

    // The coordinator listens to both events; nothing raises CandidatesChanged on a vector.
    public interface IVectorProxy : IFieldProxyEvents
    {
    }

    public interface IVectorProxyManip
    {
        void AssertValueChange();
    }

    // The field shows a script (the name of the vector); the data is a table of values with a range
    // per cell and per dimension.
    public class VectorProxy : ProxyBase, IVectorProxy, IVectorProxyManip
    {
        public delegate void SetFieldValueMethod(IDescriptor value);
        public delegate IDescriptor GetFieldValueMethod();
        public delegate void SetFieldScriptMethod(string script);
        public delegate string GetFieldScriptMethod();
        public delegate IDescriptorSet EnumeratingFieldMethod();
        public delegate void SetDataMethod(QualifiedDoubleTable data);
        public delegate QualifiedDoubleTable GetDataMethod();
        public delegate IQualifiedDoubleRange GetRangeMethod();
        public delegate string GettingCellUnitMethod();
        public delegate IQualifiedDoubleRange GetDimensionRangeMethod();

        private readonly SetFieldScriptMethod setFieldScript;
        private readonly GetFieldScriptMethod getFieldScript;
        private readonly SetDataMethod setData;
        private readonly GetDataMethod getData;
        private readonly GettingCellUnitMethod getCellUnit;

        public VectorProxy(SetFieldValueMethod setFieldValue, GetFieldValueMethod getFieldValue,
            SetFieldScriptMethod setFieldScript, GetFieldScriptMethod getFieldScript,
            EnumeratingFieldMethod fieldCandidates, SetDataMethod setData, GetDataMethod getData,
            GetRangeMethod getRange, GettingCellUnitMethod getCellUnit,
            GetDimensionRangeMethod getRowRange, GetDimensionRangeMethod getColumnRange)
        {
            this.setFieldScript = setFieldScript;
            this.getFieldScript = getFieldScript;
            this.setData = setData;
            this.getData = getData;
            this.getCellUnit = getCellUnit;
        }

        public bool CanSetFieldScript { get { return setFieldScript != null; } }

        public void SetFieldScript(string script) { if (setFieldScript != null) setFieldScript(script); }
        public string GetFieldScript() { return getFieldScript != null ? getFieldScript() : null; }
        public void SetData(QualifiedDoubleTable data) { if (setData != null) setData(data); }
        public QualifiedDoubleTable GetData() { return getData != null ? getData() : null; }
        public string GetCellUnit() { return (getCellUnit != null ? getCellUnit() : null) ?? string.Empty; }

        public void AssertValueChange() { RaiseValueChanged(); }
    }

    // Named by the project only as a type; no member is used.
    public interface ITableProxy { }

    // Named by the project only as a type; no member is used.
    public interface IDynamicNumericTextFieldFormat { }
}
