/*
 * Holds a begin and an end DateTime and records in ModifiedProperties each property name assigned,
 * once per name because AddUnique is used. The two-date constructor goes through the setters, so
 * it records both names. The default constructor leaves the list empty and both dates at
 * DateTime.MinValue. Nothing checks the order of the two dates.
 */
using System;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Represents a range between a begin date and an end date.
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ClassInterfaceAttribute (
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class DateRangeImpl: IDateRange
	{
		private DateTime mBeginDate;
		private DateTime mEndDate;
		private IStringCollection mModifiedProperties = new StringCollection ();
		#region constructor
		public DateRangeImpl()
		{
		}
		public DateRangeImpl(DateTime beginDate, DateTime endDate)
		{
			BeginDate = beginDate;
			EndDate = endDate;
		}
		#endregion

		#region public property
		public DateTime BeginDate
		{
			get
			{
				return mBeginDate;
			}
			set
			{
				mBeginDate = value;
				mModifiedProperties.AddUnique("BeginDate");
			}
		}

		public DateTime EndDate
		{
			get
			{
				return mEndDate;
			}
			set
			{
				mEndDate = value;
				mModifiedProperties.AddUnique("EndDate");
			}
		}
		public IStringCollection ModifiedProperties
		{
			get
			{
				return mModifiedProperties;
			}
		}
		#endregion
	}
}
