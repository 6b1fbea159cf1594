/*
 * Adapts the high-speed ADC section of an IAdcScript into two proxies, each built on first use: a
 * descriptor proxy for the mode and a numeric proxy for the averaging coefficient. Each proxy is
 * wired with delegates that read and write either the value or the raw script text on the script
 * object. Two Toggle callbacks from the owner run as values are read. Enumerating the modes
 * reports whether any mode exists, and reading the coefficient reports whether it is valid.
 */
using System;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class AgB2900AIntegrationTimeSetupProxy : ParamProxy
	{
		private IAdcScript setup = null;

		private IDescriptorProxy hsModeProxy = null;
		private INumericProxy hsFactorProxy = null;

		private Toggle hsMode = null;
		private Toggle hsFactor = null;

		public AgB2900AIntegrationTimeSetupProxy(
			IAdcScript setup, 
			Toggle hsMode, 
			Toggle hsFactor
			)
			: base( new object[]{ setup})
		{
			if( setup == null || hsMode == null || hsFactor == null)
				throw new ArgumentNullException();

			this.setup = setup;

			this.hsModeProxy = null;
			this.hsFactorProxy = null;

			this.hsMode = hsMode;
			this.hsFactor = hsFactor;
		}

		public IDescriptorProxy HsModeProxy
		{
			get
			{
				// The proxy is created on first access and cached, so every caller shares the same
				// instance.
				if( this.hsModeProxy != null)
					return this.hsModeProxy;

				return this.hsModeProxy = new DescriptorProxy(
					new DescriptorProxy.SetValueMethod( this.SetHsMode),
					new DescriptorProxy.GetValueMethod( this.GetHsMode),
					new DescriptorProxy.SetScriptMethod( this.SetHsModeScript),
					new DescriptorProxy.GetScriptMethod( this.GetHsModeScript),
					new DescriptorProxy.EnumeratingMethod( this.EnumHsMode)
					);
			}
		}

		public INumericProxy HsFactorProxy
		{
			get
			{
				if( this.hsFactorProxy != null)
					return this.hsFactorProxy;

				// The fifth argument is passed as null, so that callback is left unset.
				return this.hsFactorProxy = new NumericProxy( 
					new NumericProxy.SetValueMethod( this.SetHsFactor),
					new NumericProxy.GetValueMethod( this.GetHsFactor),
					new NumericProxy.SetScriptMethod( this.SetHsFactorScript),
					new NumericProxy.GetScriptMethod( this.GetHsFactorScript),
					null,
					new NumericProxy.GettingUnitMethod( this.GetHsFactorUnit)
					);
			}
		}

		public void Refresh()
		{
			this.UpdateFields();
		}

		private void SetHsMode( IDescriptor value)
		{
			this.setup.HsAdc.Mode = value;
			// Notifications go out only once the mode proxy exists. Both proxies are asserted
			// because the factor's value, script and unit are all read through the current
			// Averaging.
			if( this.hsModeProxy != null)
			{
				((IDescriptorProxyManip)this.hsModeProxy).AssertValueChange();
				((INumericProxyManip)this.hsFactorProxy).AssertValueChange();
			}
		}

		private IDescriptor GetHsMode()
		{
			return this.setup.HsAdc.Mode;
		}

		private void SetHsModeScript( string script)
		{
			this.setup.HsAdc.ModeScript = script;
		}

		private string GetHsModeScript()
		{
			return this.setup.HsAdc.ModeScript;
		}

		private IDescriptorSet EnumHsMode()
		{
			IDescriptorSet modes = this.setup.HsAdc.Modes;
			// The mode field is enabled only when at least one mode exists; for example, a Count
			// of 0 calls hsMode(false) on each enumeration.
			this.hsMode( modes.Count > 0);
			return modes;
		}

		private void SetHsFactor( IQualifiedDouble value)
		{
			this.setup.HsAdc.Averaging.Coeff = value;
		}

		private IQualifiedDouble GetHsFactor()
		{
			IQualifiedDouble factor = this.setup.HsAdc.Averaging.Coeff;
			// On every read, the factor field's enabled state follows the coefficient's validity.
			this.hsFactor( factor.Validity.Valid);
			return factor;
		}

		private void SetHsFactorScript( string script)
		{
			// The script goes to whichever of Auto, Manual, Plc or Time equals the current
			// Averaging. If none of them match, nothing is stored.
			if( this.setup.HsAdc.Averaging.Equals( this.setup.HsAdc.Auto))
				this.setup.HsAdc.Auto.CoeffScript = script;
			else if( this.setup.HsAdc.Averaging.Equals( this.setup.HsAdc.Manual))
				this.setup.HsAdc.Manual.CoeffScript = script;
			else if( this.setup.HsAdc.Averaging.Equals( this.setup.HsAdc.Plc))
				this.setup.HsAdc.Plc.CoeffScript = script;
			else if( this.setup.HsAdc.Averaging.Equals( this.setup.HsAdc.Time))
				this.setup.HsAdc.Time.CoeffScript = script;
		}

		private string GetHsFactorScript()
		{
			if( this.setup.HsAdc.Averaging.Equals( this.setup.HsAdc.Auto))
				return this.setup.HsAdc.Auto.CoeffScript;
			else if( this.setup.HsAdc.Averaging.Equals( this.setup.HsAdc.Manual))
				return this.setup.HsAdc.Manual.CoeffScript;
			else if( this.setup.HsAdc.Averaging.Equals( this.setup.HsAdc.Plc))
				return this.setup.HsAdc.Plc.CoeffScript;
			else if( this.setup.HsAdc.Averaging.Equals( this.setup.HsAdc.Time))
				return this.setup.HsAdc.Time.CoeffScript;
			// Null means the current averaging matches none of the four known kinds.
			return null;
		}

		private string GetHsFactorUnit()
		{
			return this.setup.HsAdc.Averaging.Unit;
		}

		/// <summary>
		/// Refresh calls this to tell both bound fields that their values may have changed in the
		/// script.
		/// </summary>
		private void UpdateFields()
		{
			((IDescriptorProxyManip)this.HsModeProxy).AssertValueChange();
			((INumericProxyManip)this.hsFactorProxy).AssertValueChange();
		}

		/// <summary>
		/// The owner supplies this callback to switch a field on or off; true enables the field.
		/// </summary>
		public delegate void Toggle( bool enable
		);
	}
}
