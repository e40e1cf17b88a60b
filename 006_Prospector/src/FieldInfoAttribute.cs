/*
 * A property-only attribute that stores a name and a Type, plus Minimum and Maximum bounds that
 * any code reading the attribute can pick up.
 */
using System;

// ReSharper disable once CheckNamespace
[AttributeUsage(AttributeTargets.Property)]
internal class FieldInfoAttribute : Attribute {
    private readonly string name;
    private readonly Type fieldType;
    /// <summary>
    /// Both bounds stay at 0.0 unless a named argument in the attribute usage sets them. Nothing
    /// here checks that Minimum is no greater than Maximum.
    /// </summary>
    private double minimum;
    private double maximum;

    public FieldInfoAttribute(string sName, Type type) {
        name = sName;
        fieldType = type;
    }

    public string Name => name;

    public Type FieldType => fieldType;

    public double Minimum {
        get => minimum;
        set => minimum = value;
    }

    public double Maximum {
        get => maximum;
        set => maximum = value;
    }
}
