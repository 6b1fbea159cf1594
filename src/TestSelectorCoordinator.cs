/*
 * Builds one TestSetupItem per catalog entry, hands the whole list to the selector pane, and
 * records whichever item the pane reports when it raises ItemClicked. ShowTestSetup stores the
 * selection before it raises TestSelected, so handlers can read SelectedItem straight away.
 * onTestSelected starts with an empty Fallback handler, so raising it never needs a null check.
 * Disposing releases the pane and every item this class created.
 */
using System;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	#region TestSelectorCoordinator
	public class TestSelectorCoordinator : SingleAutoRefHolder
	{
		private IPrimitiveTestCatalog catalog;
		private TestSetupItemCollection items;
		private ITestSelectorPaneUI gui;
		private TestSetupItem setupItem;
		private EventHandler onTestSelected;
		
		public TestSelectorCoordinator(IPrimitiveTestCatalog catalog, ITestSelectorPaneUI gui) : base(catalog)
		{			
			this.catalog = catalog;
			this.items = new TestSetupItemCollection();

			// Count is read once into c, and the items keep catalog order, so entry i in the pane
			// matches catalog[i].
			for (int i = 0, c = catalog.Count; i < c; i++)
			{
				this.items.Add(new TestSetupItem(catalog[i]));
			}
			
			this.gui = gui;
			this.gui.AddRange(this.items);		
			this.gui.ItemClicked += new EventHandler(this.ShowTestSetup);
			this.setupItem = null;
			this.onTestSelected = new EventHandler(Fallback);		
		}
		
		public event EventHandler TestSelected
		{
			add
			{
				this.onTestSelected += value;
			}
			remove
			{
				this.onTestSelected -= value;
			}
		}		
		
		public bool FieldEnabled
		{
			get
			{
				return this.gui.Enabled;
			}
			set
			{
				this.gui.Enabled = value;
			}
		}

		/// <summary>
		/// Stays null until the pane first reports a click.
		/// </summary>
		public TestSetupItem SelectedItem
		{
			get
			{
				return this.setupItem;
			}
		}
		
		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{	
				this.gui.Dispose();
				
				// The items were created in the constructor, so they are owned here; clearing
				// afterwards leaves the collection empty.
				for (int i = 0; i < this.items.Count; i++)
				{
					this.items[i].Dispose();
				}
				
				this.items.Clear();
			}

			base.Dispose (disposing);
		}
		#endregion

		#region Private Function
		/// <summary>
		/// The pane raises ItemClicked only while its list has a selection, which GetSelectedItem
		/// needs.
		/// </summary>
		private void ShowTestSetup(object sender, EventArgs e)
		{
			this.setupItem = this.gui.GetSelectedItem();
			this.onTestSelected(this, e);
		}
		
		private static void Fallback(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
	#endregion //TestSelectorCoordinator
}
