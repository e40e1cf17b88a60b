/*
 * Defines plain data carriers for a set of control events, each paired with a handler delegate, in
 * two groups that match class for class and field for field and differ only in the
 * _ISyrevanBoxEventsIE_ or _ISyrevanBoxEvents_ prefix. Each class holds only public fields, and
 * its single constructor fills them straight from its arguments with no checks, defaults or
 * conversions. Each delegate takes a sender typed object and one carrier instance, and returns
 * void. So anything a handler wants to hand back has to be written into the carrier's fields. The
 * classes derive only from object, share no base type and hold no static state.
 */
namespace AxCytaRia
{
    #region _ISyrevanBoxEventsIE

    /// <summary>
    /// Holds one value, effect, typed object so it can carry any boxed value or null. The
    /// constructor stores it unchanged, and because the field is public and not readonly a handler
    /// can overwrite it.
    /// </summary>
    public class _ISyrevanBoxEventsIE_OLECompleteDragEvent
    {
        public object effect;
        public _ISyrevanBoxEventsIE_OLECompleteDragEvent(object effect)
        {
            this.effect = effect;
        }
    }

    /// <summary>
    /// data is an IntPtr, a raw pointer-sized value rather than a managed reference, so this class
    /// neither keeps what it points at alive nor releases it. The other five values are typed
    /// object and stored exactly as passed.
    /// </summary>
    public class _ISyrevanBoxEventsIE_OLEDragDropEvent
    {
        public System.IntPtr data;
        public object effect;
        public object button;
        public object shift;
        /// <summary>
        /// x and y are object rather than int, so a reader has to cast or convert them. An unboxing
        /// cast such as (int)x throws when the stored value is null.
        /// </summary>
        public object x;
        public object y;
        public _ISyrevanBoxEventsIE_OLEDragDropEvent(System.IntPtr data, object effect, object button, object shift, object x, object y)
        {
            this.data = data;
            this.effect = effect;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Has the drop carrier's fields plus targetIndex, passed second, and state, passed last. Seven
    /// of the eight parameters are typed object, so the compiler cannot catch arguments given in
    /// the wrong position.
    /// </summary>
    public class _ISyrevanBoxEventsIE_OLEDragOverEvent
    {
        public System.IntPtr data;
        public object targetIndex;
        public object effect;
        public object button;
        public object shift;
        public object x;
        public object y;
        public object state;
        public _ISyrevanBoxEventsIE_OLEDragOverEvent(System.IntPtr data, object targetIndex, object effect, object button, object shift, object x, object y, object state)
        {
            this.data = data;
            this.targetIndex = targetIndex;
            this.effect = effect;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.state = state;
        }
    }

    /// <summary>
    /// Pairs effect with defaultCursors, both typed object. Swapping them at a call site compiles
    /// and silently stores each value in the other field.
    /// </summary>
    public class _ISyrevanBoxEventsIE_OLEGiveFeedbackEvent
    {
        public object effect;
        public object defaultCursors;
        public _ISyrevanBoxEventsIE_OLEGiveFeedbackEvent(object effect, object defaultCursors)
        {
            this.effect = effect;
            this.defaultCursors = defaultCursors;
        }
    }

    /// <summary>
    /// Holds a pointer-sized data value and a format typed object. IntPtr is a struct, so the
    /// constructor copies it, and later writes to the field do not touch the caller's variable.
    /// </summary>
    public class _ISyrevanBoxEventsIE_OLESetDataEvent
    {
        public System.IntPtr data;
        public object format;
        public _ISyrevanBoxEventsIE_OLESetDataEvent(System.IntPtr data, object format)
        {
            this.data = data;
            this.format = format;
        }
    }

    /// <summary>
    /// Pairs data with allowedEffects. allowedEffects is a public, writable object field, so a
    /// handler can replace it in place.
    /// </summary>
    public class _ISyrevanBoxEventsIE_OLEStartDragEvent
    {
        public System.IntPtr data;
        public object allowedEffects;
        public _ISyrevanBoxEventsIE_OLEStartDragEvent(System.IntPtr data, object allowedEffects)
        {
            this.data = data;
            this.allowedEffects = allowedEffects;
        }
    }

    /// <summary>
    /// The only carrier here whose column field is named column rather than colNum. It is a short,
    /// so it holds values from -32768 through 32767.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ColumnSizeEvent
    {
        public short column;
        public _ISyrevanBoxEventsIE_ColumnSizeEvent(short column)
        {
            this.column = column;
        }
    }

    /// <summary>
    /// Same five fields and parameter order as the drag-starting and the four mouse carriers. These
    /// are separate classes with no common base, so a handler written for one cannot be attached
    /// where another is expected.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ContextMenuEvent
    {
        /// <summary>
        /// part uses an enum from the CytaRia namespace. A C# enum accepts any value of its
        /// underlying type, and the constructor does not check that the value is a defined member.
        /// </summary>
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        /// <summary>
        /// xPos and yPos are adjacent int parameters, so a call that swaps them compiles without
        /// warning and stores mirrored coordinates.
        /// </summary>
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEventsIE_ContextMenuEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Same field list and constructor order as the context-menu carrier: part, button, shift,
    /// xPos, yPos.
    /// </summary>
    public class _ISyrevanBoxEventsIE_DragStartingEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEventsIE_DragStartingEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Adds areaType, itemIndex and colNum to the part, button and shift set. colNum is a short
    /// while itemIndex is an int, so an int column value needs an explicit cast. For example, 40000
    /// cast unchecked becomes 40000 - 65536 = -25536.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ItemClickEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public CytaRia.SyrevanBoxAreaConstants areaType;
        public int itemIndex;
        public short colNum;
        public short button;
        public short shift;
        public _ISyrevanBoxEventsIE_ItemClickEvent(CytaRia.SyrevanBoxPortionConstants part, CytaRia.SyrevanBoxAreaConstants areaType, int itemIndex, short colNum, short button, short shift)
        {
            this.part = part;
            this.areaType = areaType;
            this.itemIndex = itemIndex;
            this.colNum = colNum;
            this.button = button;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Holds only an item index, as an int.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ItemCollapsedEvent
    {
        public int itemIndex;
        public _ISyrevanBoxEventsIE_ItemCollapsedEvent(int itemIndex)
        {
            this.itemIndex = itemIndex;
        }
    }

    /// <summary>
    /// Same fields and constructor order as the item-click carrier, but a distinct type. Code that
    /// treats clicks and double-clicks alike needs a handler for each.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ItemDblClkEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public CytaRia.SyrevanBoxAreaConstants areaType;
        public int itemIndex;
        public short colNum;
        public short button;
        public short shift;
        public _ISyrevanBoxEventsIE_ItemDblClkEvent(CytaRia.SyrevanBoxPortionConstants part, CytaRia.SyrevanBoxAreaConstants areaType, int itemIndex, short colNum, short button, short shift)
        {
            this.part = part;
            this.areaType = areaType;
            this.itemIndex = itemIndex;
            this.colNum = colNum;
            this.button = button;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Holds only an item index. It has the same shape as the collapsed and expanded carriers but
    /// is not interchangeable with them.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ItemDeletedEvent
    {
        public int itemIndex;
        public _ISyrevanBoxEventsIE_ItemDeletedEvent(int itemIndex)
        {
            this.itemIndex = itemIndex;
        }
    }

    /// <summary>
    /// Holds only an item index, stored exactly as given, with no range check against any item
    /// count.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ItemExpandedEvent
    {
        public int itemIndex;
        public _ISyrevanBoxEventsIE_ItemExpandedEvent(int itemIndex)
        {
            this.itemIndex = itemIndex;
        }
    }

    /// <summary>
    /// keyCode is object while shift is short, so the key value may arrive boxed and must be cast
    /// or converted before any numeric comparison.
    /// </summary>
    public class _ISyrevanBoxEventsIE_KeyDownEvent
    {
        public object keyCode;
        public short shift;
        public _ISyrevanBoxEventsIE_KeyDownEvent(object keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Single public object field, so a handler can replace the stored key value in place.
    /// </summary>
    public class _ISyrevanBoxEventsIE_KeyPressEvent
    {
        public object keyAscii;
        public _ISyrevanBoxEventsIE_KeyPressEvent(object keyAscii)
        {
            this.keyAscii = keyAscii;
        }
    }

    /// <summary>
    /// Same two fields and order as the key-down carrier, kept as a separate type.
    /// </summary>
    public class _ISyrevanBoxEventsIE_KeyUpEvent
    {
        public object keyCode;
        public short shift;
        public _ISyrevanBoxEventsIE_KeyUpEvent(object keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Same five-field shape as the context-menu carrier: an enum part, two shorts, then two int
    /// coordinates.
    /// </summary>
    public class _ISyrevanBoxEventsIE_MouseDblClkEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEventsIE_MouseDblClkEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Same five-field shape, and no button or shift combinations are validated here.
    /// </summary>
    public class _ISyrevanBoxEventsIE_MouseDownEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEventsIE_MouseDownEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Same five-field shape. Each instance is a new allocation, and nothing here pools or reuses
    /// instances.
    /// </summary>
    public class _ISyrevanBoxEventsIE_MouseMoveEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEventsIE_MouseMoveEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Same five-field shape as the other mouse carriers.
    /// </summary>
    public class _ISyrevanBoxEventsIE_MouseUpEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEventsIE_MouseUpEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Wraps a single bool. Because it is a public field, a handler can overwrite it, and any later
    /// handler in the same multicast invocation sees the new value.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ShowingEvent
    {
        public bool show;
        public _ISyrevanBoxEventsIE_ShowingEvent(bool show)
        {
            this.show = show;
        }
    }

    /// <summary>
    /// Takes seven values in the order text1, text2, vData1, vData2, value1, value2, retVal. Each
    /// neighbouring pair shares a type, so swapping the 1 and 2 arguments at a call site compiles
    /// and reverses which side is stored where.
    /// </summary>
    public class _ISyrevanBoxEventsIE_SortCompareEvent
    {
        public string text1;
        public string text2;
        public object vData1;
        public object vData2;
        public int value1;
        public int value2;
        /// <summary>
        /// retVal is typed object and starts as whatever was passed in, null included. The
        /// delegates return void, so a handler that produces a result has to assign it here.
        /// </summary>
        public object retVal;
        public _ISyrevanBoxEventsIE_SortCompareEvent(string text1, string text2, object vData1, object vData2, int value1, int value2, object retVal)
        {
            this.text1 = text1;
            this.text2 = text2;
            this.vData1 = vData1;
            this.vData2 = vData2;
            this.value1 = value1;
            this.value2 = value2;
            this.retVal = retVal;
        }
    }

    /// <summary>
    /// Holds text as object, itemIndex as int and colNum as short. Because text is public, a
    /// handler can replace it.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ToolTipCellEvent
    {
        public object text;
        public int itemIndex;
        public short colNum;
        public _ISyrevanBoxEventsIE_ToolTipCellEvent(object text, int itemIndex, short colNum)
        {
            this.text = text;
            this.itemIndex = itemIndex;
            this.colNum = colNum;
        }
    }

    /// <summary>
    /// Column-only variant with no itemIndex, holding text and colNum.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ToolTipColumnEvent
    {
        public object text;
        public short colNum;
        public _ISyrevanBoxEventsIE_ToolTipColumnEvent(object text, short colNum)
        {
            this.text = text;
            this.colNum = colNum;
        }
    }

    /// <summary>
    /// Same three fields and order as the cell tooltip carrier, as a separate type.
    /// </summary>
    public class _ISyrevanBoxEventsIE_ToolTipVScrollEvent
    {
        public object text;
        public int itemIndex;
        public short colNum;
        public _ISyrevanBoxEventsIE_ToolTipVScrollEvent(object text, int itemIndex, short colNum)
        {
            this.text = text;
            this.itemIndex = itemIndex;
            this.colNum = colNum;
        }
    }

    /// <summary>
    /// Every delegate in this group returns void and takes the sender as object plus its matching
    /// carrier. When several handlers are combined into one multicast delegate, they run in the
    /// order they were attached and all receive the same instance, so later handlers see fields
    /// written by earlier ones. An exception thrown by one handler skips the rest.
    /// </summary>
    public delegate void _ISyrevanBoxEventsIE_OLECompleteDragEventHandler(object sender, _ISyrevanBoxEventsIE_OLECompleteDragEvent e);
    public delegate void _ISyrevanBoxEventsIE_OLEDragDropEventHandler(object sender, _ISyrevanBoxEventsIE_OLEDragDropEvent e);
    public delegate void _ISyrevanBoxEventsIE_OLEDragOverEventHandler(object sender, _ISyrevanBoxEventsIE_OLEDragOverEvent e);
    public delegate void _ISyrevanBoxEventsIE_OLEGiveFeedbackEventHandler(object sender, _ISyrevanBoxEventsIE_OLEGiveFeedbackEvent e);
    public delegate void _ISyrevanBoxEventsIE_OLESetDataEventHandler(object sender, _ISyrevanBoxEventsIE_OLESetDataEvent e);
    public delegate void _ISyrevanBoxEventsIE_OLEStartDragEventHandler(object sender, _ISyrevanBoxEventsIE_OLEStartDragEvent e);
    public delegate void _ISyrevanBoxEventsIE_ColumnSizeEventHandler(object sender, _ISyrevanBoxEventsIE_ColumnSizeEvent e);
    public delegate void _ISyrevanBoxEventsIE_ContextMenuEventHandler(object sender, _ISyrevanBoxEventsIE_ContextMenuEvent e);
    public delegate void _ISyrevanBoxEventsIE_DragStartingEventHandler(object sender, _ISyrevanBoxEventsIE_DragStartingEvent e);
    public delegate void _ISyrevanBoxEventsIE_ItemClickEventHandler(object sender, _ISyrevanBoxEventsIE_ItemClickEvent e);
    public delegate void _ISyrevanBoxEventsIE_ItemCollapsedEventHandler(object sender, _ISyrevanBoxEventsIE_ItemCollapsedEvent e);
    public delegate void _ISyrevanBoxEventsIE_ItemDblClkEventHandler(object sender, _ISyrevanBoxEventsIE_ItemDblClkEvent e);
    public delegate void _ISyrevanBoxEventsIE_ItemDeletedEventHandler(object sender, _ISyrevanBoxEventsIE_ItemDeletedEvent e);
    public delegate void _ISyrevanBoxEventsIE_ItemExpandedEventHandler(object sender, _ISyrevanBoxEventsIE_ItemExpandedEvent e);
    public delegate void _ISyrevanBoxEventsIE_KeyDownEventHandler(object sender, _ISyrevanBoxEventsIE_KeyDownEvent e);
    public delegate void _ISyrevanBoxEventsIE_KeyPressEventHandler(object sender, _ISyrevanBoxEventsIE_KeyPressEvent e);
    public delegate void _ISyrevanBoxEventsIE_KeyUpEventHandler(object sender, _ISyrevanBoxEventsIE_KeyUpEvent e);
    public delegate void _ISyrevanBoxEventsIE_MouseDblClkEventHandler(object sender, _ISyrevanBoxEventsIE_MouseDblClkEvent e);
    public delegate void _ISyrevanBoxEventsIE_MouseDownEventHandler(object sender, _ISyrevanBoxEventsIE_MouseDownEvent e);
    public delegate void _ISyrevanBoxEventsIE_MouseMoveEventHandler(object sender, _ISyrevanBoxEventsIE_MouseMoveEvent e);
    public delegate void _ISyrevanBoxEventsIE_MouseUpEventHandler(object sender, _ISyrevanBoxEventsIE_MouseUpEvent e);
    public delegate void _ISyrevanBoxEventsIE_ShowingEventHandler(object sender, _ISyrevanBoxEventsIE_ShowingEvent e);
    public delegate void _ISyrevanBoxEventsIE_SortCompareEventHandler(object sender, _ISyrevanBoxEventsIE_SortCompareEvent e);
    public delegate void _ISyrevanBoxEventsIE_ToolTipCellEventHandler(object sender, _ISyrevanBoxEventsIE_ToolTipCellEvent e);
    public delegate void _ISyrevanBoxEventsIE_ToolTipColumnEventHandler(object sender, _ISyrevanBoxEventsIE_ToolTipColumnEvent e);
    public delegate void _ISyrevanBoxEventsIE_ToolTipVScrollEventHandler(object sender, _ISyrevanBoxEventsIE_ToolTipVScrollEvent e);

    #endregion

    #region _ISyrevanBoxEvents

    /// <summary>
    /// Counterpart of the IE group's complete-drag carrier with the same effect field. The two
    /// types are unrelated, so a field added to one must also be added to the other to keep the
    /// groups matched.
    /// </summary>
    public class _ISyrevanBoxEvents_OLECompleteDragEvent
    {
        public object effect;
        public _ISyrevanBoxEvents_OLECompleteDragEvent(object effect)
        {
            this.effect = effect;
        }
    }

    /// <summary>
    /// Same six fields and order as the IE drop carrier: an IntPtr data followed by five object
    /// values, all stored as passed.
    /// </summary>
    public class _ISyrevanBoxEvents_OLEDragDropEvent
    {
        public System.IntPtr data;
        public object effect;
        public object button;
        public object shift;
        public object x;
        public object y;
        public _ISyrevanBoxEvents_OLEDragDropEvent(System.IntPtr data, object effect, object button, object shift, object x, object y)
        {
            this.data = data;
            this.effect = effect;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Eight parameters with data first, targetIndex second and state last. All but data are
    /// object, so argument order is the only safeguard against misplaced values.
    /// </summary>
    public class _ISyrevanBoxEvents_OLEDragOverEvent
    {
        public System.IntPtr data;
        public object targetIndex;
        public object effect;
        public object button;
        public object shift;
        public object x;
        public object y;
        public object state;
        public _ISyrevanBoxEvents_OLEDragOverEvent(System.IntPtr data, object targetIndex, object effect, object button, object shift, object x, object y, object state)
        {
            this.data = data;
            this.targetIndex = targetIndex;
            this.effect = effect;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.state = state;
        }
    }

    /// <summary>
    /// effect and defaultCursors are both object and sit side by side, so a swapped call compiles
    /// unnoticed.
    /// </summary>
    public class _ISyrevanBoxEvents_OLEGiveFeedbackEvent
    {
        public object effect;
        public object defaultCursors;
        public _ISyrevanBoxEvents_OLEGiveFeedbackEvent(object effect, object defaultCursors)
        {
            this.effect = effect;
            this.defaultCursors = defaultCursors;
        }
    }

    /// <summary>
    /// data is copied by value as an IntPtr, and format is stored as an object reference, so a
    /// mutable object passed in stays shared with the caller.
    /// </summary>
    public class _ISyrevanBoxEvents_OLESetDataEvent
    {
        public System.IntPtr data;
        public object format;
        public _ISyrevanBoxEvents_OLESetDataEvent(System.IntPtr data, object format)
        {
            this.data = data;
            this.format = format;
        }
    }

    /// <summary>
    /// Holds data and allowedEffects, mirroring the IE start-drag carrier field for field.
    /// </summary>
    public class _ISyrevanBoxEvents_OLEStartDragEvent
    {
        public System.IntPtr data;
        public object allowedEffects;
        public _ISyrevanBoxEvents_OLEStartDragEvent(System.IntPtr data, object allowedEffects)
        {
            this.data = data;
            this.allowedEffects = allowedEffects;
        }
    }

    /// <summary>
    /// Single short field named column, the same range limit as its IE counterpart.
    /// </summary>
    public class _ISyrevanBoxEvents_ColumnSizeEvent
    {
        public short column;
        public _ISyrevanBoxEvents_ColumnSizeEvent(short column)
        {
            this.column = column;
        }
    }

    /// <summary>
    /// Five-field shape shared with the drag-starting and mouse carriers in this group, each a
    /// separate class.
    /// </summary>
    public class _ISyrevanBoxEvents_ContextMenuEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEvents_ContextMenuEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Same fields and order as the context-menu carrier above: part, button, shift, xPos, yPos.
    /// </summary>
    public class _ISyrevanBoxEvents_DragStartingEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEvents_DragStartingEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Six fields in the order part, areaType, itemIndex, colNum, button, shift. colNum, button and
    /// shift are all short, so any two of them can be swapped at a call site without a compile
    /// error.
    /// </summary>
    public class _ISyrevanBoxEvents_ItemClickEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public CytaRia.SyrevanBoxAreaConstants areaType;
        public int itemIndex;
        public short colNum;
        public short button;
        public short shift;
        public _ISyrevanBoxEvents_ItemClickEvent(CytaRia.SyrevanBoxPortionConstants part, CytaRia.SyrevanBoxAreaConstants areaType, int itemIndex, short colNum, short button, short shift)
        {
            this.part = part;
            this.areaType = areaType;
            this.itemIndex = itemIndex;
            this.colNum = colNum;
            this.button = button;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Holds only an int item index, with no range check.
    /// </summary>
    public class _ISyrevanBoxEvents_ItemCollapsedEvent
    {
        public int itemIndex;
        public _ISyrevanBoxEvents_ItemCollapsedEvent(int itemIndex)
        {
            this.itemIndex = itemIndex;
        }
    }

    /// <summary>
    /// Same six fields as the item-click carrier in this group, as a distinct type.
    /// </summary>
    public class _ISyrevanBoxEvents_ItemDblClkEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public CytaRia.SyrevanBoxAreaConstants areaType;
        public int itemIndex;
        public short colNum;
        public short button;
        public short shift;
        public _ISyrevanBoxEvents_ItemDblClkEvent(CytaRia.SyrevanBoxPortionConstants part, CytaRia.SyrevanBoxAreaConstants areaType, int itemIndex, short colNum, short button, short shift)
        {
            this.part = part;
            this.areaType = areaType;
            this.itemIndex = itemIndex;
            this.colNum = colNum;
            this.button = button;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Holds only an item index, stored unchanged.
    /// </summary>
    public class _ISyrevanBoxEvents_ItemDeletedEvent
    {
        public int itemIndex;
        public _ISyrevanBoxEvents_ItemDeletedEvent(int itemIndex)
        {
            this.itemIndex = itemIndex;
        }
    }

    /// <summary>
    /// Holds only an item index, with the same shape as the collapsed and deleted carriers.
    /// </summary>
    public class _ISyrevanBoxEvents_ItemExpandedEvent
    {
        public int itemIndex;
        public _ISyrevanBoxEvents_ItemExpandedEvent(int itemIndex)
        {
            this.itemIndex = itemIndex;
        }
    }

    /// <summary>
    /// keyCode is object and shift is short, matching the IE key-down carrier.
    /// </summary>
    public class _ISyrevanBoxEvents_KeyDownEvent
    {
        public object keyCode;
        public short shift;
        public _ISyrevanBoxEvents_KeyDownEvent(object keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Single public object field that a handler can overwrite.
    /// </summary>
    public class _ISyrevanBoxEvents_KeyPressEvent
    {
        public object keyAscii;
        public _ISyrevanBoxEvents_KeyPressEvent(object keyAscii)
        {
            this.keyAscii = keyAscii;
        }
    }

    /// <summary>
    /// Same two fields and order as the key-down carrier in this group.
    /// </summary>
    public class _ISyrevanBoxEvents_KeyUpEvent
    {
        public object keyCode;
        public short shift;
        public _ISyrevanBoxEvents_KeyUpEvent(object keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Five-field mouse shape: part, button, shift, xPos, yPos.
    /// </summary>
    public class _ISyrevanBoxEvents_MouseDblClkEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEvents_MouseDblClkEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Same five-field mouse shape, stored without validation.
    /// </summary>
    public class _ISyrevanBoxEvents_MouseDownEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEvents_MouseDownEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Same five-field mouse shape, and each instance is a separate allocation.
    /// </summary>
    public class _ISyrevanBoxEvents_MouseMoveEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEvents_MouseMoveEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Same five-field mouse shape as the other carriers in this group.
    /// </summary>
    public class _ISyrevanBoxEvents_MouseUpEvent
    {
        public CytaRia.SyrevanBoxPortionConstants part;
        public short button;
        public short shift;
        public int xPos;
        public int yPos;
        public _ISyrevanBoxEvents_MouseUpEvent(CytaRia.SyrevanBoxPortionConstants part, short button, short shift, int xPos, int yPos)
        {
            this.part = part;
            this.button = button;
            this.shift = shift;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Single writable bool that later handlers in the same invocation observe after any change.
    /// </summary>
    public class _ISyrevanBoxEvents_ShowingEvent
    {
        public bool show;
        public _ISyrevanBoxEvents_ShowingEvent(bool show)
        {
            this.show = show;
        }
    }

    /// <summary>
    /// Same seven-value constructor order as the IE sort carrier, with the same risk that swapped
    /// neighbours of equal type compile silently.
    /// </summary>
    public class _ISyrevanBoxEvents_SortCompareEvent
    {
        public string text1;
        public string text2;
        public object vData1;
        public object vData2;
        public int value1;
        public int value2;
        /// <summary>
        /// retVal is object and is the only channel back from a void handler. It holds whatever the
        /// constructor received until a handler assigns it.
        /// </summary>
        public object retVal;
        public _ISyrevanBoxEvents_SortCompareEvent(string text1, string text2, object vData1, object vData2, int value1, int value2, object retVal)
        {
            this.text1 = text1;
            this.text2 = text2;
            this.vData1 = vData1;
            this.vData2 = vData2;
            this.value1 = value1;
            this.value2 = value2;
            this.retVal = retVal;
        }
    }

    /// <summary>
    /// text is object, itemIndex is int and colNum is short, mirroring the IE cell tooltip carrier.
    /// </summary>
    public class _ISyrevanBoxEvents_ToolTipCellEvent
    {
        public object text;
        public int itemIndex;
        public short colNum;
        public _ISyrevanBoxEvents_ToolTipCellEvent(object text, int itemIndex, short colNum)
        {
            this.text = text;
            this.itemIndex = itemIndex;
            this.colNum = colNum;
        }
    }

    /// <summary>
    /// Holds text and colNum only, with no item index.
    /// </summary>
    public class _ISyrevanBoxEvents_ToolTipColumnEvent
    {
        public object text;
        public short colNum;
        public _ISyrevanBoxEvents_ToolTipColumnEvent(object text, short colNum)
        {
            this.text = text;
            this.colNum = colNum;
        }
    }

    /// <summary>
    /// Same three fields as the cell tooltip carrier in this group, kept as its own type.
    /// </summary>
    public class _ISyrevanBoxEvents_ToolTipVScrollEvent
    {
        public object text;
        public int itemIndex;
        public short colNum;
        public _ISyrevanBoxEvents_ToolTipVScrollEvent(object text, int itemIndex, short colNum)
        {
            this.text = text;
            this.itemIndex = itemIndex;
            this.colNum = colNum;
        }
    }

    /// <summary>
    /// Delegates for this group, matching the IE group one for one. Each takes the sender as object
    /// and returns void, so results reach the caller only through the carrier's public fields.
    /// </summary>
    public delegate void _ISyrevanBoxEvents_OLECompleteDragEventHandler(object sender, _ISyrevanBoxEvents_OLECompleteDragEvent e);
    public delegate void _ISyrevanBoxEvents_OLEDragDropEventHandler(object sender, _ISyrevanBoxEvents_OLEDragDropEvent e);
    public delegate void _ISyrevanBoxEvents_OLEDragOverEventHandler(object sender, _ISyrevanBoxEvents_OLEDragOverEvent e);
    public delegate void _ISyrevanBoxEvents_OLEGiveFeedbackEventHandler(object sender, _ISyrevanBoxEvents_OLEGiveFeedbackEvent e);
    public delegate void _ISyrevanBoxEvents_OLESetDataEventHandler(object sender, _ISyrevanBoxEvents_OLESetDataEvent e);
    public delegate void _ISyrevanBoxEvents_OLEStartDragEventHandler(object sender, _ISyrevanBoxEvents_OLEStartDragEvent e);
    public delegate void _ISyrevanBoxEvents_ColumnSizeEventHandler(object sender, _ISyrevanBoxEvents_ColumnSizeEvent e);
    public delegate void _ISyrevanBoxEvents_ContextMenuEventHandler(object sender, _ISyrevanBoxEvents_ContextMenuEvent e);
    public delegate void _ISyrevanBoxEvents_DragStartingEventHandler(object sender, _ISyrevanBoxEvents_DragStartingEvent e);
    public delegate void _ISyrevanBoxEvents_ItemClickEventHandler(object sender, _ISyrevanBoxEvents_ItemClickEvent e);
    public delegate void _ISyrevanBoxEvents_ItemCollapsedEventHandler(object sender, _ISyrevanBoxEvents_ItemCollapsedEvent e);
    public delegate void _ISyrevanBoxEvents_ItemDblClkEventHandler(object sender, _ISyrevanBoxEvents_ItemDblClkEvent e);
    public delegate void _ISyrevanBoxEvents_ItemDeletedEventHandler(object sender, _ISyrevanBoxEvents_ItemDeletedEvent e);
    public delegate void _ISyrevanBoxEvents_ItemExpandedEventHandler(object sender, _ISyrevanBoxEvents_ItemExpandedEvent e);
    public delegate void _ISyrevanBoxEvents_KeyDownEventHandler(object sender, _ISyrevanBoxEvents_KeyDownEvent e);
    public delegate void _ISyrevanBoxEvents_KeyPressEventHandler(object sender, _ISyrevanBoxEvents_KeyPressEvent e);
    public delegate void _ISyrevanBoxEvents_KeyUpEventHandler(object sender, _ISyrevanBoxEvents_KeyUpEvent e);
    public delegate void _ISyrevanBoxEvents_MouseDblClkEventHandler(object sender, _ISyrevanBoxEvents_MouseDblClkEvent e);
    public delegate void _ISyrevanBoxEvents_MouseDownEventHandler(object sender, _ISyrevanBoxEvents_MouseDownEvent e);
    public delegate void _ISyrevanBoxEvents_MouseMoveEventHandler(object sender, _ISyrevanBoxEvents_MouseMoveEvent e);
    public delegate void _ISyrevanBoxEvents_MouseUpEventHandler(object sender, _ISyrevanBoxEvents_MouseUpEvent e);
    public delegate void _ISyrevanBoxEvents_ShowingEventHandler(object sender, _ISyrevanBoxEvents_ShowingEvent e);
    public delegate void _ISyrevanBoxEvents_SortCompareEventHandler(object sender, _ISyrevanBoxEvents_SortCompareEvent e);
    public delegate void _ISyrevanBoxEvents_ToolTipCellEventHandler(object sender, _ISyrevanBoxEvents_ToolTipCellEvent e);
    public delegate void _ISyrevanBoxEvents_ToolTipColumnEventHandler(object sender, _ISyrevanBoxEvents_ToolTipColumnEvent e);
    public delegate void _ISyrevanBoxEvents_ToolTipVScrollEventHandler(object sender, _ISyrevanBoxEvents_ToolTipVScrollEvent e);

    #endregion
}
