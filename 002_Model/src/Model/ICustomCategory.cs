/*
 * Holds a custom category as an integer id and a name.
 */
using System;

namespace eBay.SDK.Model
{
    public interface ICustomCategory
    {
        int Id { get; set; }
        String Name { get; set; }
    }
}
