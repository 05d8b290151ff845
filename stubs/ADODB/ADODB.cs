// PLACEHOLDER: compile-only ADO shapes, to be replaced by the ADO-on-SQLite replacement.
namespace ADODB
{
    public enum CursorTypeEnum { adOpenKeyset = 1 }
    public enum LockTypeEnum { adLockOptimistic = 3 }
    public enum SearchDirectionEnum { adSearchForward = 1 }
    public interface Connection { void Open(string ConnectionString, string UserID, string Password, int Options); void Close(); }
    public interface Recordset
    {
        void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType);
        void Close(); void MoveFirst(); void Find(string Criteria, int SkipRecords, SearchDirectionEnum SearchDirection, object Start);
        object Bookmark { get; } bool EOF { get; } bool BOF { get; }
        void AddNew(object FieldList, object Values); void Update(object Fields, object Values);
    }
    public class ConnectionClass : Connection { public void Open(string a, string b, string c, int d) { } public void Close() { } }
    public class RecordsetClass : Recordset
    {
        public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType) { }
        public void Close() { } public void MoveFirst() { } public void Find(string Criteria, int SkipRecords, SearchDirectionEnum SearchDirection, object Start) { }
        public object Bookmark { get { return null; } } public bool EOF { get { return true; } } public bool BOF { get { return true; } }
        public void AddNew(object FieldList, object Values) { } public void Update(object Fields, object Values) { }
    }
}
