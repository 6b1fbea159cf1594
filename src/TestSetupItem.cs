/*
 * Wraps one test descriptor for display. Its name, description and a bitmap made from its icon
 * bearer are read once, at construction.
 */
using System;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	#region TestSetupItem
	public class TestSetupItem : SingleAutoRefHolder
	{
		private IPrimitiveTestDescriptor target;
		private string name;
		private System.Drawing.Image icon;
		private string description;
		
		public TestSetupItem(IPrimitiveTestDescriptor target) : base(target)
		{
			// A null descriptor is rejected with an ArgumentNullException that carries no
			// parameter name.
			if (target == null)
			{
				throw new ArgumentNullException();
			}
			this.target = target;
			this.name = target.Profile.Name;
			// Each item gets its own new bitmap, which the selector pane copies into its image
			// list.
			this.icon = target.Profile.IconBearer.CreateBitmap();
			this.description = target.Profile.Description;
		}
		
		public IPrimitiveTestDescriptor Target
		{
			get
			{
				return this.target;
			}
		}
		
		public string Name
		{
			get
			{
				return this.name;
			}
		}
		
		public System.Drawing.Image Icon
		{
			get
			{
				return this.icon;
			}
		}
	
		public string Description
		{
			get
			{
				return this.description;
			}
		}
	}
	#endregion //TestSetupItem
}
