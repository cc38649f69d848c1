/// <summary>
/// Two enumerations, each numbering its four members 0 to 3.
/// </summary>
public enum eInputCellTypes
{
    Editable
    , ConditionedEditable
    , NonEditable
    , Empty
}

public enum eOutputLineInfoType
{
    RowTitle
    , ColumnTitle
    , Description
    , Total
}
