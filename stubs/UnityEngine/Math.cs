// Stand-in for Unity: vectors are .NET's, with Unity's names; rotations are held as Euler angles in degrees.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;

namespace UnityEngine;

public static class VectorNames
{
    extension(Vector2)
    {
        public static Vector2 zero => Vector2.Zero;
    }

    extension(Vector3 v)
    {
        public static Vector3 up => Vector3.UnitY;
        public static Vector3 right => Vector3.UnitX;
        public static Vector3 forward => Vector3.UnitZ;
        public float y => v.Y;
    }
}

public struct Quaternion
{
    const float Rad2Deg = 180 / MathF.PI;

    public Vector3 eulerAngles;

    /// <summary>
    /// Each angle is only wrapped into [0, 360), so Euler(100, 0, 0) reads back as (100, 0, 0).
    /// Unity stores a true rotation and would read it back as (80, 180, 180).
    /// </summary>
    public static Quaternion Euler(Vector3 euler) =>
        new Quaternion { eulerAngles = new Vector3(Wrap(euler.X), Wrap(euler.Y), Wrap(euler.Z)) };

    static float Wrap(float angle) => (angle % 360 + 360) % 360;

    public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
    {
        Quaternion q = Euler(new Vector3(-MathF.Asin(forward.Y / forward.Length()), MathF.Atan2(forward.X, forward.Z), 0) * Rad2Deg);
        q.eulerAngles.Z = Wrap(MathF.Atan2(-Vector3.Dot(upwards, q * Vector3.UnitX), Vector3.Dot(upwards, q * Vector3.UnitY)) * Rad2Deg);
        return q;
    }

    // Unity turns about Z, then X, then Y.
    public static Vector3 operator *(Quaternion rotation, Vector3 point)
    {
        Vector3 e = rotation.eulerAngles / Rad2Deg;
        return Vector3.Transform(point, System.Numerics.Quaternion.CreateFromYawPitchRoll(e.Y, e.X, e.Z));
    }

    internal static Vector3 Rotate(Vector3 v, Vector3 axis, float degrees) =>
        Vector3.Transform(v, System.Numerics.Quaternion.CreateFromAxisAngle(axis, degrees / Rad2Deg));
}

public static class Mathf
{
    public static int FloorToInt(float f) => (int)MathF.Floor(f);
    public static T Min<T>(T a, T b) where T : System.Numerics.INumber<T> => T.Min(a, b);
}
