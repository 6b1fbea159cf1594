namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	using Agilent.B1500.DataModels;
	using Agilent.B1500.Nls;
    using Agilent.B1500.GuiModels;
	using Agilent.B1500.GuiModels.Composition;
	using IDescriptorProxy = Agilent.B1500.GuiModels.IDescriptorProxy;
    using ITableProxy = Agilent.B1500.GuiModels.ITableProxy;
    using INumericProxy = Agilent.B1500.GuiModels.INumericProxy;
    using IDescriptorProxyManip = Agilent.B1500.GuiModels.IDescriptorProxyManip;
    using INumericProxyManip = Agilent.B1500.GuiModels.INumericProxyManip;
	using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

    /// <summary>
    /// The parameter proxy of IvListSweepVar1Setup.
    /// </summary>
    public class IvListSweepVar1ParamProxy : ParamProxy
    {
		private	 ISmuIvListSweepScript setup;
        private IDescriptorProxy unitProxy;
        private IVectorProxy sourcesProxy;
        private INumericProxy complianceProxy;
        private INumericProxy powerComplianceProxy;

        #region Constructors and destructor
        /// <summary>
        /// Constructor for IvListSweepVar1ParamProxy class.
        /// </summary>
		/// <param name="setup">
		/// An instance of <see cref="ISmuIvListSweepScript"/> 
		/// where the proxy manipulates.
		/// </param>
        public IvListSweepVar1ParamProxy(ISmuIvListSweepScript setup)
            : base(setup)
        {
			this.setup =  setup;
			this.unitProxy = null;
			this.sourcesProxy = null;
			this.complianceProxy = null;
			this.powerComplianceProxy = null;
        }
        #endregion
		#region Public properties
        /// <summary>
        /// See <see cref="IIvListSweepVar1ParamEditor.UnitProxy"/>.
        /// </summary>
        public IDescriptorProxy UnitProxy
        {
            get
            {
                if (this.unitProxy != null)
                {
                    return this.unitProxy;
                }

                // Each proxy is built on first request and then reused, so every caller shares the
                // same instance.
                return this.unitProxy = new DescriptorProxy(
                    new DescriptorProxy.SetValueMethod(this.SetUnitValue),
                    new DescriptorProxy.GetValueMethod(this.GetUnitValue),
                    null,null,null);
            }
        }

        /// <summary>
        /// See <see cref="IIvListSweepVar1ParamEditor.SourcesProxy"/>.
        /// </summary>
        public IVectorProxy SourcesProxy
        {
            get
            {
                if (this.sourcesProxy != null)
                {
                    return this.sourcesProxy;
                }

                return this.sourcesProxy = new VectorProxy(
                    new VectorProxy.SetFieldValueMethod(this.SetSourcesValue),
                    null,
                    new VectorProxy.SetFieldScriptMethod(
                        this.SetSourcesScript),
                    this.GetSourcesScript,
                    null,
                    new VectorProxy.SetDataMethod(this.SetSourcesData),
                    new VectorProxy.GetDataMethod(this.GetSourcesData),                    
                    new VectorProxy.GetRangeMethod(this.GetSourcesRange),
                    new VectorProxy.GettingCellUnitMethod(this.GetSourcesUnit),
                    new VectorProxy.GetDimensionRangeMethod(
                        this.GetSourcesDim1),
                    new VectorProxy.GetDimensionRangeMethod(
                        this.GetSourcesDim2)
                    );
            }
        }

        /// <summary>
        /// See <see cref="IIvListSweepVar1ParamEditor.ComplianceProxy"/>.
        /// </summary>
        public INumericProxy ComplianceProxy
        {
            get
            {
                if (this.complianceProxy != null)
                {
                    return this.complianceProxy;
                }

                return this.complianceProxy = new NumericProxy(
                    new NumericProxy.SetValueMethod(
                        this.SetComplianceValue),
                    new NumericProxy.GetValueMethod(
                        this.GetComplianceValue),
                    new NumericProxy.SetScriptMethod(
                        this.SetComplianceScript),
                    new NumericProxy.GetScriptMethod(
                        this.GetComplianceScript),
                    new NumericProxy.EnumeratingMethod(
                        this.EnumerateComplianceValues),
                    new NumericProxy.GettingUnitMethod(
                        this.GetComplianceUnit)
                    );
            }
        }

        /// <summary>
        /// See <see cref="IIvListSweepVar1ParamEditor.PowerComplianceProxy"/>.
        /// </summary>
        public INumericProxy PowerComplianceProxy
        {
            get
            {
                if (this.powerComplianceProxy != null)
                {
                    return this.powerComplianceProxy;
                }

                return this.powerComplianceProxy = new NumericProxy(
                    new NumericProxy.SetValueMethod(
                        this.SetPowerComplianceValue),
                    new NumericProxy.GetValueMethod(
                        this.GetPowerComplianceValue),
                    new NumericProxy.SetScriptMethod(
                        this.SetPowerComplianceScript),
                    new NumericProxy.GetScriptMethod(
                        this.GetPowerComplianceScript),
                    new NumericProxy.EnumeratingMethod(
                        this.EnumeratePowerComplianceValues),
                    new NumericProxy.GettingUnitMethod(
                        this.GetPowerComplianceUnit)
                    );
            }
        }
		#endregion

		#region Unit methods
		/// <summary>
		/// The descriptor argument is ignored; a unit change only prompts the unit, compliance and
		/// power compliance proxies to refresh.
		/// </summary>
		private void SetUnitValue(IDescriptor dsc)
		{
			// Both source and complaince are affected.
			this.UpdateValues();
		}
		/// <summary>
		/// Unit getter method.
		/// </summary>
		/// <returns>
		/// <see cref="IDescriptor"/> of the sweeping SMU.
		/// </returns>
        private IDescriptor GetUnitValue()
		{
            // The unit shown is the descriptor of whichever SMU is currently the sweep.
            return this.setup.Sweep.SmuDscr;
		}
		#endregion


		#region Sources methods
		/// <summary>
		/// Clears the sourcing script.
		/// </summary>
		/// <param name="value"> 
		/// A descriptor whose name must be empty.
		/// </param>
		public void SetSourcesValue(IDescriptor value)
		{
			// Only an empty name is accepted, meaning clear; any other descriptor throws
			// ArgumentException.
			if (value.Name != string.Empty)
				throw new System.ArgumentException();

			if (this.setup.Sweep == this.setup.ISweep)
				this.setup.ISweep.SourcesScript = null;
			else
				this.setup.VSweep.SourcesScript = null;
		}

		/// <summary>
		/// Serts VI sourcing script.
		/// </summary>
		/// <param name="text">Script.</param>
		public void SetSourcesScript(string text)
		{
			if (this.setup.Sweep == this.setup.ISweep)
			{
				this.setup.ISweep.SourcesScript = text;
			}
			else
			{
				this.setup.VSweep.SourcesScript = text;
			}
		}

		/// <summary>
		/// Gets VI sourcing script.
		/// </summary>
		/// <returns>Script.</returns>
		public string GetSourcesScript()
		{
			if (this.setup.Sweep.Equals(this.setup.ISweep))
			{
				return this.setup.ISweep.SourcesScript;
			}
			else
			{
				return this.setup.VSweep.SourcesScript;
			}
		}

		/// <summary>
		/// To set the sourcing wave form.
		/// </summary>
		/// <param name="value">
		/// A vector of <see cref="QualifiedDouble"/> wave form.
		/// </param>
		private void SetSourcesData(QualifiedDoubleTable value)
		{
			if (this.setup.Sweep == this.setup.ISweep)
			{
				this.setup.ISweep.Sources = value;
			}
			else
			{
				this.setup.VSweep.Sources = value;
			}
		}

		/// <summary>
		/// To get the sourcing wave form.
		/// </summary>
		/// <returns>
		/// A vector of <see cref="QualifiedDouble"/> wave form.
		/// </returns>
		private QualifiedDoubleTable GetSourcesData()
		{
			if (this.setup.Sweep.Equals(this.setup.ISweep))
			{
				return this.setup.ISweep.Sources ;
			}
			else
			{
				return this.setup.VSweep.Sources;
			}
		}

		/// <summary>
		/// Get user specified range for the sources.
		/// </summary>
		private IQualifiedDoubleRange GetSourcesRange()
		{
			// The sources have no value limit of their own; the per-point limits come from
			// GetSourcesDim1.
			return new QualifiedDoubleRange(
				new QualifiedDouble(double.NegativeInfinity), 
				new QualifiedDouble(double.PositiveInfinity));
		}

		/// <summary>
		/// Get unit of the sources.
		/// </summary>
		/// <returns>Unit of the sources.</returns>
		private string GetSourcesUnit()
		{
			if (this.setup.Sweep.Equals(this.setup.ISweep))
			{
				return PhysicalUnit.Current.ToString();
			}
			else
			{
				return PhysicalUnit.Voltage.ToString();
			}
		}

		/// <summary>
		/// Get range of the first dimension.
		/// </summary>
		private IQualifiedDoubleRange GetSourcesDim1()
		{
			return this.setup.Sweep.SourcesRange;
		}

		/// <summary>
		/// Get range of the second dimension.
		/// </summary>
		/// <returns>Range of the second dimension.</returns>
		private IQualifiedDoubleRange GetSourcesDim2()
		{
			// The second dimension is fixed at exactly 1, so the sources form a single column.
			return new QualifiedDoubleRange(
				new QualifiedDouble(1,int.MaxValue,1,new ValidValidityQualifier()),
				new QualifiedDouble(1,int.MaxValue,1,
					new ValidValidityQualifier()));			
		}
		#endregion


		#region Compliance methods
        private void SetComplianceValue(IQualifiedDouble value)
        {   
            this.setup.Sweep.Compliance = value;
        }

        private IQualifiedDouble GetComplianceValue()
        {
            return this.setup.Sweep.Compliance;
        }

		/// <summary>
		/// Sets compliance script.
		/// </summary>
		/// <param name="script">Script.</param>
		private void SetComplianceScript(string script)
		{
            if (this.setup.Sweep.Equals(this.setup.ISweep))
			{
				this.setup.ISweep.ComplianceScript = script;
			}
			else
			{
				this.setup.VSweep.ComplianceScript = script;
			}
		}

		/// <summary>
		/// Gets compliance script.
		/// </summary>
		/// <returns>Script.</returns>
		private string GetComplianceScript()
		{
            if (this.setup.Sweep.Equals(this.setup.ISweep))
			{
				return this.setup.ISweep.ComplianceScript;
			}
			else
			{
				return this.setup.VSweep.ComplianceScript;
			}
		}        

        private IQualifiedDouble[] EnumerateComplianceValues()
        {
            return this.setup.Sweep.Compliances;
        }

        private string GetComplianceUnit()
        {
            if (this.setup.Sweep.Equals(this.setup.ISweep))
			{
				return PhysicalUnit.Voltage.ToString();
			}
			else
			{
                return PhysicalUnit.Current.ToString();
			}

        }
		#endregion


		#region PowerCompliance methods
		/// <summary>
		/// Set power compliance value.
		/// </summary>
		/// <param name="value">An instance of <see cref="IQualifiedDouble"/>.</param>
        private void SetPowerComplianceValue(IQualifiedDouble value)
        {   
            this.setup.Sweep.PowerCompliance = value;
            // Listeners are told the power compliance changed after the value has been written.
            this.UpdatePowerCompliance();
		}
		/// <summary>
		/// Get power compliance value.
		/// </summary>
		/// <returns> An instance of <see cref="IQualifiedDouble"/>.</returns>
        private IQualifiedDouble GetPowerComplianceValue()
        {
            return this.setup.Sweep.PowerCompliance;
        }

		/// <summary>
		/// Sets power compliance script.
		/// </summary>
		/// <param name="script">Script.</param>
		private void SetPowerComplianceScript(string script)
		{
			if (this.setup.Sweep.Equals(this.setup.ISweep))
			{
				this.setup.ISweep.PowerComplianceScript = script;
			}
			else
			{
				this.setup.VSweep.PowerComplianceScript = script;
			}

            this.UpdatePowerCompliance();
		}

		/// <summary>
		/// Gets power compliance script.
		/// </summary>
		/// <returns>Script.</returns>
		private string GetPowerComplianceScript()
		{
            if (this.setup.Sweep.Equals(this.setup.ISweep))
			{
				return this.setup.ISweep.PowerComplianceScript;
			}
			else
			{
				return this.setup.VSweep.PowerComplianceScript;
			}
		}

		/// <summary>
		/// Get enumeration of power compliance values.
		/// </summary>
		/// <returns>Enumeration of power compliance values.</returns>
        private IQualifiedDouble[] EnumeratePowerComplianceValues()
        {
            return this.setup.Sweep.PowerCompliances;
        }

		/// <summary>
		/// Get unit of power compliance.
		/// </summary>
		/// <returns>Unit of power compliance.</returns>
        private string GetPowerComplianceUnit()
        {
			// Power compliance is always in watts, whatever the sweep mode.
			return PhysicalUnit.Wattage.ToString();
        }
		#endregion

		#region Private methods


		/// <summary>
		/// This casts unitProxy and complianceProxy, so both must already have been created through
		/// their properties before this runs.
		/// </summary>
		private void UpdateValues()
		{
            ((IDescriptorProxyManip)this.unitProxy).AssertValueChange();
            ((INumericProxyManip)this.complianceProxy).AssertValueChange();
            this.UpdatePowerCompliance();
        }
        
		/// <summary>
		/// This requires that PowerComplianceProxy has already been read at least once.
		/// </summary>
		private void UpdatePowerCompliance()
		{            
            ((INumericProxyManip)this.powerComplianceProxy).AssertValueChange();
		}

		#endregion

    }
}
