/*
 * Builds a GetOrders request from optional filters and returns the orders in the response. Each
 * filter setter records its name in ModifiedProperties, and GetOrders writes an element only for
 * recorded names. The order id list is the exception: it is written whenever it is non-null and
 * non-empty. The date bounds are checked again against the date range's own ModifiedProperties, so
 * only the bounds set on it are sent. Each /eBay/Orders/Order node is turned into an order by
 * Order.FromXml and added in document order.
 */
using System;
using System.Xml;

using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetOrders.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetOrdersCall : APICall, IGetOrdersCall
	{
		/// <summary>
		/// These hold enum defaults until assigned and are sent only after assignment through their
		/// properties.
		/// </summary>
		OrderRoles			mOrderRole;
		OrderStatusEnum		mOrderStatus;
		/// <summary>
		/// Starts empty, so no ids are sent by default. Ids added straight to this collection are
		/// still sent, because GetOrders checks the count rather than ModifiedProperties.
		/// </summary>
		IStringCollection	mOrderIdList = new StringCollection();
		IDateRange			mDateRange = null;

		public GetOrdersCall() {}

		public GetOrdersCall(IApiSession mgr):base(mgr) {}

		public IAPICall ApiCall { get { return this; } }

		public IStringCollection OrderIdList
		{
			get { return  mOrderIdList;	} 
			set 
			{
				mOrderIdList = value;
				ModifiedProperties.AddUnique("OrderIdList");
			}
		}

		public OrderRoles OrderRole
		{
			get { return mOrderRole; }
			set 
			{
				mOrderRole = value;
				ModifiedProperties.AddUnique("OrderRole");
			}
		}

		public OrderStatusEnum OrderStatus
		{
			get { return mOrderStatus; }
			set 
			{
				mOrderStatus = value;
				ModifiedProperties.AddUnique("OrderStatus");
			}
		}

		public IDateRange DateRange
		{
			get { return mDateRange; }
			set
			{
				mDateRange = value;
				ModifiedProperties.AddUnique("DateRange");
			}
		}

		public IOrderCollection GetOrders()
		{
			Verb = "GetOrders";

			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);

			XmlNode orderIdListNode;
			if (mOrderIdList != null && (mOrderIdList.Count != 0))
			{
				orderIdListNode = XmlUtil.AddChild(doc, requestNode, "OrderIdList");
				foreach (string id in mOrderIdList)
					XmlUtil.AddChild(doc, orderIdListNode, "OrderId", id);
			}

			if (ModifiedProperties.Contains("DateRange"))
			{
				// The request element is named StartDate although the property is BeginDate, and
				// either bound may be sent alone.
				if (DateRange.ModifiedProperties.Contains("BeginDate"))
					XmlUtil.AddChild(doc, requestNode, "StartDate", DateRange.BeginDate);
				if (DateRange.ModifiedProperties.Contains("EndDate"))
					XmlUtil.AddChild(doc, requestNode, "EndDate", DateRange.EndDate);
			}

			// Both enums are sent as their numeric value cast to long, not by name.
			if (ModifiedProperties.Contains("OrderRole"))
				XmlUtil.AddChild(doc, requestNode, "OrderRole", (long)OrderRole);
			if (ModifiedProperties.Contains("OrderStatus"))
				XmlUtil.AddChild(doc, requestNode, "OrderStatus", (long)OrderStatus);

			XmlDocument responseDoc = Execute(doc);

			IOrderCollection orders = new OrderCollection();

			XmlNodeList nodes = responseDoc.SelectNodes("/eBay/Orders/Order");

			foreach (XmlNode node in nodes) {
				IOrder order = eBay.SDK.Model.Sale.Order.FromXml(node);
				orders.Add(order);
			}

			return orders;
		}
	}
}
