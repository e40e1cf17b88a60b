/*
 * Holds a weight as a unit, pounds by default, and a quantity that starts at 0.0. Each setter adds
 * its property name to ModifiedProperties, which lists the values that have been assigned.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Sale
{
	/// <summary>
	/// Summary description for Weight.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class Weight : IWeight
	{
		private WeightUnits mUnit = WeightUnits.Pounds;
		private double mQuantity = 0.0;
		private IStringCollection mModifiedProperties = new StringCollection();

		#region ICloneable
		/// <summary>
		/// MemberwiseClone makes a shallow copy, so the clone shares the original's
		/// ModifiedProperties collection.
		/// </summary>
		public IWeight Clone()
		{
			return (IWeight)base.MemberwiseClone();
		}
		#endregion

		#region Properties
		public IStringCollection ModifiedProperties
		{
			get{return mModifiedProperties;}
		}
		public WeightUnits Unit
		{
			get { return mUnit; }
			set { mUnit = value; mModifiedProperties.AddUnique("Unit");}
		}
		public double Quantity
		{
			get { return mQuantity; }
			set { mQuantity = value; mModifiedProperties.AddUnique("Quantity");}
		}
		#endregion

	}
}
