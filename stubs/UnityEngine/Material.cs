// Stand-in for Unity: a blank, named material.
namespace UnityEngine
{
    public class Material : Object
    {
        /// <summary>
        /// Takes the other's properties; here that is its name, so a run can tell which skin is on.
        /// </summary>
        public void CopyPropertiesFromMaterial(Material mat)
        {
            name = mat.name;
        }
    }
}
