// Stand-in for Unity's UI namespace, which the scripts name and do not use.
namespace UnityEngine.UI { }
