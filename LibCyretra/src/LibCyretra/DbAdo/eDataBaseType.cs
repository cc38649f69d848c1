/*
 * Names three database kinds plus NotAssigned, numbered zero to three in declaration order.
 */
namespace LibCyretra.DbAdo
{
    public enum eDataBaseType
    {
        DbAccess,
        DbSqlServer,
        DbSQLite,
        NotAssigned
    }
}
