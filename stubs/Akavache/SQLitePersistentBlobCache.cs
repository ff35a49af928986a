// Stand-in for Akavache.Sqlite3's SQLite-backed cache, which MainActivity names only to keep it from the linker;
// this replacement keeps its cache in a file (BlobCache.cs).
namespace Akavache.Sqlite3
{
    public class SQLitePersistentBlobCache
    {
    }
}
