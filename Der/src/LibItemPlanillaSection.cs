/// <summary>
/// Describes one named section of a planilla: its row count, its column count and its first
/// editable cell, all set by the constructor and exposed as plain read-write properties.
/// LibCollPlanillaSection creates these items through Add and finds them by Name; the constructor
/// stores whatever cell it is given, including null.
/// </summary>
public class LibItemPlanillaSection
{
    private string mName;
    private int mRowCount;
    private int mColCount;
    private LibItemFirstEditableCell mFirstEditableCell;

    public LibItemPlanillaSection(string valName, int valRowCount, int valColCount, LibItemFirstEditableCell valFirstEditableCell)
    {
        Name = valName;
        RowCount = valRowCount;
        ColCount = valColCount;
        FirstEditableCell = valFirstEditableCell;
    }

    public string Name
    {
        get
        {
            return mName;
        }
        set
        {
            mName = value;
        }
    }

    public int RowCount
    {
        get
        {
            return mRowCount;
        }
        set
        {
            mRowCount = value;
        }
    }

    public int ColCount
    {
        get
        {
            return mColCount;
        }
        set
        {
            mColCount = value;
        }
    }

    public LibItemFirstEditableCell FirstEditableCell
    {
        get
        {
            return mFirstEditableCell;
        }
        set
        {
            mFirstEditableCell = value;
        }
    }
}
