/*
 * Typed list of LibItemPlanillaSection built on CollectionBase. The integer indexer casts the
 * stored item, while the string indexer searches linearly by Name and returns the first match or
 * null. Add builds the item from its parts, and Remove ignores an out-of-range index.
 */
using System.Collections.Generic;

public class LibCollPlanillaSection : System.Collections.CollectionBase
{
    public LibCollPlanillaSection()
    {
    }

    public LibItemPlanillaSection this[int valIndex]
    {
        get
        {
            return (LibItemPlanillaSection)(List[valIndex]);
        }
        set
        {
            List[valIndex] = value;
        }
    }

    public LibItemPlanillaSection this[string valKey]
    {
        get
        {
            LibItemPlanillaSection mTempItem = null;
            for (int i = 0; i < List.Count; i++)
            {
                mTempItem = (LibItemPlanillaSection)List[i];
                if (mTempItem.Name == valKey)
                {
                    break;
                }
                // Reset so that a loop ending without a match returns null rather than the last
                // item examined.
                mTempItem = null;
            }

            return mTempItem;
        }
    }

    public void Add(string valName, int valRowCount, int valColCount, LibItemFirstEditableCell valFirstEditableCell)
    {
        List.Add(new LibItemPlanillaSection(valName, valRowCount, valColCount, valFirstEditableCell));
    }

    public void Remove(int valIndex)
    {
        if (valIndex > -1 && valIndex <= (List.Count - 1))
        {
            List.RemoveAt(valIndex);
        }
    }
}
