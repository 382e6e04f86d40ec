/*
 * Name/value items for list controls: ToString returns the name so a ComboBox shows it, while
 * value and select carry the data; NV<T> adds a typed value and an extra integer.
 */
using System.Windows.Forms;


public class NV
{
    public string name;
    public int value;
    public int select;

    public NV(string name, int value)
    {
        this.name = name;
        this.value = value;
        this.select = 0;
    }
    public NV(string name, int value, int select)
    {
        this.name = name;
        this.value = value;

        this.select = select;
    }

    public override string ToString()
    {
        return name;
    }
    /// <summary>
    /// Builds a new instance on every call, so comparing an item to Empty by reference never
    /// matches.
    /// </summary>
    public static NV Empty { get { return new NV(null, 0, 0); } }
}

public class NV<T>
{
    public string Name;
    public T Value;
    public int Select;
    public int Paramm1;

    public NV(string name, T value, int select)
    {
        Name = name;
        Value = value;
        Select = select;
    }
    public NV(string name, T value, int select,int paramm1=0)
    {
        Name = name;
        Value = value;
        Select = select;
        Paramm1 = paramm1;
    }

    public override string ToString()
    {
        return Name;
    }
    /// <summary>
    /// Returns the non-generic NV, not an NV&lt;T&gt;.
    /// </summary>
    public static NV Empty { get { return new NV(null, 0, 0); } }
}
