using System;
using System.Xml.XPath;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Structure TimeLeft. Holds information on time left for active auctions.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class TimeLeft : ITimeLeft
	{
		/// <summary>
		/// The parts are stored independently and never normalized or range-checked. 90 minutes
		/// stays 90, and negatives are accepted. A caller wanting a total must combine them: 1 day,
		/// 2 hours, 3 minutes, 4 seconds is 86400 + 7200 + 180 + 4 = 93784 seconds.
		/// </summary>
		private int mDays = 0;
		private int mHours = 0;
		private int mSeconds = 0;
		private int mMinutes = 0;
		/// <summary>
		/// Time left structure.
		/// </summary>
		/// <param name="days">Days left in this item listing.</param>
		/// <param name="hours">Hours left in this item listing.</param>
		/// <param name="minutes">Minutes left in this item listing.</param>
		/// <param name="seconds">Seconds left in this item listing.</param>
		public TimeLeft(int days, int hours, int minutes, int seconds)
		{
			// The parameter order is days, hours, minutes, seconds. Assignment order here has no
			// effect.
			mDays = days;
			mHours = hours;
			mSeconds = seconds;
			mMinutes = minutes;
		}

		public TimeLeft()
		{
		}

		/// <summary>
		/// Days left in an item listing.
		/// </summary>
		public int Days
		{
			get	
			{
				return mDays;
			}
			set
			{
				mDays = value;
			}
		}

		/// <summary>
		/// Hours left in an item listing.
		/// </summary>
		public int Hours
		{
			get	
			{
				return mHours;
			}
			set
			{
				mHours = value;
			}
		}

		/// <summary>
		/// Minutes left in an item listing.
		/// </summary>
		public int Minutes
		{
			get	
			{
				return mMinutes;
			}
			set
			{
				mMinutes = value;
			}
		}

		/// <summary>
		/// Seconds left in an item listing.
		/// </summary>
		public int Seconds
		{
			get	
			{
				return mSeconds;
			}
			set
			{
				mSeconds = value;
			}
		}

		// <TimeLeft>
		//  <Days>483</Days>    
		//  <Hours>42</Hours>
		//  <Minutes>44</Minutes>
		//  <Seconds>18</Seconds>
		// </TimeLeft>
		internal static ITimeLeft ParseXml(XPathNavigator nav)
		{
			// The paths start with TimeLeft/, so the navigator must sit on the parent of the
			// TimeLeft element.
			int days = XmlUtil.GetInteger(nav, "TimeLeft/Days");
			int hours = XmlUtil.GetInteger(nav, "TimeLeft/Hours");
			int minutes = XmlUtil.GetInteger(nav, "TimeLeft/Minutes");
			int seconds = XmlUtil.GetInteger(nav, "TimeLeft/Seconds");
			return new TimeLeft(days, hours, minutes, seconds);
		}
	}

}
