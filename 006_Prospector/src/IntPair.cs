/// <summary>
/// Holds two mutable integers, each read and written through a same-named pair of overloaded get
/// and set methods; a new instance starts with both at zero.
/// </summary>
internal class IntPair {
    private int first;
    private int second;
    [System.Runtime.CompilerServices.SpecialName]
    public int First() {
        return first;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void First(int value) {
        first = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public int Second() {
        return second;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void Second(int value) {
        second = value;
    }
    public IntPair() {
    }
}
