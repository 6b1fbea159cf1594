/*
 * MatrixOperationItem copies the name, subjected flag and key of a preset sequence item for
 * display and keeps the item itself in Tag, while the base holder holds a reference to it.
 * MatrixOperationItemCollection is a typed wrapper over an ArrayList used to pass selections; for
 * example, the recall handler reads element 0's Tag.
 */
using System;
using System.Collections;

using AgModelsInterop = Agilent.B1500.InterOpModels;
using AgtmPrim = Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class MatrixOperationItem : AgModelsInterop.SingleAutoRefHolder {
		private string name;
		private bool subjected;
		private string key;
		private object tag;
		private bool iconEnabled;
		
		public MatrixOperationItem() {}
		public MatrixOperationItem(AgtmPrim.IMatrixPresetSequenceItem item) : this(item, true) {}
		/// <summary>
		/// The values are snapshots; later changes to the item show up only after Tag is assigned
		/// again.
		/// </summary>
		public MatrixOperationItem(AgtmPrim.IMatrixPresetSequenceItem item, bool iconEnabled) : base(item) {
			if ( item == null ) throw new ArgumentNullException();
			name = item.Profile.Name;
			subjected = item.Subjected;
			key = item.Key;
			tag = item;
			this.iconEnabled = iconEnabled;
		}

		public string Name { get { return name; } }
		public bool Subjected { get { return subjected; } set { subjected = value; } }
		public string Key { get { return key; } }
		public object Tag {
			get { return tag; }
			// Rejects null and points the base holder's reference at the new value. It re-reads
			// name, subjected and key only when the value is a preset sequence item; any other
			// object keeps the previous values.
			set {
				if ( value == null ) throw new ArgumentNullException();
				RenewAutoRef(tag = value);
				if ( value is AgtmPrim.IMatrixPresetSequenceItem ) {
					name = ((AgtmPrim.IMatrixPresetSequenceItem) value).Profile.Name;
					subjected = ((AgtmPrim.IMatrixPresetSequenceItem) value).Subjected;
					key = ((AgtmPrim.IMatrixPresetSequenceItem) value).Key;
				}
			}
		}

		public override string ToString() { return name; }
	}

	public class MatrixOperationItemCollection {
		private ArrayList items;

		public MatrixOperationItemCollection() { items = new ArrayList(); }
		/// <summary>
		/// Every element is checked before copying, so a null element throws before any list is
		/// built; Add and Insert do not check.
		/// </summary>
		public MatrixOperationItemCollection(MatrixOperationItem[] array) {
			if ( array == null ) throw new ArgumentNullException();
			foreach ( MatrixOperationItem moi in array ) {
				if ( moi == null ) throw new ArgumentNullException();
			}
			items = new ArrayList(array);
		}
		
		public int Count { get { return items.Count; } }
		public int Capacity { get { return items.Capacity; } set { items.Capacity = value; } }
		public MatrixOperationItem this[int index] { get { return (MatrixOperationItem) items[index]; } set { items[index] = value; } }

		public int IndexOf(MatrixOperationItem item) { return items.IndexOf(item); }
		/// <summary>
		/// Matches when Tag is the same object reference and Name is equal as a string, returning
		/// -1 when nothing matches; moi must not be null.
		/// </summary>
		public int IndexOfTestTag(MatrixOperationItem moi) {
			for ( int i=0; i<items.Count; i++ ) {
				if ( ((MatrixOperationItem)items[i]).Tag == moi.Tag && ((MatrixOperationItem)items[i]).Name == moi.Name ) {
					return i;
				}
			}
			return -1;
		}
		public void Add(MatrixOperationItem item) { items.Add(item); }
		public void Insert(int index, MatrixOperationItem item) { items.Insert(index, item); }
		public void RemoveAt(int index) { items.RemoveAt(index); }
		public void Clear() { items.Clear(); }
		public void CopyTo(Array array, int index) { items.CopyTo(array, index); }
		
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public MatrixOperationItem[] ToArray() { return (MatrixOperationItem[]) items.ToArray(typeof(MatrixOperationItem)); }
	}
}
