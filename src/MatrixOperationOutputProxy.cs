/*
 * Adapts one entry of an IMatrixOutputNames collection, picked by a fixed index, into an output
 * name that can be read and written. It also offers a lazily created string proxy that reads that
 * name through GetOutputValue. The same names object is handed to the SingleAutoRefHolder base.
 */
using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;

using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class MatrixOperationOutputProxy : SingleAutoRefHolder
	{
		private IMatrixOutputNames names;
        private int index;

        public MatrixOperationOutputProxy(IMatrixOutputNames argNames, int index)
            : base(argNames)
        {
            this.names = argNames;
            this.index = index;
        }

        public int Index
        {
            get { return this.index; }
        }

        public string OutputName
        {
            get { return this.names[this.index]; }
            set { this.names[this.index] = value; }
        }

        /// <summary>
        /// Works only after OutputProxy has been read once, since outputProxy is created there;
        /// before that the cast yields null and the call throws NullReferenceException.
        /// </summary>
        public void UpdateValue()
        {
            ((IStringReadProxyManip)outputProxy).AssertValueChange();
        }

        private string GetOutputValue()
        {
            return OutputName;
        }

        private StringReadProxy outputProxy;
        private StringReadProxy.GetValueMethod outputGetValueMethod;
        public IStringReadProxy OutputProxy
        {
            get
            {
                // Created on first access and then reused; the delegate it receives reads
                // names[index] whenever it is called, and the field keeps that delegate referenced
                // alongside the proxy.
                if (outputProxy == null)
                {
                    outputGetValueMethod = new StringReadProxy.GetValueMethod(this.GetOutputValue);
                    outputProxy = new StringReadProxy(outputGetValueMethod);
                }
                return outputProxy;
            }
        }
	}
}
