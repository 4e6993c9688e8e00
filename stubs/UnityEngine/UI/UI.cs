// Stand-in for the UnityEngine.UI namespace: the files that name it use none of its types.
namespace UnityEngine.UI { }
