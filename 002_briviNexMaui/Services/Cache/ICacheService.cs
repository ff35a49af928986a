/*
 * A string-keyed cache for values of any type that reports expiry and existence per key. It has a
 * parallel set of methods for TaggedResult values and ones for clearing the whole cache.
 */
namespace briviNex.Maui.Services.Cache;
public interface ICacheService
{
    void Add<T>(string key, T data);
    T Get<T>(string key);
    bool IsExpired(string key);
    void Empty(string key);
    void EmptyAll();
    bool Exists(string key);
    void DeleteFileCacheDirectory();
    void AddTaggedResult<T>(string key, TaggedResult<T> data);
    TaggedResult<T> GetTaggedResult<T>(string key);
    bool TagExists(string key);
    void EmptyTag(string key);
}
