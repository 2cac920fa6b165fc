// Stand-in for Akavache.ISecureBlobCache (Akavache): the cache meant for secrets (tokens, passwords).
namespace Akavache;

public interface ISecureBlobCache : IBlobCache
{
}
