// Stands in for the enums of DevComponents.DotNetBar (a commercial toolbar/menu/docking library) that 006 names.
namespace DevComponents.DotNetBar
{
	// The value of a shortcut is its WinForms Keys combination (Control 0x20000, Shift 0x10000, key code);
	// besides the ones 006's code names, the keys a bar definition file may give its items.
	public enum eShortcut
	{
		None = 0, Del = 0x2E, Ins = 0x2D,
		F1 = 0x70, F2 = 0x71, F3 = 0x72, F4 = 0x73, F5 = 0x74, F6 = 0x75, F7 = 0x76, F8 = 0x77, F9 = 0x78, F10 = 0x79, F11 = 0x7A, F12 = 0x7B,
		CtrlA = 0x20041, CtrlB = 0x20042, CtrlC = 0x20043, CtrlD = 0x20044, CtrlE = 0x20045, CtrlF = 0x20046, CtrlG = 0x20047, CtrlH = 0x20048, CtrlI = 0x20049,
		CtrlJ = 0x2004A, CtrlK = 0x2004B, CtrlL = 0x2004C, CtrlM = 0x2004D, CtrlN = 0x2004E, CtrlO = 0x2004F, CtrlP = 0x20050, CtrlQ = 0x20051, CtrlR = 0x20052,
		CtrlS = 0x20053, CtrlT = 0x20054, CtrlU = 0x20055, CtrlV = 0x20056, CtrlW = 0x20057, CtrlX = 0x20058, CtrlY = 0x20059, CtrlZ = 0x2005A,
		CtrlShiftA = 0x30041, CtrlShiftB = 0x30042, CtrlShiftC = 0x30043, CtrlShiftD = 0x30044, CtrlShiftE = 0x30045, CtrlShiftF = 0x30046, CtrlShiftG = 0x30047, CtrlShiftH = 0x30048, CtrlShiftI = 0x30049,
		CtrlShiftJ = 0x3004A, CtrlShiftK = 0x3004B, CtrlShiftL = 0x3004C, CtrlShiftM = 0x3004D, CtrlShiftN = 0x3004E, CtrlShiftO = 0x3004F, CtrlShiftP = 0x30050, CtrlShiftQ = 0x30051, CtrlShiftR = 0x30052,
		CtrlShiftS = 0x30053, CtrlShiftT = 0x30054, CtrlShiftU = 0x30055, CtrlShiftV = 0x30056, CtrlShiftW = 0x30057, CtrlShiftX = 0x30058, CtrlShiftY = 0x30059, CtrlShiftZ = 0x3005A,
	}

	public enum eDotNetBarStyle { Office2000, Office2003, VS2005 }

	public enum eGrabHandleStyle { None, Double }

	public enum eBarState { Docked, Floating, AutoHide }

	public enum eAlertAnimation { None, BottomToTop, TopToBottom, LeftToRight, RightToLeft }
}
