namespace SyrevanBoxLib30
{
    using System.Runtime.InteropServices;

    // Coclass interfaces (SyrevanBoxDropDown, SyrevanBoxEdit, SyrevanBoxHeader(s) stand in SyrevanBoxDropDown.cs):
    // each carries the id of its default interface and names its class.
    [ComImport, Guid("7B7F1F53-174F-4204-9014-6F9F3FD14759"), CoClass(typeof(SyrevanBoxClass))]
    public interface SyrevanBox : ISyrevanBox, _ISyrevanBoxEvents_Event
    {
    }

    [ComImport, Guid("7B7F1F53-174F-4204-9014-6F9F3FD14759"), CoClass(typeof(SyrevanBoxIEClass))]
    public interface SyrevanBoxIE : ISyrevanBox, _ISyrevanBoxEventsIE_Event
    {
    }

    [ComImport, Guid("7B7F1F56-174F-4204-9014-6F9F3FD14759"), CoClass(typeof(SyrevanBoxCellClass))]
    public interface SyrevanBoxCell : ISyrevanBoxCell
    {
    }

    [ComImport, Guid("7B7F1F58-174F-4204-9014-6F9F3FD14759"), CoClass(typeof(SyrevanBoxColumnClass))]
    public interface SyrevanBoxColumn : ISyrevanBoxColumn
    {
    }

    [ComImport, Guid("7B7F1F5A-174F-4204-9014-6F9F3FD14759"), CoClass(typeof(SyrevanBoxItemClass))]
    public interface SyrevanBoxItem : ISyrevanBoxItem
    {
    }

    [ComImport, Guid("7B7F1F5C-174F-4204-9014-6F9F3FD14759"), CoClass(typeof(SyrevanBoxRowHeaderClass))]
    public interface SyrevanBoxRowHeader : ISyrevanBoxRowHeader
    {
    }

    [ComImport, Guid("7B7F1F64-174F-4204-9014-6F9F3FD14759"), CoClass(typeof(SyrevanBoxItemsClass))]
    public interface SyrevanBoxItems : ISyrevanBoxItems
    {
    }

    [ComImport, Guid("7B7F1F66-174F-4204-9014-6F9F3FD14759"), CoClass(typeof(SyrevanBoxRowHeadersClass))]
    public interface SyrevanBoxRowHeaders : ISyrevanBoxRowHeaders
    {
    }

    [ComImport, Guid("7B7F1F6A-174F-4204-9014-6F9F3FD14759"), CoClass(typeof(SyrevanBoxColumnsClass))]
    public interface SyrevanBoxColumns : ISyrevanBoxColumns
    {
    }

    [ComImport, Guid("7B7F1F6C-174F-4204-9014-6F9F3FD14759"), CoClass(typeof(SyrevanBoxRowColumnHeaderClass))]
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
}
