/*
 * A typed wrapper over an ArrayList that stores TestSetupItem entries and casts them on the way
 * out. The array constructor rejects a null array or any null element. Add and Insert pass their
 * argument straight to the list unchecked.
 */
using System;
using System.Collections;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	#region TestSetupItemCollection
	public class TestSetupItemCollection 
	{
		private ArrayList items;
		
		public TestSetupItemCollection() 
		{
			this.items = new ArrayList();
		}
	
 		public TestSetupItemCollection(TestSetupItem[] array)
		{
			if (array == null)
			{
				throw new ArgumentNullException();
			}
			// Every element is checked before the list is built, so a null anywhere leaves no
			// partial collection.
			foreach (TestSetupItem item in array)
			{
				if (item == null)
				{
					throw new ArgumentNullException();
				}
			}	
			
			this.items = new ArrayList(array);
		}
		
		public int Count
		{
			get
			{
				return this.items.Count;
			}
		}
		
		/// <summary>
		/// As with ArrayList, setting the capacity below Count throws ArgumentOutOfRangeException.
		/// </summary>
		public int Capacity
		{
			get
			{
				return this.items.Capacity;
			}
			set   
			{
				this.items.Capacity=value;
			}
		}

		/// <summary>
		/// Read-only indexer; an index outside 0..Count-1 throws from the underlying ArrayList.
		/// </summary>
		public TestSetupItem this[ int index ]
		{
			get
			{ 
				return (TestSetupItem)this.items[index];  
			} 
		}
		
		public int IndexOf(TestSetupItem item) 
		{
			return this.items.IndexOf(item);
		}
		
		public void Add(TestSetupItem item) 
		{
			this.items.Add(item);
		}
		
		public void Insert(int index, TestSetupItem item) 
		{
			this.items.Insert(index, item);
		}
	
		public void Clear() 
		{
			this.items.Clear();
		}
		
		public void CopyTo(Array array, int index)
		{
			this.items.CopyTo(array, index); 
		}
	
		/// <summary>
		/// Lets foreach run over the collection by pattern, although the class declares no
		/// collection interface.
		/// </summary>
		public IEnumerator GetEnumerator() 
		{
			return this.items.GetEnumerator();
		}	
	}
	#endregion //TestSetupItemCollection
}
