using Agilent.B1500.GuiModels;
using System;
using System.Collections;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	/// <summary>
	/// Versatile Command Parameter editor proxy.
	/// </summary>
	public class VersatileCommandParamProxy : ParamProxy
	{
		/// <summary>
		/// Configure the editor.
		/// </summary>
		/// <param name="setup">A sequence setup</param>
		public VersatileCommandParamProxy(ICommandScript setup)
            : base(new object[] { setup })
		{
			// Both sub-proxies are created lazily on first use of MnemonicProxy or ArgumentsProxy.
			this.setup = setup;
			this.mnemonicProxy = null;
			this.argumentsProxy = null;
		}

		/// <summary>
		/// Get the mnemonicProxy
		/// </summary>
		public IDescriptorProxy MnemonicProxy
		{
			get
			{
				// The proxy is created once, then cached and returned on every later read, so
				// every listener shares the same instance.
				return this.mnemonicProxy
					= ( this.mnemonicProxy == null ) ?
					new DescriptorProxy(
					new DescriptorProxy.SetValueMethod( SetMnemonicValue ),
					new DescriptorProxy.GetValueMethod( GetMnemonicValue ),
					null, null,
					new DescriptorProxy.EnumeratingMethod( EnumerateMnemonics ) )
					: this.mnemonicProxy;
			}
		}

		/// <summary>
		/// Get the argumentsProxy
		/// </summary>
		public IStringProxy ArgumentsProxy
		{
			get
			{
				// Like MnemonicProxy, this is created on first access and then reused.
				return this.argumentsProxy
					= ( this.argumentsProxy == null ) ?
					new StringProxy(
					new StringProxy.SetValueMethod( SetArgumentsValue ),
					new StringProxy.GetValueMethod( GetArgumentsValue ),
					 null, null,
					 null )
					: this.argumentsProxy;
			}
		}


		/// <summary>
		/// The value if a command is enabled.
		/// </summary>
		/// <value>true if a command is enabled.</value>
		public bool Enabled
		{
		   get
		   {
			   return setup.Enabled;
		   }
		   set
		   {
			   setup.Enabled = value;
		   }
		}

		/// <summary>
		/// Set a mnemonic value.
		/// </summary>
		/// <param name="value"></param>
		void SetMnemonicValue( IDescriptor value )
		{
			IDescriptorSet descriptorSet = setup.Mnemonics ;
			// A value that is not in the setup's candidate set is ignored, and the current
			// mnemonic stays as it was.
			int index = descriptorSet.IndexOf( value );
			if ( index < 0 )
			{
				return;
			}
			// The stored entry is the one from the set, not the value that was passed in.
			setup.Mnemonic = descriptorSet[ index ];
		}

		/// <summary>
		/// Get a mnemonic value.
		/// </summary>
		/// <returns></returns>
		IDescriptor GetMnemonicValue()
		{
			return setup.Mnemonic;
		}

		/// <summary>
		/// Enumerate mnemonic candidates.
		/// </summary>
		/// <returns></returns>
		IDescriptorSet EnumerateMnemonics()
		{
			return setup.Mnemonics;
		}

		/// <summary>
		/// Set an arguments value.
		/// </summary>
		/// <param name="value"></param>
		void SetArgumentsValue( string value )
		{
			// パラメータとして(ﾋﾟﾘｵﾄﾞ=10, 始点値=1, 終点値=5, 偏位値=1)というのが有効な
			// 引数文字列。実際のパラメータとは”,”区切りの位置が異なるため、
			// このような方法をとっている。
			setup.ArgumentsScript = GetFormedArguments( value );
		}

		/// <summary>
		/// Splits on commas that are outside every parenthesis and every double-quoted run. For
		/// example, a,f(1,2),"x,y" gives three items: a / f(1,2) / "x,y". Brackets and quotes stay
		/// in the output text.
		/// </summary>
		string[] GetFormedArguments( string argStr )
		{
			char[] chars = argStr.ToCharArray();

			ArrayList arglist = new ArrayList();
			ArrayList argelm = new ArrayList();

			int parenDepth = 0;
			bool in_doublequotation = false;

			for ( int i = 0; i < chars.Length; ++i )
			{
				switch ( chars[ i ] )
				{
					case '(':
						parenDepth++;
						break;
					case ')':
						// A ')' with no matching '(' is ignored, so the depth never becomes
						// negative.
						if ( parenDepth > 0 )
						{
							parenDepth--;
						}
						break;
					case '\"':
						in_doublequotation = !in_doublequotation;
						break;
				}

				// The separator itself is never copied into an item. Two commas in a row, or a
				// leading comma, give an empty string.
				if ( parenDepth == 0 && !in_doublequotation
						 && separators.IndexOf( chars[ i ] ) > -1 )
				{
					arglist.Add( new String( (char[])argelm.ToArray( typeof( char ) ) ) );
					argelm.Clear();
				}
				else
					argelm.Add( chars[ i ] );
			}

			// A trailing comma does not add an empty last item, and an empty input gives an empty
			// array.
			if ( argelm.Count > 0 )
			{
				arglist.Add( new String( (char[])argelm.ToArray( typeof( char ) ) ) );
			}

			return (string[])arglist.ToArray( typeof( string ) );
		}

		/// <summary>
		/// Get an arguments value.
		/// </summary>
		/// <returns>The arguments value</returns>
		string GetArgumentsValue()
		{
			// The items are joined with the same separator that GetFormedArguments splits on, so a
			// value can be read back and written again without changing.
			return String.Join( VersatileCommandParamProxy.separators, setup.ArgumentsScript );
		}

		/// <summary>
		/// Update values.
		/// </summary>
		void UpdateValues()
		{
			// 候補が変化したことを通知する。
			( (IDescriptorProxyManip)this.mnemonicProxy ).AssertCandidatesChange();
			( (IDescriptorProxyManip)this.mnemonicProxy ).AssertValueChange();
			( (IDescriptorProxyManip)this.argumentsProxy ).AssertCandidatesChange();
			( (IDescriptorProxyManip)this.argumentsProxy ).AssertValueChange();
		}
		/// <summary>
		/// A command setup
		/// </summary>
		private ICommandScript setup;
		/// <summary>
		/// A mnemonicProxy
		/// </summary>
		private DescriptorProxy mnemonicProxy;
		/// <summary>
		/// A argumentsProxy.
		/// </summary>
		private StringProxy argumentsProxy;

		/// <summary>
		/// argumetnsの区切り文字リスト
		/// </summary>
		static readonly string separators = ",";
	}
}
