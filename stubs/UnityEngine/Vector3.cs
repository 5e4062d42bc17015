// Stand-in for the Unity engine's Vector3 and Quaternion. A rotation keeps its Euler angles in
// degrees as they were given; nothing here composes rotations.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }

        // Takes radians.
        public static Quaternion EulerAngles(float x, float y, float z)
        {
            float degrees = 180f / (float)System.Math.PI;
            return Euler(x * degrees, y * degrees, z * degrees);
        }
    }
}
