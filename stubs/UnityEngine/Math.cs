// Stand-in for the Unity engine (Vector2, Vector3, Vector4, Color, Mathf): a plain replacement that lets
// the game's scripts run outside Unity.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float _x, float _y)
        {
            x = _x;
            y = _y;
        }

        /// <summary>
        /// Exact comparison, unlike Unity, where == is also true when the vectors differ by less
        /// than a very small distance.
        /// </summary>
        public static bool operator ==(Vector2 _a, Vector2 _b)
        {
            return _a.x == _b.x && _a.y == _b.y;
        }

        public static bool operator !=(Vector2 _a, Vector2 _b)
        {
            return !(_a == _b);
        }

        public static Vector2 zero
        {
            get { return new Vector2(0, 0); }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float _x, float _y, float _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 down
        {
            get { return new Vector3(0, -1, 0); }
        }

        public static Vector3 left
        {
            get { return new Vector3(-1, 0, 0); }
        }

        public static Vector3 operator +(Vector3 _a, Vector3 _b)
        {
            return new Vector3(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z);
        }

        public static Vector3 operator -(Vector3 _a, Vector3 _b)
        {
            return new Vector3(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z);
        }

        public static Vector3 operator *(Vector3 _a, float _f)
        {
            return new Vector3(_a.x * _f, _a.y * _f, _a.z * _f);
        }

        /// <summary>
        /// Exact per-component comparison, unlike Unity, where == is also true when the two points
        /// are closer than a very small distance.
        /// </summary>
        public static bool operator ==(Vector3 _a, Vector3 _b)
        {
            return _a.x == _b.x && _a.y == _b.y && _a.z == _b.z;
        }

        public static bool operator !=(Vector3 _a, Vector3 _b)
        {
            return !(_a == _b);
        }

        /// <summary>
        /// Trailing zeros are dropped, so the output reads (1, 0.5, 0), while Unity prints a fixed
        /// number of decimals.
        /// </summary>
        public override string ToString()
        {
            return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static bool operator ==(Vector4 _a, Vector4 _b)
        {
            return _a.x == _b.x && _a.y == _b.y && _a.z == _b.z && _a.w == _b.w;
        }

        public static bool operator !=(Vector4 _a, Vector4 _b)
        {
            return !(_a == _b);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float _r, float _g, float _b, float _a)
        {
            r = _r;
            g = _g;
            b = _b;
            a = _a;
        }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color blue { get { return new Color(0, 0, 1, 1); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
        public static Color magenta { get { return new Color(1, 0, 1, 1); } }
        public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }

        public static Color operator *(Color _a, Color _b)
        {
            return new Color(_a.r * _b.r, _a.g * _b.g, _a.b * _b.b, _a.a * _b.a);
        }

        public static bool operator ==(Color _a, Color _b)
        {
            return _a.r == _b.r && _a.g == _b.g && _a.b == _b.b && _a.a == _b.a;
        }

        public static bool operator !=(Color _a, Color _b)
        {
            return !(_a == _b);
        }

        public static Color Lerp(Color _a, Color _b, float _t)
        {
            return new Color(Mathf.Lerp(_a.r, _b.r, _t), Mathf.Lerp(_a.g, _b.g, _t), Mathf.Lerp(_a.b, _b.b, _t), Mathf.Lerp(_a.a, _b.a, _t));
        }

        public override string ToString()
        {
            return string.Format("RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180.0 / Math.PI);

        public static float Lerp(float _a, float _b, float _t)
        {
            return _a + (_b - _a) * Clamp(_t, 0f, 1f);
        }

        public static float Sin(float _f)
        {
            return (float)Math.Sin(_f);
        }

        public static float Atan2(float _y, float _x)
        {
            return (float)Math.Atan2(_y, _x);
        }

        public static float Clamp(float _value, float _min, float _max)
        {
            return _value < _min ? _min : (_value > _max ? _max : _value);
        }
    }
}
