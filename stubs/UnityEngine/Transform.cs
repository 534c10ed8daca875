// A plain stand-in of the Unity engine, not the engine: places, turns and sizes. Every turn in
// this game is about the y axis, so a turn is kept as its angles and only y moves things.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public class Transform : Component
    {
        /// <summary>The children in the order they were added.</summary>
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 angles;
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>The angles, each kept from 0 up to 360 degrees.</summary>
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(wrap(value.x), wrap(value.y), wrap(value.z));
        }

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = angles };
            set => eulerAngles = value.eulerAngles;
        }

        public Transform GetChild(int index) => children[index];

        /// <summary>In Space.World adds to the position; in Space.Self moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z, Space relativeTo)
        {
            if (relativeTo == Space.Self)
            {
                // A turn of a about y is clockwise seen from above: the own z axis is (sin a, 0, cos a).
                double a = angles.y * Math.PI / 180;
                (x, z) = ((float)(x * Math.Cos(a) + z * Math.Sin(a)), (float)(z * Math.Cos(a) - x * Math.Sin(a)));
            }
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }

        public void Translate(Vector3 translation) => Translate(translation.x, translation.y, translation.z, Space.Self);

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) => eulerAngles = new Vector3(angles.x + xAngle, angles.y + yAngle, angles.z + zAngle);

        /// <summary>Turns the y angle to face the point.</summary>
        public void LookAt(Vector3 worldPosition) => eulerAngles = new Vector3(0, (float)(Math.Atan2(worldPosition.x - position.x, worldPosition.z - position.z) * 180 / Math.PI), 0);

        static float wrap(float angle) => (angle % 360 + 360) % 360;
    }
}
