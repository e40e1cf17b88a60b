/*
 * Describes a layout template by id, name and image URL, with Clone and modified property names.
 */
using System;

namespace eBay.SDK.Model
{
    public interface ILayoutTemplate
    {
        ILayoutTemplate Clone();
        IStringCollection ModifiedProperties { get; }
        int Id { get; set; }
        String Name { get; set; }
        String ImageUrl { get; set; }
    }
}
