/// <summary>
/// Holds the row and column indexes of a section's first editable cell. The parameterless
/// constructor sets both to -1, which stays as the value when no position is given.
/// </summary>
public class LibItemFirstEditableCell
{
    private int mRowIndex;
    private int mColIndex;

    public LibItemFirstEditableCell()
    {
        RowIndex = -1;
        ColIndex = -1;
    }

    public LibItemFirstEditableCell(int valRowIndex, int valColIndex)
    {
        RowIndex = valRowIndex;
        ColIndex = valColIndex;
    }

    public int RowIndex
    {
        get
        {
            return mRowIndex;
        }
        set
        {
            mRowIndex = value;
        }
    }

    public int ColIndex
    {
        get
        {
            return mColIndex;
        }
        set
        {
            mColIndex = value;
        }
    }
}
