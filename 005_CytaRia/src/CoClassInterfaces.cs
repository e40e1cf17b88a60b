namespace CytaRia
{
    using System.Runtime.InteropServices;

    // Coclass interfaces: each carries the id of its default interface and names its class.
    [ComImport, Guid("AD9B5C53-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxClass))]
    public interface SyrevanBox : ISyrevanBox, _ISyrevanBoxEvents_Event
    {
    }

    [ComImport, Guid("AD9B5C53-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxIEClass))]
    public interface SyrevanBoxIE : ISyrevanBox, _ISyrevanBoxEventsIE_Event
    {
    }

    [ComImport, Guid("AD9B5C56-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxCellClass))]
    public interface SyrevanBoxCell : ISyrevanBoxCell
    {
    }

    [ComImport, Guid("AD9B5C58-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxColumnClass))]
    public interface SyrevanBoxColumn : ISyrevanBoxColumn
    {
    }

    [ComImport, Guid("AD9B5C5A-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxItemClass))]
    public interface SyrevanBoxItem : ISyrevanBoxItem
    {
    }

    [ComImport, Guid("AD9B5C5C-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxRowHeaderClass))]
    public interface SyrevanBoxRowHeader : ISyrevanBoxRowHeader
    {
    }

    [ComImport, Guid("AD9B5C5E-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxDropDownClass))]
    public interface SyrevanBoxDropDown : ISyrevanBoxDropDown
    {
    }

    [ComImport, Guid("AD9B5C60-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxEditClass))]
    public interface SyrevanBoxEdit : ISyrevanBoxEdit
    {
    }

    [ComImport, Guid("AD9B5C62-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxHeaderClass))]
    public interface SyrevanBoxHeader : ISyrevanBoxHeader
    {
    }

    [ComImport, Guid("AD9B5C64-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxItemsClass))]
    public interface SyrevanBoxItems : ISyrevanBoxItems
    {
    }

    [ComImport, Guid("AD9B5C66-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxRowHeadersClass))]
    public interface SyrevanBoxRowHeaders : ISyrevanBoxRowHeaders
    {
    }

    [ComImport, Guid("AD9B5C68-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxHeadersClass))]
    public interface SyrevanBoxHeaders : ISyrevanBoxHeaders
    {
    }

    [ComImport, Guid("AD9B5C6A-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxColumnsClass))]
    public interface SyrevanBoxColumns : ISyrevanBoxColumns
    {
    }

    [ComImport, Guid("AD9B5C6C-4F77-4325-9EEB-F7E2B0583BCE"), CoClass(typeof(SyrevanBoxRowColumnHeaderClass))]
    public interface SyrevanBoxRowColumnHeader : ISyrevanBoxRowColumnHeader
    {
    }

    [ComImport, Guid("EB61F431-6D05-11D3-8B9F-0040332EC366"), CoClass(typeof(DataObjectClass))]
    public interface DataObject : IVDMDataObject
    {
    }

    [ComImport, Guid("EB61F433-6D05-11D3-8B9F-0040332EC366"), CoClass(typeof(DataObjectFilesClass))]
    public interface DataObjectFiles : IVDMDataObjectFiles
    {
    }

    [ComImport, Guid("980702E1-0AB6-41B1-9B85-F8755A697255"), CoClass(typeof(SyrevanPictureObjectClass))]
    public interface SyrevanPictureObject : ISyrevanPictureObject, _ISyrevanPictureObjectEvents_Event
    {
    }
}
