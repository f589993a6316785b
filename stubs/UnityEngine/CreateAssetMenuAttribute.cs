// Stand-in for Unity: marks an asset type for the editor's menu.
using System;

namespace UnityEngine
{
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }
}
